/*
 * Wraps a native region described by a lower and an upper corner, holding only a handle to the
 * native object and a flag saying whether this wrapper must delete it. Every query and edit is one
 * PolyVoxCorePINVOKE call on that handle. Calls that take wrapped arguments then check
 * SWIGPendingException and rethrow any error the native side recorded. Returned corner vectors and
 * MaxRegion do not own their native objects, while dimensions() does.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
public class Region : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
  /// native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Region(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Region becomes a zero handle, so native code receives a zero pointer instead of the
  /// call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(Region obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Region() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock because the finalizer thread and user code may both call it. After the first
  /// run the handle is zero, so later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_Region(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static Region MaxRegion {
    get {
      IntPtr cPtr = PolyVoxCorePINVOKE.Region_MaxRegion_get();
      // The wrapper is built with ownership false, so disposing it never deletes the native region
      // it points to.
      Region ret = (cPtr == IntPtr.Zero) ? null : new Region(cPtr, false);
      return ret;
    } 
  }

  public Region() : this(PolyVoxCorePINVOKE.new_Region__SWIG_0(), true) {
  }

  /// <summary>
  /// The pending-exception check runs only after the chained constructor has built the wrapper, so
  /// a thrown exception still leaves an object whose finalizer runs Dispose.
  /// </summary>
  public Region(Vector3DInt32 v3dLowerCorner, Vector3DInt32 v3dUpperCorner) : this(PolyVoxCorePINVOKE.new_Region__SWIG_1(Vector3DInt32.getCPtr(v3dLowerCorner), Vector3DInt32.getCPtr(v3dUpperCorner)), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership is false here, so disposing the returned vector does not delete its native object;
  /// dimensions() below passes true instead.
  /// </summary>
  public Vector3DInt32 getLowerCorner() {
    Vector3DInt32 ret = new Vector3DInt32(PolyVoxCorePINVOKE.Region_getLowerCorner(swigCPtr), false);
    return ret;
  }

  public Vector3DInt32 getUpperCorner() {
    Vector3DInt32 ret = new Vector3DInt32(PolyVoxCorePINVOKE.Region_getUpperCorner(swigCPtr), false);
    return ret;
  }

  public void setLowerCorner(Vector3DInt32 v3dLowerCorner) {
    PolyVoxCorePINVOKE.Region_setLowerCorner(swigCPtr, Vector3DInt32.getCPtr(v3dLowerCorner));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setUpperCorner(Vector3DInt32 v3dUpperCorner) {
    PolyVoxCorePINVOKE.Region_setUpperCorner(swigCPtr, Vector3DInt32.getCPtr(v3dUpperCorner));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool containsPoint(Vector3DFloat pos, float boundary) {
    bool ret = PolyVoxCorePINVOKE.Region_containsPoint__SWIG_0(swigCPtr, Vector3DFloat.getCPtr(pos), boundary);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool containsPoint(Vector3DFloat pos) {
    bool ret = PolyVoxCorePINVOKE.Region_containsPoint__SWIG_1(swigCPtr, Vector3DFloat.getCPtr(pos));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Integer points take a byte boundary, while the float overload above takes a float boundary.
  /// </summary>
  public bool containsPoint(Vector3DInt32 pos, byte boundary) {
    bool ret = PolyVoxCorePINVOKE.Region_containsPoint__SWIG_2(swigCPtr, Vector3DInt32.getCPtr(pos), boundary);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool containsPoint(Vector3DInt32 pos) {
    bool ret = PolyVoxCorePINVOKE.Region_containsPoint__SWIG_3(swigCPtr, Vector3DInt32.getCPtr(pos));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void cropTo(Region other) {
    PolyVoxCorePINVOKE.Region_cropTo(swigCPtr, Region.getCPtr(other));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public int depth() {
    int ret = PolyVoxCorePINVOKE.Region_depth(swigCPtr);
    return ret;
  }

  public int height() {
    int ret = PolyVoxCorePINVOKE.Region_height(swigCPtr);
    return ret;
  }

  public void shift(Vector3DInt32 amount) {
    PolyVoxCorePINVOKE.Region_shift(swigCPtr, Vector3DInt32.getCPtr(amount));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void shiftLowerCorner(Vector3DInt32 amount) {
    PolyVoxCorePINVOKE.Region_shiftLowerCorner(swigCPtr, Vector3DInt32.getCPtr(amount));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void shiftUpperCorner(Vector3DInt32 amount) {
    PolyVoxCorePINVOKE.Region_shiftUpperCorner(swigCPtr, Vector3DInt32.getCPtr(amount));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Vector3DInt32 dimensions() {
    Vector3DInt32 ret = new Vector3DInt32(PolyVoxCorePINVOKE.Region_dimensions(swigCPtr), true);
    return ret;
  }

  public int width() {
    int ret = PolyVoxCorePINVOKE.Region_width(swigCPtr);
    return ret;
  }

}

}
