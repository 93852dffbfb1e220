/*
 * Wraps a native volume of MaterialDensityPair62 voxels behind a HandleRef, forwarding every query
 * and edit to a matching PolyVoxCorePINVOKE entry point with that handle as the first argument.
 * Objects returned by getters, such as voxels and regions, are wrapped with ownership set, so each
 * returned wrapper frees its own native value when disposed. Many calls check
 * PolyVoxCorePINVOKE.SWIGPendingException afterwards and rethrow a stored error as a managed
 * exception. Dispose, reached explicitly or from the finalizer, deletes the native volume only
 * when this wrapper owns it.
 */
using System.Runtime.InteropServices;

namespace PolyVoxCore
{
    public class SimpleVolumeMaterialDensityPair62 : global::System.IDisposable
    {
        /// <summary>
        /// Handle to the native volume; HandleRef keeps this wrapper reachable for the duration of
        /// each native call, and the handle is set to zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object; when false, the pointer belongs to someone
        /// else and is only dropped.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer without allocating anything; the public constructors
        /// route through here with ownership true.
        /// </summary>
        internal SimpleVolumeMaterialDensityPair62(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of
        /// the C# side throwing.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SimpleVolumeMaterialDensityPair62 obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Safety net for wrappers never disposed explicitly; Dispose suppresses this once it has
        /// run.
        /// </summary>
        ~SimpleVolumeMaterialDensityPair62()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // Locking serializes an explicit Dispose against any other concurrent Dispose on the
            // same object.
            lock (this)
            {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        // Clearing ownership and then zeroing the handle makes repeat calls
                        // no-ops: a second Dispose sees a zero handle and skips the delete.
                        this.swigCMemOwn = false;
                        PolyVoxCorePINVOKE.delete_SimpleVolumeMaterialDensityPair62(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                // Runs even when the handle was already zero, so the finalizer is suppressed on
                // every Dispose path.
                global::System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Native errors are stored rather than thrown across the boundary; checking Pending right
        /// after the call turns them into a managed exception.
        /// </summary>
        public SimpleVolumeMaterialDensityPair62(Region regValid, ushort uBlockSideLength) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair62__SWIG_0(Region.getCPtr(regValid), uBlockSideLength), true)
        {
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        public SimpleVolumeMaterialDensityPair62(Region regValid) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair62__SWIG_1(Region.getCPtr(regValid)), true)
        {
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Unlike the other two constructors, this one does not check for a pending native
        /// exception.
        /// </summary>
        public SimpleVolumeMaterialDensityPair62(int dont_use_this_constructor_1, int dont_use_this_constructor_2, int dont_use_this_constructor_3) : this(PolyVoxCorePINVOKE.new_SimpleVolumeMaterialDensityPair62__SWIG_2(dont_use_this_constructor_1, dont_use_this_constructor_2, dont_use_this_constructor_3), true)
        {
        }

        /// <summary>
        /// The returned wrapper owns its native value, so disposing it does not affect the volume's
        /// border setting; no pending-exception check follows.
        /// </summary>
        public MaterialDensityPair62 getBorderValue()
        {
            MaterialDensityPair62 ret = new MaterialDensityPair62(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getBorderValue(swigCPtr), true);
            return ret;
        }

        public Region getEnclosingRegion()
        {
            Region ret = new Region(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getEnclosingRegion(swigCPtr), true);
            return ret;
        }

        public int getWidth()
        {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getWidth(swigCPtr);
            return ret;
        }

        public int getHeight()
        {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getHeight(swigCPtr);
            return ret;
        }

        public int getDepth()
        {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getDepth(swigCPtr);
            return ret;
        }

        public int getLongestSideLength()
        {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getLongestSideLength(swigCPtr);
            return ret;
        }

        public int getShortestSideLength()
        {
            int ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getShortestSideLength(swigCPtr);
            return ret;
        }

        public float getDiagonalLength()
        {
            float ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getDiagonalLength(swigCPtr);
            return ret;
        }

        /// <summary>
        /// This overload does no pending-exception check, while the Vector3DInt32 overload below
        /// does.
        /// </summary>
        public MaterialDensityPair62 getVoxelAt(int uXPos, int uYPos, int uZPos)
        {
            MaterialDensityPair62 ret = new MaterialDensityPair62(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos), true);
            return ret;
        }

        public MaterialDensityPair62 getVoxelAt(Vector3DInt32 v3dPos)
        {
            MaterialDensityPair62 ret = new MaterialDensityPair62(PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_getVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos)), true);
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void setBorderValue(MaterialDensityPair62 tBorder)
        {
            PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_setBorderValue(swigCPtr, MaterialDensityPair62.getCPtr(tBorder));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The bool comes straight from the native call and is returned after the pending-exception
        /// check.
        /// </summary>
        public bool setVoxelAt(int uXPos, int uYPos, int uZPos, MaterialDensityPair62 tValue)
        {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_setVoxelAt__SWIG_0(swigCPtr, uXPos, uYPos, uZPos, MaterialDensityPair62.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool setVoxelAt(Vector3DInt32 v3dPos, MaterialDensityPair62 tValue)
        {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_setVoxelAt__SWIG_1(swigCPtr, Vector3DInt32.getCPtr(v3dPos), MaterialDensityPair62.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool setSphereAt(Vector3DInt32 v3Center, int uRadius, MaterialDensityPair62 tValue)
        {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_setSphereAt(swigCPtr, Vector3DInt32.getCPtr(v3Center), uRadius, MaterialDensityPair62.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Corners are passed upper first, then lower, in that order to the native call.
        /// </summary>
        public bool setBlockAt(Vector3DInt32 v3dUpper, Vector3DInt32 v3dLower, MaterialDensityPair62 tValue)
        {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_setBlockAt(swigCPtr, Vector3DInt32.getCPtr(v3dUpper), Vector3DInt32.getCPtr(v3dLower), MaterialDensityPair62.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool DrawLine(Vector3DInt32 v3dFrom, Vector3DInt32 v3dTo, MaterialDensityPair62 tValue)
        {
            bool ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_DrawLine(swigCPtr, Vector3DInt32.getCPtr(v3dFrom), Vector3DInt32.getCPtr(v3dTo), MaterialDensityPair62.getCPtr(tValue));
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The byte count is computed natively and returned without further checks.
        /// </summary>
        public uint calculateSizeInBytes()
        {
            uint ret = PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_calculateSizeInBytes(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Takes the same region and block side length pair as the first constructor, applied to
        /// the existing native volume.
        /// </summary>
        public void resize(Region regValidRegion, ushort uBlockSideLength)
        {
            PolyVoxCorePINVOKE.SimpleVolumeMaterialDensityPair62_resize(swigCPtr, Region.getCPtr(regValidRegion), uBlockSideLength);
            if (PolyVoxCorePINVOKE.SWIGPendingException.Pending) throw PolyVoxCorePINVOKE.SWIGPendingException.Retrieve();
        }
    }

}
