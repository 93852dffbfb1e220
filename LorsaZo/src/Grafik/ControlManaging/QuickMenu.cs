using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// Quickmenu-Klasse.
    /// </summary>
    public class QuickMenu : Control, IMenu<QuickMenuItem>
    {

        #region Felder

        /// <summary>
        /// Button count; pPositions and pIconBounds each hold exactly this many entries, and
        /// OnVisibleChanged rejects more than six root items.
        /// </summary>
        private readonly int pPies = 6; // Anzahl der Buttons

        /// <summary>
        /// Koordinaten der einzelnen Buttonpositionen.
        /// </summary>
        private readonly Point[] pPositions = new Point[]
        {
            new Point(198, 0     ),
            new Point(466, 63    ),
            new Point(466, 378   ),
            new Point(201, 529   ),
            new Point(0,   383   ),
            new Point(0,   69    )
        };

        /// <summary>
        /// Abgeschnittene Iconbereiche, die nicht verkleinert werden dürfen.
        /// </summary>
        private readonly Rectangle[] pIconBounds = new Rectangle[]
        {
            new Rectangle(115, 48,  120, 120),
            new Rectangle(89,  124, 120, 120),
            new Rectangle(89,  67,  120, 120),
            new Rectangle(115, 60,  120, 120),
            new Rectangle(74,  67,  120, 120),
            new Rectangle(74,  124, 120, 120)
        };

        /// <summary>
        /// Standardgröße des Quickmenüs als Abbild seiner Hintergrundtextur.
        /// </summary>
        private readonly Point pStandardSize = new Point(749, 757);

        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        private Button          pPrevButton;    // Button, welcher aktuell ausgewählt ist
        private Button[]        pButtons;       // Quickmenübuttons
        private Control         pHint;          // Hintergrund zur Anzeige, was ein Button tut
        /// <summary>
        /// -1 means no button is collapsed; a forward step stores the parent's selected index here.
        /// </summary>
        private int             pCollapsedIndex;// Index des nach hinten getretenen Buttons
        private int             pSelectedIndex; // Index des aktuell selektierten Buttons
        /// <summary>
        /// Starts as this menu and moves to a QuickMenuItem on each forward step; every navigation
        /// call acts on this layer, not on the root.
        /// </summary>
        private IMenu<QuickMenuItem> pActiveMenu;    // die "Root" an Objektelementen
        private List<QuickMenuItem> pSubItems;      // Haupteintragsmenü des Quickmenüs
        /// <summary>
        /// Set by every layer change; Update waits until all buttons are hidden before showLayer
        /// runs and clears it.
        /// </summary>
        private bool            pChangeLayer;   // Ebenenwechsel vorhanden?
        #endregion

        #region Konstrukturen

        /// <summary>
        /// Quickmenu-Klasse.
        /// </summary>
        /// <param name="Owner">Elternobjekt des Quickmenüs (Programaggregation)</param>
        public QuickMenu(ContainerManager Owner) : base("QuickMenu")
        {
            // A null owner is rejected before Parent is set, so every menu always has a
            // ContainerManager parent.
            if (Owner == null)
                throw new NullReferenceException();

            Parent   = Owner;
            Size     = pStandardSize;

            pSubItems       = new List<QuickMenuItem>();

            // One button per slot is created up front and reused for every layer; only icon,
            // textures and visibility change on a layer switch.
            pButtons        = new Button[pPies];
            for (int i = 0; i < pPies; i++)
            {
                // The third argument is the slot index, matching pPositions[i] and pIconBounds[i].
                pButtons[i] = new Button("QM"+i, ButtonType.QuickMenuStatic, i)
                {
                    Text        = string.Empty,
                    Parent      = this,
                    Location    = pPositions[i],
                    Visible     = false,
                    IconAlpha   = 0.75f,
                    IconBounds  = pIconBounds[i]
                };
            }

            pHint = new Control("Hint", ContainerRessources.GetLabel());
            pHint.Visible = false;
            pHint.Parent  = this;
            pHint.Location = new Point(216, 345);

            // -1 in both indices means nothing selected or collapsed; the setters accept -1 as the
            // lower bound.
            pCollapsedIndex = -1;
            pSelectedIndex  = -1;
            pActiveMenu     = this;
            pChangeLayer    = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Aktivierungstyp löst mit LayerForward eine neue Ebene aus (→ IMenu).
        /// </summary>
        public ActivationType ActivationType => ActivationType.LayerForward;

        /// <summary>
        /// Index wird als überflüssig deklariert (-1).
        /// </summary>
        public int Index => -1;

        /// <summary>
        /// Index des selektierten Elementes, wenn (0 &lt; SelectedIndex &lt; Items.Count).
        /// </summary>
        public int SelectedIndex
        {
            get { return pSelectedIndex; }
            set
            {
                // Valid range is -1 to SubItems.Count - 1; with an empty item list only -1 is
                // allowed.
                if (value < -1 || value >= pSubItems.Count)
                    throw new IndexOutOfRangeException();

                if (value != pSelectedIndex)
                    pSelectedIndex = value;
            }
        }

        /// <summary>
        /// Index des eingeklappten Elementes, wenn (0 &lt; CollapsedIndex &lt; Items.Count).
        /// </summary>
        public int CollapsedIndex
        {
            get { return pCollapsedIndex; }
            set
            {
                if (value < -1 || value >= pSubItems.Count)
                    throw new IndexOutOfRangeException();

                if (value != pCollapsedIndex)
                    pCollapsedIndex = value;
            }
        }

        /// <summary>
        /// Bereite Deklaration des Root (aktuell Quickmenu) → IMenu
        /// </summary>
        public bool Root => true;

        /// <summary>
        /// Bereite Deklaration zurück zur letzten Ebene, null (aktuell Quickmenu) → IMenu
        /// </summary>
        public IMenu<QuickMenuItem> PreviousLayer => null;

        /// <summary>
        /// Alle Unterelemente der aktuellen Ebene
        /// </summary>
        public List<QuickMenuItem> SubItems => pSubItems;

        /// <summary>
        /// Das aktuell selektierte Objekt, bzw. null wenn kein Objekt vorhanden ist.
        /// </summary>
        public QuickMenuItem SelectedItem
        {
            // Null whenever the index is -1, so callers must check before reading Text or Action.
            get { return pSelectedIndex >= 0 ? pSubItems[pSelectedIndex] : null; }
        }
        #endregion

        #region Private Funktionen

        /// <summary>
        /// Versteckt die aktuelle Ebene.
        /// </summary>
        private void hideLayer()
        {
            pHint.Visible = false;
            foreach (Button b in pButtons)
                b.Visible = false;
        }

        /// <summary>
        /// Zeigt die aktuelle Ebene.
        /// </summary>
        private void showLayer()
        {
            setButtonProperties(true);

            // Restores the hover highlight on the remembered selection after the new layer's
            // buttons are shown.
            if (pActiveMenu.SelectedIndex >= 0)
                pButtons[pActiveMenu.SelectedIndex].ActivateHoverEffect();

            pChangeLayer = false;
        }

        /// <summary>
        /// Stellt Klasseneigenschaften ein.
        /// </summary>
        /// <param name="Visible">true, wenn Buttonsichtbarkeit (optional) geändert werden soll.</param>
        private void setButtonProperties(bool? Visible = null)
        {
            // Only buttons up to SubItems.Count are updated; buttons beyond that keep their
            // earlier state. A layer with more than six items would index past pButtons.
            for(int i = 0; i < pActiveMenu.SubItems.Count; i++)
            {
                pButtons[i].Icon = pActiveMenu.SubItems[i].Icon; // Icon setzen

                // The hover texture comes from the pendant of the same type, so an activated
                // toggle keeps its activated look while hovered.
                var type = pActiveMenu.SubItems[i].Activated ? ButtonType.QuickMenuSelected : ButtonType.QuickMenuStatic;
                pButtons[i].Texture = ContainerRessources.GetButtons(type)[i];
                pButtons[i].HoverTexture = ContainerRessources.GetButtons(ContainerRessources.Pendant(type))[i]; // pendant

                // Set on every pass, though its value does not depend on i; with no items the hint
                // is never updated here.
                pHint.Text       = pActiveMenu.SelectedItem == null ? string.Empty : pActiveMenu.SelectedItem.Text;

                // With no argument only the textures are refreshed and visibility stays as it is;
                // showLayer passes true to show everything.
                if (Visible.HasValue)
                {
                    pHint.Visible         = Visible.Value;
                    pButtons[i].Visible = Visible.Value;
                }
            }
        }
        #endregion

        #region Funktionen

        /// <summary>
        /// Aktualisiert die Buttons bzw. die Selektion, Buttonanzeige → Control
        /// </summary>
        /// <param name="gameTime">snapshot der Laufzeit</param>
        public override void Update(GameTime gameTime)
        {
            if (pChangeLayer) // im Falle einer Ebnenänderung wird geprüft, ob alle Buttons versteckt wurden
            {                 // erst wenn das der Fall ist, können die neuen angezeigt werden
                bool showing = false;
                foreach (Button b in pButtons)
                    showing |= b.Visible;
                if(!showing)
                    showLayer();
            }

            // Refresh requests, as from an Activation toggle, rebuild the textures without
            // changing visibility.
            if (pRefreshRequested)
                setButtonProperties();

            base.Update(gameTime);
        }

        /// <summary>
        /// Springt zur ersten Ebene.
        /// </summary>
        public void JumpFirst()
        {
            hideLayer();

            // The leaving layer is reset to -1 so re-entering it starts clean. Only the current
            // layer is reset, not the layers between it and the root.
            pActiveMenu.SelectedIndex  = -1;
            pActiveMenu.CollapsedIndex = -1;

            pActiveMenu = this;
            pChangeLayer = true;
        }

        /// <summary>
        /// Verschiebt zum nächsten Knopf.
        /// </summary>
        public void Next()
        {
            // An empty layer has nothing to select, and the modulo step below would fail.
            if (pActiveMenu.SubItems.Count < 1)
                return;

            // Wraps forward: with 4 items, selection 3 goes to 0, and -1 (nothing selected) goes
            // to 0.
            int selected = pActiveMenu.SelectedIndex + 1;
            if (selected >= pActiveMenu.SubItems.Count)
                selected = 0;

            // The hover effect toggles, so the old button is switched off first and the new one
            // switched on.
            if (pActiveMenu.SelectedIndex >= 0)
                pButtons[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            pActiveMenu.SelectedIndex = selected;
            pButtons[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            pHint.Text               = pActiveMenu.SelectedItem.Text == null ? string.Empty : pActiveMenu.SelectedItem.Text;
        }

        /// <summary>
        /// Verschiebt zum vorherigen Knopf.
        /// </summary>
        public void Previous()
        {
            if (pActiveMenu.SubItems.Count < 1)
                return;

            // Wraps backward: with 4 items, selection 0 goes to 3, and -1 also goes to 3.
            int selected = pActiveMenu.SelectedIndex - 1;
            if (selected < 0)
                selected = pActiveMenu.SubItems.Count - 1;

            if (pActiveMenu.SelectedIndex >= 0)
                pButtons[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            pActiveMenu.SelectedIndex = selected;
            pButtons[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            pHint.Text               = pActiveMenu.SelectedItem.Text == null ? string.Empty : pActiveMenu.SelectedItem.Text;
        }

        /// <summary>
        /// Springt eine Ebene zurück.
        /// </summary>
        public void LayerBackward()
        {
            // The root has no PreviousLayer; going further back would set pActiveMenu to null.
            if (pActiveMenu.Root)
                return;

            hideLayer();

            pActiveMenu.SelectedIndex  = -1;
            pActiveMenu.CollapsedIndex = -1;   

            pActiveMenu = pActiveMenu.PreviousLayer;
            pChangeLayer = true;
        }

        /// <summary>
        /// Führe (wo möglich) eine Unteraktion aus.
        /// </summary>
        public void PerformAction()
        {
            if (pActiveMenu.SelectedItem == null)
                return;

            switch (pActiveMenu.SelectedItem.ActivationType)
            {
                case ActivationType.LayerForward:

                    hideLayer();

                    // The parent remembers which button led into the sub-layer.
                    pActiveMenu.CollapsedIndex = pActiveMenu.SelectedIndex;
                    pActiveMenu = pActiveMenu.SelectedItem;

                    // A new layer always opens with its first item selected, which for
                    // LayerForward items is the back entry.
                    pActiveMenu.SelectedIndex  = 0;
                    pActiveMenu.CollapsedIndex = -1;

                    pChangeLayer = true;
                    break;

                case ActivationType.LayerBackward:

                    LayerBackward();
                    break;

                case ActivationType.Activation:

                    // Toggles the flag first, so the Action sees the new state, then Refresh
                    // redraws the button with the activated or plain texture.
                    pActiveMenu.SelectedItem.Activated = !pActiveMenu.SelectedItem.Activated;

                    if (pActiveMenu.SelectedItem.Action != null)
                        pActiveMenu.SelectedItem.Action();

                    Refresh();
                    break;

                case ActivationType.OwnDelegate:

                    // OwnDelegate items get their Action from the constructor; it is called
                    // without a null check.
                    pActiveMenu.SelectedItem.Action();
                    break;
            }
        }

        /// <summary>
        /// Eingang zur Auswahl eines Buttons.
        /// </summary>
        /// <param name="index">Stelle des Buttons (0-5)</param>
        private void choose(int index)
        {
            // Picking a slot with no item, or the slot already selected, does nothing; this keeps
            // the toggling hover effect balanced.
            if (index >= pActiveMenu.SubItems.Count || pActiveMenu.SelectedIndex == index) // Exceptionfrei
                return;

            if (pActiveMenu.SelectedIndex >= 0)
                pButtons[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            pButtons[index].ChangeHoverEffect();

            pActiveMenu.SelectedIndex = index;
            pHint.Text                = pActiveMenu.SelectedItem.Text == null ? string.Empty : pActiveMenu.SelectedItem.Text;
        }

        /// <summary>
        /// Wählt den Button ganz oben aus.
        /// </summary>
        public void ChooseTop()
        {
            choose(0);
        }

        /// <summary>
        /// Wählt den Button oben-rechts aus.
        /// </summary>
        public void ChooseTopRight() {
            choose(1);
        }

        /// <summary>
        /// Wählt den Button unten-rechts aus.
        /// </summary>
        public void ChooseBottomRight() {
            choose(2);
        }

        /// <summary>
        /// Wählt den Button ganz unten aus.
        /// </summary>
        public void ChooseBottom()
        {
            choose(3);
        }

        /// <summary>
        /// Wählt den Button unten-links aus.
        /// </summary>
        public void ChooseBottomLeft()
        {
            choose(4);
        }

        /// <summary>
        /// Wählt den Button oben-links aus.
        /// </summary>
        public void ChooseTopLeft() {
            choose(5);
        }
        #endregion

        #region Protected Funktionen

        /// <summary>
        /// OnVisibleChanged absichern
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Enforces the six-slot limit on root items each time visibility changes, after the
            // base handler has run.
            if (pSubItems.Count > pPies)
                throw new InvalidOperationException("Quickmenü enthält mehr als 6 Objekte.");

            if (pVisible)
            {
                // Showing the menu always goes back to the root with its first item selected (none
                // while it has no items), whatever layer was open before.
                pActiveMenu             = this;
                pActiveMenu.SelectedIndex = pSubItems.Count > 0 ? 0 : -1;

                showLayer();
            }
            else
            {
                // Hides at once without going through pChangeLayer, so no pending layer change is
                // shown afterwards.
                pHint.Visible = false;
                foreach (Button b in pButtons)
                    b.Visible = false;
            }
        }
        #endregion
        
        #region Nicht implementierte Funktionen

        /// <summary>
        /// Nicht implementierte Funktion → IMenu
        /// </summary>
        public void Select()
        {
        }
        #endregion

        #region Public Funktionen

        /// <summary>
        /// Gibt die (normalerweise) höchste Ebene zurück, in diesem Fall das Quickmenü selbst.
        /// </summary>
        public IMenu<QuickMenuItem> GetRoot()
        {
            return this;
        }
        #endregion
    }
}
