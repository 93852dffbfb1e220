/*
 * Wraps a native voxel volume whose voxels are MaterialDensityPair44 values, built over a valid
 * Region and optionally a block side length. Each method forwards to PolyVoxCorePINVOKE with the
 * stored handle. Methods that pass wrapped arguments then rethrow any exception the native side
 * left pending. Voxels and regions it returns come back as new owning wrappers for the caller to
 * dispose or leave to the finalizer. After Dispose the handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
public class SimpleVolumeMaterialDensityPair44 : IDisposable {
  /// <summary>
  /// True when this wrapper created the native volume and must delete it, false when it only refers
  /// to one.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SimpleVolumeMaterialDensityPair44(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SimpleVolumeMaterialDensityPair44 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SimpleVolumeMaterialDensityPair44() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native volume only when this wrapper owns it. The flag is cleared first, so the
  /// finalizer, which also calls Dispose, cannot delete it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_SimpleVolumeMaterialDensityPair44(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// regValid is passed by handle, so a null Region reaches native code as a zero pointer. The
  /// check afterwards turns a recorded native error into a managed exception.
  /// </summary>
  public SimpleVolumeMaterialDensityPair44(Region regValid, ushort uBlockSideLength) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair44__SWIG_0(Region.getCPtr(regValid), uBlockSideLength), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the constructor above but with no block side length, leaving that value to the native
  /// constructor.
  /// </summary>
  public SimpleVolumeMaterialDensityPair44(Region regValid) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair44__SWIG_1(Region.getCPtr(regValid)), true) {
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other constructors, this one skips the pending-exception check.
  /// </summary>
  public SimpleVolumeMaterialDensityPair44(int dont_use_this_constructor_1, int dont_use_this_constructor_2, int dont_use_this_constructor_3) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair44__SWIG_2(dont_use_this_constructor_1, dont_use_this_constructor_2, dont_use_this_constructor_3), true) {
  }

  /// <summary>
  /// The wrapper is created with ownership true, so disposing it deletes the native object returned
  /// by this call.
  /// </summary>
  public MaterialDensityPair44 getBorderValue() {
    MaterialDensityPair44 ret = new MaterialDensityPair44(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getBorderValue(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns a new owning Region, unlike Region.MaxRegion, whose wrapper does not own its native
  /// object.
  /// </summary>
  public Region getEnclosingRegion() {
    Region ret = new Region(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getEnclosingRegion(swigCPtr), true);
    return ret;
  }

  public int getWidth() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getWidth(swigCPtr);
    return ret;
  }

  public int getHeight() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getHeight(swigCPtr);
    return ret;
  }

  public int getDepth() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getDepth(swigCPtr);
    return ret;
  }

  public int getLongestSideLength() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getLongestSideLength(swigCPtr);
    return ret;
  }

  public int getShortestSideLength() {
    int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getShortestSideLength(swigCPtr);
    return ret;
  }

  public float getDiagonalLength() {
    float ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getDiagonalLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This overload takes plain integers and has no pending-exception check, while the vector
  /// overload below checks for one.
  /// </summary>
  public MaterialDensityPair44 getVoxelAt(int uXPos, int uYPos, int uZPos) {
    MaterialDensityPair44 ret = new MaterialDensityPair44(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos), true);
    return ret;
  }

  public MaterialDensityPair44 getVoxelAt(Vector3DInt32 v3dPos) {
    MaterialDensityPair44 ret = new MaterialDensityPair44(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_getVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos)), true);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBorderValue(MaterialDensityPair44 tBorder) {
    PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_setBorderValue(swigCPtr, MaterialDensityPair44.getCPtr(tBorder));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool setVoxelAt(int uXPos, int uYPos, int uZPos, MaterialDensityPair44 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_setVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos, MaterialDensityPair44.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setVoxelAt(Vector3DInt32 v3dPos, MaterialDensityPair44 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_setVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos), MaterialDensityPair44.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// uRadius is passed on as given; the managed side does not check it for a negative value.
  /// </summary>
  public bool setSphereAt(Vector3DInt32 v3Center, int uRadius, MaterialDensityPair44 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_setSphereAt(swigCPtr, Vector3DInt32.getCPtr(v3Center), uRadius, MaterialDensityPair44.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The upper corner is the first argument and the lower corner the second, the reverse of the
  /// order in Region's constructor.
  /// </summary>
  public bool setBlockAt(Vector3DInt32 v3dUpper, Vector3DInt32 v3dLower, MaterialDensityPair44 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_setBlockAt(swigCPtr, Vector3DInt32.getCPtr(v3dUpper), Vector3DInt32.getCPtr(v3dLower), MaterialDensityPair44.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DrawLine(Vector3DInt32 v3dFrom, Vector3DInt32 v3dTo, MaterialDensityPair44 tValue) {
    bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_DrawLine(swigCPtr, Vector3DInt32.getCPtr(v3dFrom), Vector3DInt32.getCPtr(v3dTo), MaterialDensityPair44.getCPtr(tValue));
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint calculateSizeInBytes() {
    uint ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_calculateSizeInBytes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes the same two inputs as the first constructor but applies them to this existing volume
  /// through its handle.
  /// </summary>
  public void resize(Region regValidRegion, ushort uBlockSideLength) {
    PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair44_resize(swigCPtr, Region.getCPtr(regValidRegion), uBlockSideLength);
    if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
