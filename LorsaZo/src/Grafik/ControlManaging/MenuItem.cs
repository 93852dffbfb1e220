/*
 * Represents one node of a menu tree: each item knows its parent, its own list of sub-items and
 * which of them is selected. Its ActivationType says what choosing it does: opening a sub-layer,
 * going back a layer, or running its own Action delegate. Items created as LayerForward get a back
 * entry as their first sub-item, so navigation can return to the parent. GetRoot walks up through
 * the parents, since a MenuItem is never the root itself.
 */
using System;
using System.Collections.Generic;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// Diese Klasse ist das Einheitensubstrat des Menus für Gesten und der Menumanager.
    /// </summary>
    public class MenuItem : IMenu<MenuItem>
    {
        private ActivationType pActionType;

        private string pText;

        private IMenu<MenuItem> pParent;

        private List<MenuItem> pSubItems;

        private int pSelectedIndex;

        private Action pOnAction;

        private int pCollapsedIndex;

        /// <summary>
        /// A parent is mandatory because Index and GetRoot dereference it. Both indices start at
        /// -1, meaning no entry is selected or collapsed yet.
        /// </summary>
        public MenuItem(IMenu<MenuItem> Parent)
        {
            if (Parent == null)
            {
                throw new ArgumentNullException();
            }
            pSubItems = new List<MenuItem>();
            pParent = Parent;
            pSelectedIndex = -1;
            pCollapsedIndex = -1;
        }

        public MenuItem(string Text, IMenu<MenuItem> Parent)
            : this(Text, ActivationType.LayerForward, Parent)
        { }

        /// <summary>
        /// A LayerForward item opens a sub-layer, so it gets a " &lt; Zurück &lt; " back entry at
        /// index 0 whose parent is this item; other types get no sub-items here.
        /// </summary>
        public MenuItem(string Text, ActivationType Type, IMenu<MenuItem> Parent)
            : this(Parent)
        {
            if (Type == ActivationType.LayerForward)
            {
                pSubItems.Add(new MenuItem(" < Zurück < ", ActivationType.LayerBackward, this));
            }
            pText = Text;
            pActionType = Type;
            pOnAction = null;
        }

        /// <summary>
        /// Items built with a delegate get ActivationType.OwnDelegate and no back entry.
        /// </summary>
        public MenuItem(string Text, Action OnActivation, IMenu<MenuItem> Parent)
            : this(Parent)
        {
            pText = Text;
            pActionType = ActivationType.OwnDelegate;
            pOnAction = OnActivation;
        }

        public Action Action { get { return pOnAction; } set { pOnAction = value; } }

        public ActivationType ActivationType { get { return pActionType; } set { pActionType = value; } }

        /// <summary>
        /// Gibt Index in de Parentlist zurück. Wenn der Index aber -1 ist, dann noch nicht hinzugefügt worden.
        /// </summary>
        public int Index
        {
            get
            {
                // Linear search by reference, so an equal but distinct item does not match; each
                // call makes one pass over the parent's list.
                for (int c = 0; c < pParent.SubItems.Count; c++)
                {
                    if (Object.ReferenceEquals(this, pParent.SubItems[c]))
                    {
                        return c;
                    }
                }
                return -1;
            }
        }

        public int SelectedIndex { get { return pSelectedIndex; } set { pSelectedIndex = value; } }

        public int CollapsedIndex { get { return pCollapsedIndex; } set { pCollapsedIndex = value; } }

        public bool Root
        {
            get { return false; }
        }

        public IMenu<MenuItem> PreviousLayer
        {
            get { return pParent; }
        }

        /// <summary>
        /// Gibt die Liste der Unterpunkte zurueck.
        /// </summary>
        public List<MenuItem> SubItems
        {
            get { return pSubItems; }
        }

        public MenuItem SelectedItem
        {
            get
            {
                // A negative index means no selection and gives null; an index at or past the end
                // of the list throws from the List indexer.
                if (pSelectedIndex >= 0)
                {
                    return pSubItems[pSelectedIndex];
                }
                return null;
            }
        }

        public string Text { get { return pText; } set { pText = value; } }

        public void Select()
        {
        }

        public IMenu<MenuItem> GetRoot()
        {
            return pParent.GetRoot();
        }
    }
}
