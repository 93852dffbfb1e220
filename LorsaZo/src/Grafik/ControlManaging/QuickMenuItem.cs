using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// Einträge für das Quickmenü.
    /// </summary>
    public class QuickMenuItem : IMenu<QuickMenuItem>
    {
        #region Felder

        private ActivationType pActionType;     // SubItems ActivationType
        private string         pText;           // SubItems Text
        private IMenu<QuickMenuItem> pParent;        // Parent der Subitems
        private List<QuickMenuItem>  pSubItems;      // untergeordnete Subitems
        private int            pSelectedIndex;  // Selektierter Index der SubItems    
        private Action         pOnAction;       // ggf. Delegat für ActivationType = OwnDelegate
        private int            pCollapsedIndex; // Zurückgetretener Index der SubItems
        private bool           pActivated;      // Button aktiviert
        private Texture2D      pIcon;           // Icon des Items
        #endregion

        #region Konstruktoren

        /// <summary>
        /// All constructors pass through here; a null parent is rejected because Index,
        /// PreviousLayer and GetRoot read it.
        /// </summary>
        public QuickMenuItem(IMenu<QuickMenuItem> Parent)
        {
            if (Parent == null)
                throw new ArgumentNullException();

            pSubItems      = new List<QuickMenuItem>();
            pParent        = Parent;
            pSelectedIndex = -1; // per default
            pCollapsedIndex = -1; // per default
        }

        public QuickMenuItem(string Text, IMenu<QuickMenuItem> Parent) : this(Text, ActivationType.Activation, Parent) {}

        public QuickMenuItem(string Text, ActivationType Type, IMenu<QuickMenuItem> Parent) : this(Parent)
        {
            // Every forward item gets a back entry as its first child, so a sub-layer always
            // offers a way back, at index 0.
            if(Type == ActivationType.LayerForward)
            {
                // Icon index 6 comes right after the six slot icons.
                var back = new QuickMenuItem(" < Zurück < ", ActivationType.LayerBackward, this)
                {
                    Icon = ContainerRessources.GetIcons()[6]
                };
                pSubItems.Add(back);
            }

            pText       = Text;
            pActionType = Type;
            pOnAction   = null;
        }

        /// <summary>
        /// Items built this way become OwnDelegate, which PerformAction calls without checking
        /// OnActivation for null.
        /// </summary>
        public QuickMenuItem(string Text, Action OnActivation, IMenu<QuickMenuItem> Parent) : this(Parent)
        {
            pText       = Text;
            pActionType = ActivationType.OwnDelegate;
            pOnAction   = OnActivation;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Aktivierungszustand des Buttons
        /// </summary>
        public bool Activated
        {
            get { return pActivated; }
            set { pActivated = value; }
        }

        /// <summary>
        /// Icon des Buttons
        /// </summary>
        public Texture2D Icon
        {
            get { return pIcon; }
            set { pIcon = value; }
        }

        /// <summary>
        /// OnClick/Activation-Event
        /// </summary>
        public Action Action
        {
            get { return pOnAction; }
            set { pOnAction = value; }
        }

        /// <summary>
        /// Aktivierungstyp von Knöpfen
        /// </summary>
        public ActivationType ActivationType
        {
            get { return pActionType; }
            set { pActionType = value; }
        }

        /// <summary>
        /// Index dieses Items im umgebenden Menu
        /// </summary>
        public int Index
        {
            get
            {
                // Found by a linear reference search; -1 when the item is not in its parent's
                // list.
                for (int i = 0; i < pParent.SubItems.Count; i++)
                    if (ReferenceEquals(this, pParent.SubItems[i]))
                        return i;
                return -1;
            }
        }

        /// <summary>
        /// Index des selektierten Unterelements
        /// </summary>
        public int SelectedIndex
        {
            // No range check here, unlike QuickMenu's setters; an out-of-range value only fails
            // when SelectedItem is read.
            get { return pSelectedIndex; }
            set { pSelectedIndex = value; }
        }

        /// <summary>
        /// Index des zurückgetretenen Unterelements
        /// </summary>
        public int CollapsedIndex
        {
            get { return pCollapsedIndex; }
            set { pCollapsedIndex = value; }
        }

        /// <summary>
        /// Root-Flag: NEIN
        /// </summary>
        public bool Root => false;

        /// <summary>
        /// Parent-Menu: JA
        /// </summary>
        public IMenu<QuickMenuItem> PreviousLayer => pParent;

        /// <summary>
        /// Untergeordnete Items
        /// </summary>
        public List<QuickMenuItem> SubItems => pSubItems;

        /// <summary>
        /// Selektiertes Unterelement
        /// </summary>
        public QuickMenuItem SelectedItem => pSelectedIndex >= 0 ? pSubItems[pSelectedIndex] : null;

        /// <summary>
        /// Text des Items
        /// </summary>
        public string Text
        {
            get { return pText; }
            set { pText = value; }
        }
        #endregion

        #region Nicht implementierte Funktionen

        /// <summary>
        /// nicht implementierte Funktion → IMenu
        /// </summary>
        public void Select()
        {
        }
        #endregion

        #region Funktionen

        /// <summary>
        /// Nach einer Referenzierung der Base 'IMenu' wird die Root zurückgegeben.
        /// </summary>
        public IMenu<QuickMenuItem> GetRoot()
        {
            // Walks up the parents until QuickMenu returns itself.
            return pParent.GetRoot();
        }
        #endregion
    }
}
