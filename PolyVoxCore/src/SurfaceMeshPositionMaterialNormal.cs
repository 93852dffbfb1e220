using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
/// <summary>
/// Triangle mesh filled by a surface extractor. The vertex getters return new vectors owned by
/// their wrappers.
/// </summary>
public class SurfaceMeshPositionMaterialNormal : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurfaceMeshPositionMaterialNormal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceMeshPositionMaterialNormal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurfaceMeshPositionMaterialNormal() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_SurfaceMeshPositionMaterialNormal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SurfaceMeshPositionMaterialNormal() : this(PolyVoxCorePINVOKE.new_SurfaceMeshPositionMaterialNormal(), true) {
  }

  public uint getNoOfVertices() {
    uint ret = PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getNoOfVertices(swigCPtr);
    return ret;
  }

  public uint getNoOfIndices() {
    uint ret = PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getNoOfIndices(swigCPtr);
    return ret;
  }

  public uint getIndex(uint i) {
    uint ret = PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getIndex(swigCPtr, i);
    return ret;
  }

  public Vector3DFloat getVertexPosition(uint i) {
    Vector3DFloat ret = new Vector3DFloat(PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getVertexPosition(swigCPtr, i), true);
    return ret;
  }

  public Vector3DFloat getVertexNormal(uint i) {
    Vector3DFloat ret = new Vector3DFloat(PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getVertexNormal(swigCPtr, i), true);
    return ret;
  }

  public float getVertexMaterial(uint i) {
    float ret = PolyVoxCorePINVOKE.SurfaceMeshPositionMaterialNormal_getVertexMaterial(swigCPtr, i);
    return ret;
  }

}

}
