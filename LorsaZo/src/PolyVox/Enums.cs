namespace LorsaZo.Entwicklung.PolyVox {
    /// <summary>
    /// Defines different Voxel methods.
    /// </summary>
    public enum VoxelAction {
        /// <summary>
        /// The ways a voxel edit can be applied.
        /// </summary>
        set,
        sphere,
        line,
        block
    }

    /// <summary>
    /// Defines different Voxel thicknesses.
    /// </summary>
    public enum VoxelThickness {
        /// <summary>
        /// Values 0 to 3 match the densities Voxel.SetDensity sets.
        /// </summary>
        none,
        thin,
        medium,
        thick
    }
}
