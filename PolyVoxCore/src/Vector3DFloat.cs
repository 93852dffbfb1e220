using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
public class Vector3DFloat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vector3DFloat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vector3DFloat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vector3DFloat() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_Vector3DFloat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float getX() {
    float ret = PolyVoxCorePINVOKE.Vector3DFloat_getX(swigCPtr);
    return ret;
  }

  public float getY() {
    float ret = PolyVoxCorePINVOKE.Vector3DFloat_getY(swigCPtr);
    return ret;
  }

  public float getZ() {
    float ret = PolyVoxCorePINVOKE.Vector3DFloat_getZ(swigCPtr);
    return ret;
  }

}

}
