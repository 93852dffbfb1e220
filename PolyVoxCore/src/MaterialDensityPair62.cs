using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
public class MaterialDensityPair62 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MaterialDensityPair62(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaterialDensityPair62 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MaterialDensityPair62() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_MaterialDensityPair62(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MaterialDensityPair62(byte material, byte density) : this(PolyVoxCorePINVOKE.new_MaterialDensityPair62(material, density), true) {
  }

  public byte getMaterial() {
    byte ret = PolyVoxCorePINVOKE.MaterialDensityPair62_getMaterial(swigCPtr);
    return ret;
  }

  public void setMaterial(byte material) {
    PolyVoxCorePINVOKE.MaterialDensityPair62_setMaterial(swigCPtr, material);
  }

  public byte getDensity() {
    byte ret = PolyVoxCorePINVOKE.MaterialDensityPair62_getDensity(swigCPtr);
    return ret;
  }

  public void setDensity(byte density) {
    PolyVoxCorePINVOKE.MaterialDensityPair62_setDensity(swigCPtr, density);
  }

}

}
