using System;
using System.Collections.Generic;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging {
    /// <summary>
    /// This interface defines necessary methodes and properties for menus. Whichever menu you wish to create, you will be coerced to implement this.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IMenu<T> {
        ActivationType ActivationType { get; }

        /// <summary>
        /// Index, SelectedIndex and CollapsedIndex are separate positions within the layer.
        /// </summary>
        int Index { get; }
        int SelectedIndex { get; set; }
        int CollapsedIndex { get; set; }

        bool Root { get; }

        /// <summary>
        /// With Root true, PreviousLayer refers to no further layer.
        /// </summary>
        IMenu<T> PreviousLayer { get; }

        List<T> SubItems { get; }

        T SelectedItem { get; }

        string Text { get; set; }

        void Select();

        /// <summary>
        /// Returns the top layer of this menu tree.
        /// </summary>
        IMenu<T> GetRoot();
    }
}
