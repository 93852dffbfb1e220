/*
 * Wraps a native volume of Material8 voxels behind a managed handle, and each public method passes
 * the stored native pointer, plus the native pointers of any wrapper arguments, to a matching
 * PolyVoxCorePINVOKE entry point. Region and Material8 values that come back are wrapped as owning
 * objects, so each one frees its own native memory when disposed. Most calls that take wrapper
 * arguments then check for an exception the native side left pending and rethrow it in managed
 * code. Dispose and the finalizer share one release path that deletes the native object only when
 * this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {

public class SimpleVolumeMaterial8 : IDisposable {
  /// <summary>
  /// Native pointer for this volume. Dispose sets it to zero, so any call made after that passes a
  /// null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. The internal constructor sets it,
  /// and Dispose clears it before the delete happens.
  /// </summary>
  protected bool swigCMemOwn;

  internal SimpleVolumeMaterial8(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SimpleVolumeMaterial8 obj) {
    // A null wrapper becomes a zero handle. Native calls therefore receive a null pointer instead
    // of the managed code throwing a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SimpleVolumeMaterial8() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock and the two checks make Dispose run its native work only once. Ownership is cleared
    // before the delete and the handle is zeroed afterwards, so a second call, for example from
    // the finalizer, only reaches SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_SimpleVolumeMaterial8(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once Dispose has run, the finalizer no longer needs to run.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native constructor's pointer is wrapped with ownership set to true. Any exception raised
  /// natively during construction is rethrown only after that wrapping.
  /// </summary>
  public SimpleVolumeMaterial8(Region regValid, ushort uBlockSideLength) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterial8__SWIG_0(Region.getCPtr(regValid), uBlockSideLength), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SimpleVolumeMaterial8(Region regValid) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterial8__SWIG_1(Region.getCPtr(regValid)), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other two constructors, this one checks for no pending exception after the native
  /// call.
  /// </summary>
  public SimpleVolumeMaterial8(int dont_use_this_constructor_1, int dont_use_this_constructor_2, int dont_use_this_constructor_3) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterial8__SWIG_2(dont_use_this_constructor_1, dont_use_this_constructor_2, dont_use_this_constructor_3), true) {
  }

  public Material8 getBorderValue() {
    // The returned Material8 owns its native memory, so the caller disposes it, or leaves it to
    // that object's finalizer.
    Material8 ret = new Material8(PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getBorderValue(swigCPtr), true);
    return ret;
  }

  public Region getEnclosingRegion() {
    Region ret = new Region(PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getEnclosingRegion(swigCPtr), true);
    return ret;
  }

  public int getWidth() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getWidth(swigCPtr);
    return ret;
  }

  public int getHeight() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getHeight(swigCPtr);
    return ret;
  }

  public int getDepth() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getDepth(swigCPtr);
    return ret;
  }

  public int getLongestSideLength() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getLongestSideLength(swigCPtr);
    return ret;
  }

  public int getShortestSideLength() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getShortestSideLength(swigCPtr);
    return ret;
  }

  public float getDiagonalLength() {
    float ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getDiagonalLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload passes the three coordinates straight through as integers. It does not check for
  /// a pending exception, while the Vector3DInt32 overload below does.
  /// </summary>
  public Material8 getVoxelAt(int uXPos, int uYPos, int uZPos) {
    Material8 ret = new Material8(PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos), true);
    return ret;
  }

  public Material8 getVoxelAt(Vector3DInt32 v3dPos) {
    Material8 ret = new Material8(PolyVoxCorePINVOKE.SimpleVolumeMaterial8_getVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos)), true);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBorderValue(Material8 tBorder) {
    PolyVoxCorePINVOKE.SimpleVolumeMaterial8_setBorderValue(swigCPtr, Material8.getCPtr(tBorder));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool result comes straight from the native call and is returned unchanged. The wrapper
  /// does not interpret it.
  /// </summary>
  public bool setVoxelAt(int uXPos, int uYPos, int uZPos, Material8 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_setVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos, Material8.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setVoxelAt(Vector3DInt32 v3dPos, Material8 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_setVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos), Material8.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setSphereAt(Vector3DInt32 v3Center, int uRadius, Material8 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_setSphereAt(swigCPtr, Vector3DInt32.getCPtr(v3Center), uRadius, Material8.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setBlockAt(Vector3DInt32 v3dUpper, Vector3DInt32 v3dLower, Material8 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_setBlockAt(swigCPtr, Vector3DInt32.getCPtr(v3dUpper), Vector3DInt32.getCPtr(v3dLower), Material8.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DrawLine(Vector3DInt32 v3dFrom, Vector3DInt32 v3dTo, Material8 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_DrawLine(swigCPtr, Vector3DInt32.getCPtr(v3dFrom), Vector3DInt32.getCPtr(v3dTo), Material8.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint calculateSizeInBytes() {
    uint ret = PolyVoxCorePINVOKE.SimpleVolumeMaterial8_calculateSizeInBytes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The new region and block side length are passed through as given. Any native exception is
  /// rethrown after the call returns.
  /// </summary>
  public void resize(Region regValidRegion, ushort uBlockSideLength) {
    PolyVoxCorePINVOKE.SimpleVolumeMaterial8_resize(swigCPtr, Region.getCPtr(regValidRegion), uBlockSideLength);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
