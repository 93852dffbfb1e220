/*
 * Wraps a native record holding two integers, beginIndex and endIndex, which the properties read
 * and write through PolyVoxCorePINVOKE calls on the stored handle. The public constructor creates
 * a new native record and owns it, and Dispose or the finalizer deletes it.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
public class LodRecord : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LodRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LodRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LodRecord() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, and the handle is then zeroed, so a second
        // Dispose from code or the finalizer cannot delete the same native record again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PolyVoxCorePINVOKE.delete_LodRecord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int beginIndex {
    set {
      PolyVoxCorePINVOKE.LodRecord_beginIndex_set(swigCPtr, value);
    } 
    get {
      int ret = PolyVoxCorePINVOKE.LodRecord_beginIndex_get(swigCPtr);
      return ret;
    } 
  }

  public int endIndex {
    set {
      PolyVoxCorePINVOKE.LodRecord_endIndex_set(swigCPtr, value);
    } 
    get {
      int ret = PolyVoxCorePINVOKE.LodRecord_endIndex_get(swigCPtr);
      return ret;
    } 
  }

  public LodRecord() : this(PolyVoxCorePINVOKE.new_LodRecord(), true) {
  }

}

}
