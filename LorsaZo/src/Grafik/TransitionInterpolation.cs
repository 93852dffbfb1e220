namespace LorsaZo.Entwicklung.Grafik {
    /// <summary>
    /// Defines different interpolations.
    /// </summary>
    public enum TransitionInterpolation : int {
        /// <summary>
        /// Values count up from 0 in this order; code that stores or casts them depends on the
        /// order.
        /// </summary>
        Linear,
        Quadratic,
        Cubic,
        SquareRoot
    }
}
