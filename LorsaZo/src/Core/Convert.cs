using System;
using Microsoft.Xna.Framework;
using PolyVoxCore;

namespace LorsaZo.Entwicklung.Core {
    /// <summary>
    /// This class encapsulates useful methods for easy conversion.
    /// </summary>
    internal static class Convert {

        /// <summary>
        /// Converts a Vector3DFLoat type to a Vector3 type
        /// </summary>
        /// <param name="_vec">Vector3DFloat to convert</param>
        /// <returns>Vector3</returns>
        internal static Vector3 Vector3DFloatToVector3(Vector3DFloat _vec) {
            // Copies the three components one by one.
            return new Vector3(_vec.getX(), _vec.getY(), _vec.getZ());
        }

        /// <summary>
        /// Converts a Vector2 type to a Point type
        /// </summary>
        /// <param name="Vector">Vector2 to convert</param>
        /// <returns>Point</returns>
        internal static Point Vector2ToPoint(Vector2 Vector) {
            // The casts truncate toward zero, so -0.5 becomes 0 and 1.9 becomes 1.
            return new Point((int)Vector.X, (int)Vector.Y);
        }

        /// <summary>
        /// Converts a Vector3 type to a Point type - ignores z.
        /// </summary>
        /// <param name="Vector">Vector3 to convert</param>
        /// <returns>Point</returns>
        internal static Point Vector3ToPoint(Vector3 Vector) {
            // The Z component is dropped, and X and Y are truncated toward zero.
            return new Point((int)Vector.X, (int)Vector.Y);
        }

        /// <summary>
        /// Ignores z-component of type Vector3
        /// </summary>
        /// <param name="Vector">Vector3 to convert</param>
        /// <returns>Vector2</returns>
        internal static Vector2 Vector3ToVector2(Vector3 Vector) {
            return new Vector2(Vector.X, Vector.Y);
        }
    }
}
