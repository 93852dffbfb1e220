using System;
using Microsoft.Xna.Framework;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// enthält Mauserweiterungen zur Positionierung des Mauszeigers
    /// </summary>
    public class MouseEventArgs : EventArgs
    {
        /// <summary>
        /// Protected so subclasses can carry the position further.
        /// </summary>
        protected Point pXY;

        /// <summary>
        /// erstellt neue Mauserweiterungen
        /// </summary>
        /// <param name="XY">die Position des Mauszeigers</param>
        public MouseEventArgs(Point XY)
        {
            pXY = XY;
        }

        /// <summary>
        /// die Position des Mauszeigers als Point
        /// </summary>
        public Point LocationPoint { get { return pXY; } }

        /// <summary>
        /// die Position des Mauszeigers als Vector2
        /// </summary>
        public Vector2 LocationVector2 { get { return new Vector2(pXY.X, pXY.Y); } }

        /// <summary>
        /// die x-Position des Mauszeigers
        /// </summary>
        public int X { get { return pXY.X; } }

        /// <summary>
        /// die y-Position des Mauszeigers
        /// </summary>
        public int Y { get { return pXY.Y; } }
    }
}
