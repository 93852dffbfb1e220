/*
 * Wraps a native surface extractor built from a SimpleVolumeMaterialDensityPair44 volume, a Region
 * and a SurfaceMeshPositionMaterialNormal mesh. The constructor creates the native object from the
 * three native pointers, then stores the volume and mesh wrappers in fields so the garbage
 * collector cannot finalize them, and free their native memory, while this extractor is still
 * alive. execute runs the native extractor through the stored handle. Dispose and the finalizer
 * delete the native extractor only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {

public class SurfaceExtractorSimpleVolumeMaterialDensityPair44 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  // The native extractor uses the volume and the mesh until it is deleted, so both stay referenced.
  private SimpleVolumeMaterialDensityPair44 volDataReference;
  private SurfaceMeshPositionMaterialNormal resultReference;

  internal SurfaceExtractorSimpleVolumeMaterialDensityPair44(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceExtractorSimpleVolumeMaterialDensityPair44 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurfaceExtractorSimpleVolumeMaterialDensityPair44() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_SurfaceExtractorSimpleVolumeMaterialDensityPair44(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SurfaceExtractorSimpleVolumeMaterialDensityPair44(SimpleVolumeMaterialDensityPair44 volData, Region region, SurfaceMeshPositionMaterialNormal result) : this(PolyVoxCorePINVOKE.new_SurfaceExtractorSimpleVolumeMaterialDensityPair44(SimpleVolumeMaterialDensityPair44.getCPtr(volData), Region.getCPtr(region), SurfaceMeshPositionMaterialNormal.getCPtr(result)), true) {
    // The pending-exception check runs before the references are stored, so a failed native
    // construction throws before either field is assigned.
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    volDataReference = volData;
    resultReference = result;
  }

  public void execute() {
    // This call does not check for a pending native exception.
    PolyVoxCorePINVOKE.SurfaceExtractorSimpleVolumeMaterialDensityPair44_execute(swigCPtr);
  }
}

}
