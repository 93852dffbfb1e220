/*
 * Shows the root of a menu tree as a large button beside two columns of eight buttons. The primary
 * column holds the root's items, and the secondary column, 390 pixels further right, holds the
 * items of the active sub menu. pActiveMenu marks the menu that navigation works on. Next and
 * Previous move its selection and hover effects, and PerformAction enters a sub menu, goes back,
 * or runs the item's delegate. Showing the secondary column after a layer change can be deferred
 * to Update through pShowNextLayer, and becoming visible resets navigation to the root.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    public class PainectMenu : Control, IMenu<MenuItem>
    {
        /// <summary>
        /// Buttons per column. Loops index both button arrays by item index, so a menu can show at
        /// most this many items.
        /// </summary>
        private readonly int pCount = 8;
        private readonly int pOffsetButton = 5;
        /// <summary>
        /// Horizontal indents per row, after integer division 80, 171, 217, 240, 240, 217, 171 and
        /// 80, added to the left margin in rearrangeItems.
        /// </summary>
        private readonly int[] pOffsets =
        {
            240 / 3, 514 / 3, 651 / 3, 720 / 3,
            720 / 3, 651 / 3, 514 / 3, 240 / 3
        };

        private readonly int pStandardWidth;
        private readonly int pStandardHeight;

        private Control pBigButton;
        private Button[] pPrimLayer;
        private Button[] pSndLayer;
        /// <summary>
        /// Set when a sub menu's items must appear in the secondary column; Update calls showLayer
        /// once no secondary button is visible.
        /// </summary>
        private bool pShowNextLayer;

        private int pCollapsedIndex;
        private int pSelectedIndex;
        /// <summary>
        /// The menu whose items navigation currently moves through: this menu at the root level, or
        /// a MenuItem sub menu.
        /// </summary>
        private IMenu<MenuItem> pActiveMenu;

        private List<MenuItem> pSubItems;

        public PainectMenu(ContainerManager Owner)
            : base("Main Menu")
        {
            if (Owner == null)
                throw new NullReferenceException();

            base.Parent = Owner;
            pStandardWidth = pOffsetButton * 2 + pOffsets[3]
                + ContainerRessources.GetButtons(ButtonType.MainMenuHover)[3].Width * 2;
            pStandardHeight = ContainerRessources.GetButtons(ButtonType.BigButton)[0].Height;

            pBigButton = new Control("Big Button", ContainerRessources.GetButtons(ButtonType.BigButton)[0]);
            pBigButton.Visible = false;
            pBigButton.Layout = Layout.Stretch;
            // The big button and each layer button are narrowed from their image width, by 10 and
            // 50 pixels.
            pBigButton.Size = new Point(pBigButton.Size.X - 10, pBigButton.Size.Y);
            pBigButton.Parent = this;

            pSubItems = new List<MenuItem>();
            pPrimLayer = new Button[pCount];
            pSndLayer = new Button[pCount];
            for (int i = 0; i < pCount; i++)
            {
                pPrimLayer[i] = new Button(string.Format("P{0}", i), i);
                pPrimLayer[i].Parent = this;
                pPrimLayer[i].Visible = false;
                pPrimLayer[i].Layout = Layout.Stretch;
                pPrimLayer[i].Size = new Point(pPrimLayer[i].Size.X - 50, pPrimLayer[i].Size.Y);

                pSndLayer[i] = new Button(string.Format("S{0}", i), i);
                pSndLayer[i].Parent = this;
                pSndLayer[i].Visible = false;
                pSndLayer[i].Layout = Layout.Stretch;
                pSndLayer[i].Size = new Point(pSndLayer[i].Size.X - 50, pSndLayer[i].Size.Y);
            }

            // Nothing is selected or expanded until the menu becomes visible.
            pCollapsedIndex = -1;
            pSelectedIndex = -1;
            pActiveMenu = this;

            pShowNextLayer = false;

            // Takes the owner's size before rearrangeItems, which centres on this height.
            this.Size = Owner.Size;

            rearrangeItems();
        }

        #region IMenu Properties

        public ActivationType ActivationType
        {
            get { return ActivationType.LayerForward; }
        }
        public int Index
        {
            get { return -1; }
        }

        /// <summary>
        /// Accepts -1 for no selection up to the last item index; anything else throws
        /// IndexOutOfRangeException, and setting the current value does nothing.
        /// </summary>
        public int SelectedIndex
        {
            get { return pSelectedIndex; }
            set
            {
                if (value < -1 || value >= pSubItems.Count)
                    throw new IndexOutOfRangeException();
                
                if (value == pSelectedIndex) return;

                pSelectedIndex = value;
            }
        }
        public int CollapsedIndex
        {
            get { return pCollapsedIndex; }
            set
            {
                if (value < -1 || value >= pSubItems.Count)
                    throw new IndexOutOfRangeException();

                if (value == pCollapsedIndex) return;

                pCollapsedIndex = value;
            }
        }

        public bool Root
        {
            get { return true; }
        }
        public IMenu<MenuItem> PreviousLayer
        {
            get { return null; }
        }
        public List<MenuItem> SubItems
        {
            get { return pSubItems; }
        }
        public MenuItem SelectedItem
        {
            get
            {
                if (pSelectedIndex < 0) return null;
                else return pSubItems[pSelectedIndex];
            }
        }

        /// <summary>
        /// The root has no caption: the getter always returns an empty string and the setter
        /// ignores its value.
        /// </summary>
        public string Text
        {
            get { return string.Empty; }
            set { }
        }

        #endregion

        /// <summary>
        /// The big button sits 5 pixels from the left, vertically centred. The primary buttons
        /// stack down from its top edge, each 2 pixels below the previous one, at x = 5 plus its
        /// indent, e.g. row 0 at 85. Each one's secondary partner sits on the same row 390 pixels
        /// further right, e.g. at 475.
        /// </summary>
        private void rearrangeItems()
        {
            pBigButton.Location = new Point(pOffsetButton, (pSize.Y - pBigButton.Size.Y) / 2);

            int LastHeight = pBigButton.Location.Y;
            for (int i = 0; i < pPrimLayer.Length; i++)
            {
                pPrimLayer[i].Location = new Point(pOffsetButton + pOffsets[i], LastHeight);
                pSndLayer[i].Location = new Point(pOffsetButton + pOffsets[i] + 390, pPrimLayer[i].Location.Y);
                LastHeight = pPrimLayer[i].Bounds.Bottom + 2;
            }
        }

        private void hideLayer()
        {
            foreach (Button snd in pSndLayer)
                snd.Visible = false;
        }
        /// <summary>
        /// Fills the first secondary buttons with the active menu's item texts and shows them,
        /// highlights the selected one, and clears the deferral flag.
        /// </summary>
        private void showLayer()
        {
            for (int i = 0; i < pActiveMenu.SubItems.Count; i++)
            {
                pSndLayer[i].Text = pActiveMenu.SubItems[i].Text;
                pSndLayer[i].Visible = true;
            }
            
            if (pActiveMenu.SelectedIndex >= 0)
                pSndLayer[pActiveMenu.SelectedIndex].ActivateHoverEffect();

            pShowNextLayer = false;
        }

        public override void Update(GameTime gameTime)
        {
            // The deferred layer is shown only after every secondary button reports hidden.
            if (pShowNextLayer)
            {
                bool Showing = false;
                foreach (Button snd in pSndLayer)
                    Showing |= snd.Visible;

                if (!Showing)
                    showLayer();
            }

            // On a refresh request the button texts are rebuilt from the items, so renamed items
            // appear; the secondary column is rebuilt only while a sub menu is active.
            if (pRefreshRequested)
            {
                for (int i = 0; i < pSubItems.Count; i++)
                    pPrimLayer[i].Text = pSubItems[i].Text;

                if (!pActiveMenu.Root)
                    for (int i = 0; i < pActiveMenu.SubItems.Count; i++)
                        pSndLayer[i].Text = pActiveMenu.SubItems[i].Text;
            }

            base.Update(gameTime);
        }

        #region Navigation

        /// <summary>
        /// Does nothing without a selected item; otherwise it acts on the selected item's
        /// activation type, and other types are ignored.
        /// </summary>
        public void PerformAction()
        {
            if (pActiveMenu.SelectedItem == null)
                return;

            switch (pActiveMenu.SelectedItem.ActivationType)
            {
                case ActivationType.LayerForward:
                    {
                        // Entering a sub menu: the current menu records which item was expanded,
                        // then the selected item becomes the active menu with its first item
                        // selected, which throws when that item has no sub items.
                        hideLayer();

                        pActiveMenu.CollapsedIndex = pActiveMenu.SelectedIndex;
                        pActiveMenu = pActiveMenu.SelectedItem;
                        pActiveMenu.SelectedIndex = 0;
                        pActiveMenu.CollapsedIndex = -1;

                        // A sub menu of the root shows at once; a deeper one waits for Update.
                        if (pActiveMenu.PreviousLayer.Root)
                            showLayer();
                        else
                            pShowNextLayer = true;
                    } break;
                case ActivationType.LayerBackward:
                    {
                        LayerBackward();
                    } break;
                case ActivationType.OwnDelegate:
                    {
                        pActiveMenu.SelectedItem.Action();
                    } break;
            }
        }

        public void JumpFirst()
        {
            hideLayer();

            // Assumes a valid selection here; with SelectedIndex at -1 this index throws. The root
            // selects on the primary buttons, a sub menu on the secondary ones.
            (pActiveMenu.Root ? pPrimLayer : pSndLayer)[pActiveMenu.SelectedIndex].DeactivateHoverEffect();
            pActiveMenu.SelectedIndex = -1;
            pActiveMenu.CollapsedIndex = -1;

            pActiveMenu = this;
        }
        /// <summary>
        /// Does nothing at the root. Otherwise the secondary column is hidden and the active menu's
        /// selection and expansion are reset before the previous layer becomes active. Returning to
        /// the root leaves only the primary column showing, while a deeper parent is shown again
        /// through Update.
        /// </summary>
        public void LayerBackward()
        {
            if (pActiveMenu.Root)
                return;

            hideLayer();

            pSndLayer[pActiveMenu.SelectedIndex].DeactivateHoverEffect();
            pActiveMenu.SelectedIndex = -1;
            pActiveMenu.CollapsedIndex = -1;

            pActiveMenu = pActiveMenu.PreviousLayer;

            if (!pActiveMenu.Root)
                pShowNextLayer = true;
        }

        /// <summary>
        /// Moves the selection one item forward without wrapping: with three items at index 2
        /// nothing happens. From -1 the first item is selected without changing any other button's
        /// hover effect.
        /// </summary>
        public void Next()
        {
            if (pActiveMenu.SubItems.Count < 1) return;
            
            Button[] Layer = pActiveMenu.Root ? pPrimLayer : pSndLayer;

            int Index = pActiveMenu.SelectedIndex + 1;
            if (Index < pActiveMenu.SubItems.Count)
            {
                if (pActiveMenu.SelectedIndex >= 0)
                    Layer[pActiveMenu.SelectedIndex].ChangeHoverEffect();

                pActiveMenu.SelectedIndex = Index;
                Layer[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            }
        }

        /// <summary>
        /// Moves the selection one item back without wrapping; at index 0 or -1 nothing happens.
        /// </summary>
        public void Previous()
        {
            if (pActiveMenu.SubItems.Count < 1) return;

            Button[] Layer = pActiveMenu.Root ? pPrimLayer : pSndLayer;

            int Index = pActiveMenu.SelectedIndex - 1;
            if (Index >= 0)
            {
                if (Index < pActiveMenu.SubItems.Count)
                    Layer[pActiveMenu.SelectedIndex].ChangeHoverEffect();

                pActiveMenu.SelectedIndex = Index;
                Layer[pActiveMenu.SelectedIndex].ChangeHoverEffect();
            }
        }

        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Becoming visible resets navigation to the root, shows the big button and one primary
        /// button per root item, and selects and highlights the first item when there is one.
        /// Hiding hides every button in both columns.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (pVisible)
            {
                this.pActiveMenu = this;

                this.pBigButton.Visible = true;

                for (int i = 0; i < pSubItems.Count; i++)
                {
                    pPrimLayer[i].Text = pSubItems[i].Text;
                    pPrimLayer[i].Visible = true;
                }

                if (pActiveMenu.SubItems.Count > 0)
                {
                    pActiveMenu.SelectedIndex = 0;
                    pPrimLayer[pActiveMenu.SelectedIndex].ActivateHoverEffect();
                }
                else
                {
                    pActiveMenu.SelectedIndex = -1;
                }
            }
            else
            {
                pBigButton.Visible = false;

                for (int i = 0; i < pCount; i++)
                {
                    pPrimLayer[i].Visible = false;
                    pSndLayer[i].Visible = false;
                }
            }
        }

        #region IMenu Methods

        /// <summary>
        /// Selecting the root has no effect, and the root is its own root.
        /// </summary>
        public void Select()
        {
        }

        public IMenu<MenuItem> GetRoot()
        {
            return this;
        }

        #endregion
    }
}
