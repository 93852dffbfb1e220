/*
 * Stores one voxel edit: a position, the material and density taken from a PolyVox voxel, the kind
 * of action and a radius. It implements ISerializable by hand, writing the position as three
 * floats and reading the same keys back in the special constructor, so the key names in
 * GetObjectData and that constructor must stay identical.
 */
namespace LorsaZo.Entwicklung.PolyVox
{
    using System;
    using Microsoft.Xna.Framework;
    using PolyVoxCore;

    using System.Runtime.Serialization;

    [Serializable]
    class VoxelStruct : ISerializable
    {
        private Vector3 pPosition;
        private byte pColor;
        private byte pDensity;
        private VoxelAction pAction;
        private int pRadius;

        public byte Color { get { return pColor; } }
        public byte Density { get { return pDensity; } }
        public Vector3 Position { get { return pPosition; } } 
        public VoxelAction Action { get { return pAction; } }
        public int Radius { get { return pRadius; } }
        

        /// <summary>
        /// Sets the radius to 0; the other overload takes an explicit radius.
        /// </summary>
        public VoxelStruct(Vector3 position, MaterialDensityPair62 voxel, VoxelAction action)
        {
            pPosition = position;
            pColor = voxel.getMaterial();
            pDensity = voxel.getDensity();
            pAction = action;
            pRadius = 0;
        }

        public VoxelStruct(Vector3 position, MaterialDensityPair62 voxel, int radius, VoxelAction action)
        {
            pPosition = position;
            pColor = voxel.getMaterial();
            pDensity = voxel.getDensity();
            pAction = action;
            pRadius = radius;
        }

        /// <summary>
        /// Used by the formatter on deserialization; a missing key makes GetValue throw a
        /// SerializationException.
        /// </summary>
        public VoxelStruct(SerializationInfo info, StreamingContext context)
        {
            pPosition = new Vector3((float)info.GetValue("x", typeof(float)), (float)info.GetValue("y", typeof(float)), (float)info.GetValue("z", typeof(float)));
            pColor = (byte)info.GetValue("material", typeof(byte));
            pDensity = (byte)info.GetValue("density", typeof(byte));
            pRadius = (int)info.GetValue("radius", typeof(int));
            pAction = (VoxelAction)info.GetValue("action", typeof(VoxelAction));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Vector3 is split into x, y and z, so only primitive values and the enum are stored.
            info.AddValue("x", pPosition.X);
            info.AddValue("y", pPosition.Y);
            info.AddValue("z", pPosition.Z);
            info.AddValue("material", pColor);
            info.AddValue("density", pDensity);
            info.AddValue("radius", pRadius);
            info.AddValue("action", pAction);
        }
        
    }
}
