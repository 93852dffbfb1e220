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
  // The native extractor uses the volume and the mesh until it is deleted, so both stay referenced.
  private SimpleVolumeMaterialDensityPair62 volDataReference;
  private SurfaceMeshPositionMaterialNormal resultReference;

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
  /// Native pointers are passed, and the wrapper keeps volData and result alive while it lives; a
  /// null argument reaches native code as a zero pointer.
  /// </summary>
  public SurfaceExtractorSimpleVolumeMaterialDensityPair62(SimpleVolumeMaterialDensityPair62 volData, Region region, SurfaceMeshPositionMaterialNormal result) : this(PolyVoxCorePINVOKE.new_SurfaceExtractorSimpleVolumeMaterialDensityPair62(SimpleVolumeMaterialDensityPair62.getCPtr(volData), Region.getCPtr(region), SurfaceMeshPositionMaterialNormal.getCPtr(result)), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    volDataReference = volData;
    resultReference = result;
  }

  /// <summary>
  /// Takes no arguments, so it works solely from the inputs given to the constructor.
  /// </summary>
  public void execute() {
    PolyVoxCorePINVOKE.SurfaceExtractorSimpleVolumeMaterialDensityPair62_execute(swigCPtr);
  }

}

}
