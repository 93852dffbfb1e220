using System;
using System.Collections;
using System.Collections.Generic;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// eine Sammlung von wiederverwertbaren Grafikkomponenten
    /// </summary>
    public sealed class ControlCollection : IEnumerable
    {
        /// <summary>
        /// Container told to refresh after every change, and set as Parent of each added control.
        /// </summary>
        private IContainer pOwner;
        private List<Control> pControls;

        /// <summary>
        /// Konvertiert die Komponentenliste zu einem Array aus den jeweiligen Komponenten
        /// </summary>
        public Control[] toArray
        {
            get { return pControls.ToArray(); }
        }

        /// <summary>
        /// erstellt eine neue Komponentensammlung
        /// </summary>
        /// <param name="Owner">der Besitzer der Komponentensammlung</param>
        public ControlCollection(IContainer Owner)
        {
            // Null is rejected with NullReferenceException rather than ArgumentNullException.
            // Callers catching by type must match this.
            if (Owner == null)
                throw new NullReferenceException();

            pOwner = Owner;
            pControls = new List<Control>();
        }

        /// <summary>
        /// listet die Anzahl aller vorhanden Komponenten auf
        /// </summary>
        public int Count { get { return pControls.Count; } }

        /// <summary>
        /// arbeitet die Komponenten ab
        /// </summary>
        /// <param name="Index">der Index der Komponente</param>
        /// <returns>die indizierte Komponente</returns>
        public Control this[int Index]
        {
            get
            {
                if (Index < 0 || Index >= pControls.Count)
                    throw new IndexOutOfRangeException();
                return pControls[Index];
            }
        }

        /// <summary>
        /// fügt eine neue Komponente hinzu
        /// </summary>
        /// <param name="Comp">die neue Komponente</param>
        public void Add(Control Comp)
        {
            if (Comp == null)
                throw new NullReferenceException();

            // Duplicates are ignored. A control held by another collection is removed there first,
            // so each control has only one parent.
            if (!pControls.Contains(Comp))
            {
                if (Comp.Parent != null)
                {
                    Comp.Parent.Refresh();
                    Comp.Parent.Controls.Remove(Comp);
                }

                Comp.setParent(pOwner);
                pControls.Add(Comp);
                pOwner.Refresh();
            }
        }

        /// <summary>
        /// entfernt eine Komponente
        /// </summary>
        /// <param name="Index">der Index der Komponente</param>
        public void RemoveAt(int Index)
        {
            if (Index < 0 || Index >= pControls.Count)
                throw new IndexOutOfRangeException();

            // The parent link is cleared before the list entry goes, while the index still points
            // to the control.
            pControls[Index].setParent(null);
            pControls.RemoveAt(Index);
            pOwner.Refresh();
        }

        /// <summary>
        /// entfernt eine Komponente
        /// </summary>
        /// <param name="Comp">die Komponente</param>
        public void Remove(Control Comp)
        {
            if (Comp == null)
                throw new NullReferenceException();

            // Parent is cleared even when the control was not in this list.
            pControls.Remove(Comp);
            Comp.setParent(null);
            pOwner.Refresh();
        }

        /// <summary>
        /// gibt die Komponenten als Enumerator zurück
        /// </summary>
        /// <returns>die Komponenten</returns>
        public IEnumerator GetEnumerator()
        {
            return pControls.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
