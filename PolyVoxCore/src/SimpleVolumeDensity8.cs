/*
 * Wraps a native volume of Density8 voxels behind a managed handle and forwards every query and
 * edit to a PolyVoxCorePINVOKE function that receives the stored pointer. Constructors obtain a
 * native pointer and mark it as owned. Dispose, which the finalizer also calls, deletes the native
 * object only when it is owned, then zeroes the handle. Calls that pass managed wrapper arguments
 * check PolyVoxCorePINVOKE.SWIGPendingException afterwards and rethrow any exception recorded
 * during the native call.
 */
using System;
using System.Runtime.InteropServices;

namespace PolyVoxCore {
    public class SimpleVolumeDensity8 : IDisposable {
        /// <summary>
        /// HandleRef keeps this wrapper reachable while its pointer is inside a native call; a zero
        /// handle marks the wrapper as released.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. It is cleared before the delete
        /// call, so a second Dispose cannot delete the object again.
        /// </summary>
        protected bool swigCMemOwn;

        internal SimpleVolumeDensity8(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero pointer here instead of throwing, so it is up to the
        /// native function to handle the null.
        /// </summary>
        internal static HandleRef getCPtr(SimpleVolumeDensity8 obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Releases the native memory if Dispose was never called explicitly.
        /// </summary>
        ~SimpleVolumeDensity8() {
            Dispose();
        }

        public virtual void Dispose() {
            // Locking the instance keeps two concurrent Dispose calls from both passing the handle
            // check and deleting twice.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        PolyVoxCorePINVOKE.delete_SimpleVolumeDensity8(swigCPtr);
                    }
                    // The handle is zeroed even when it is not owned, so any later call on this
                    // wrapper passes a zero pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // The native side is released at this point, so the finalizer has no work left to
                // do.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The chained constructor has already stored the owned pointer when the exception check
        /// runs. A rethrown error therefore still leaves the finalizer able to delete whatever
        /// pointer was returned.
        /// </summary>
        public SimpleVolumeDensity8(Region regValid, ushort uBlockSideLength) : this(PolyVoxCorePINVOKE.new_SimpleVolumeDensity8__SWIG_0(Region.getCPtr(regValid), uBlockSideLength), true) {
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        public SimpleVolumeDensity8(Region regValid) : this(PolyVoxCorePINVOKE.new_SimpleVolumeDensity8__SWIG_1(Region.getCPtr(regValid)), true) {
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Only ints cross the boundary here, and unlike the Region constructors, no
        /// pending-exception check follows.
        /// </summary>
        public SimpleVolumeDensity8(int dont_use_this_constructor_1, int dont_use_this_constructor_2, int dont_use_this_constructor_3) : this(PolyVoxCorePINVOKE.new_SimpleVolumeDensity8__SWIG_2(dont_use_this_constructor_1, dont_use_this_constructor_2, dont_use_this_constructor_3), true) {
        }

        /// <summary>
        /// Ownership is passed as true, so each call returns a new Density8 wrapper that deletes
        /// the native value it was given.
        /// </summary>
        public Density8 getBorderValue() {
            Density8 ret = new Density8(PolyVoxCorePINVOKE.SimpleVolumeDensity8_getBorderValue(swigCPtr), true);
            return ret;
        }

        public Region getEnclosingRegion() {
            // The returned Region owns its native pointer in the same way.
            Region ret = new Region(PolyVoxCorePINVOKE.SimpleVolumeDensity8_getEnclosingRegion(swigCPtr), true);
            return ret;
        }

        /// <summary>
        /// The dimension getters return native values directly, with no exception check.
        /// </summary>
        public int getWidth() {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getWidth(swigCPtr);
            return ret;
        }

        public int getHeight() {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getHeight(swigCPtr);
            return ret;
        }

        public int getDepth() {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getDepth(swigCPtr);
            return ret;
        }

        public int getLongestSideLength() {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getLongestSideLength(swigCPtr);
            return ret;
        }

        public int getShortestSideLength() {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getShortestSideLength(swigCPtr);
            return ret;
        }

        public float getDiagonalLength() {
            float ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_getDiagonalLength(swigCPtr);
            return ret;
        }

        /// <summary>
        /// This coordinate overload has no pending-exception check, while the Vector3DInt32
        /// overload below does.
        /// </summary>
        public Density8 getVoxelAt(int uXPos, int uYPos, int uZPos) {
            Density8 ret = new Density8(PolyVoxCorePINVOKE.SimpleVolumeDensity8_getVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos), true);
            return ret;
        }

        public Density8 getVoxelAt(Vector3DInt32 v3dPos) {
            Density8 ret = new Density8(PolyVoxCorePINVOKE.SimpleVolumeDensity8_getVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos)), true);
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Density8.getCPtr passes a null tBorder as a zero pointer.
        /// </summary>
        public void setBorderValue(Density8 tBorder) {
            PolyVoxCorePINVOKE.SimpleVolumeDensity8_setBorderValue(swigCPtr, Density8.getCPtr(tBorder));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native bool result is returned unchanged after the exception check.
        /// </summary>
        public bool setVoxelAt(int uXPos, int uYPos, int uZPos, Density8 tValue) {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_setVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos, Density8.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool setVoxelAt(Vector3DInt32 v3dPos, Density8 tValue) {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_setVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos), Density8.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool setSphereAt(Vector3DInt32 v3Center, int uRadius, Density8 tValue) {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_setSphereAt(swigCPtr, Vector3DInt32.getCPtr(v3Center), uRadius, Density8.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The upper corner is passed before the lower one, exactly in the order the caller
        /// supplies.
        /// </summary>
        public bool setBlockAt(Vector3DInt32 v3dUpper, Vector3DInt32 v3dLower, Density8 tValue) {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_setBlockAt(swigCPtr, Vector3DInt32.getCPtr(v3dUpper), Vector3DInt32.getCPtr(v3dLower), Density8.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The endpoints and value are passed by pointer, and the native bool result is returned as
        /// is.
        /// </summary>
        public bool DrawLine(Vector3DInt32 v3dFrom, Vector3DInt32 v3dTo, Density8 tValue) {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_DrawLine(swigCPtr, Vector3DInt32.getCPtr(v3dFrom), Vector3DInt32.getCPtr(v3dTo), Density8.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The size is computed on the native side and returned as an unsigned 32-bit value.
        /// </summary>
        public uint calculateSizeInBytes() {
            uint ret = PolyVoxCorePINVOKE.SimpleVolumeDensity8_calculateSizeInBytes(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Region and block side length are forwarded as in the first constructor, but they act on
        /// the existing native volume.
        /// </summary>
        public void resize(Region regValidRegion, ushort uBlockSideLength) {
            PolyVoxCorePINVOKE.SimpleVolumeDensity8_resize(swigCPtr, Region.getCPtr(regValidRegion), uBlockSideLength);
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

    }

}
