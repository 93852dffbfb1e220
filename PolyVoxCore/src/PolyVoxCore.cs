/*
 * Empty class with only a public parameterless constructor and no state.
 */
namespace PolyVoxCore {
public class PolyVoxCore {

  public PolyVoxCore() {
  }

}

}
