using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
/// <summary>
/// Owning wrapper: the public constructor passes true, so Dispose or finalization deletes the
/// native extractor.
/// </summary>
public class SurfaceExtractorSimpleVolumeMaterialDensityPair62 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurfaceExtractorSimpleVolumeMaterialDensityPair62(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceExtractorSimpleVolumeMaterialDensityPair62 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurfaceExtractorSimpleVolumeMaterialDensityPair62() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_SurfaceExtractorSimpleVolumeMaterialDensityPair62(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Only native pointers are passed. This wrapper keeps no managed reference to volData, region or
  /// result, and a null argument reaches native code as a zero pointer.
  /// </summary>
  public SurfaceExtractorSimpleVolumeMaterialDensityPair62(SimpleVolumeMaterialDensityPair62 volData, Region region, SurfaceMeshPositionMaterialNormal result) : this(PolyVoxCorePINVOKE.new_SurfaceExtractorSimpleVolumeMaterialDensityPair62(SimpleVolumeMaterialDensityPair62.getCPtr(volData), Region.getCPtr(region), SurfaceMeshPositionMaterialNormal.getCPtr(result)), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no arguments, so it works solely from the inputs given to the constructor.
  /// </summary>
  public void execute() {
    PolyVoxCorePINVOKE.SurfaceExtractorSimpleVolumeMaterialDensityPair62_execute(swigCPtr);
  }

}

}
