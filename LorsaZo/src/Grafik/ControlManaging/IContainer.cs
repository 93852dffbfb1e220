using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging {
    /// <summary>
    /// This interface defines necessary methods and properties for container like controls. Which is basicly every control, just with special features.
    /// </summary>
    public interface IContainer {
        /// <summary>
        /// Location, Size and Bounds are relative to the parent.
        /// </summary>
        Point Location { get; }
        Point Size { get; }
        Rectangle Bounds { get; }
        ControlCollection Controls { get; }
        /// <summary>
        /// These are nullable; null may mean no screen area.
        /// </summary>
        Rectangle? RelativeScreenBounds { get; }
        Rectangle? VisibleScreenBounds { get; }
        void Refresh();
    }

}
