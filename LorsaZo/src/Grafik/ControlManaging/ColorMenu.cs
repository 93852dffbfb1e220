using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LorsaZo.Entwicklung.PolyVox;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging {
    /// <summary>
    /// This class represents a Container with a variable amount of Buttons, which are one colored each.
    /// </summary>
    public class ColorMenu : Control {
        /// <summary>
        /// The amount of Buttons within this Colormenu
        /// </summary>
        private int pElements;
        /// <summary>
        /// Amount of Rows in this Colormenu
        /// </summary>
        private int pRows;
        /// <summary>
        /// Amount of Columns in this Colormenu
        /// </summary>
        private int pColumns;
        /// <summary>
        /// The current cursor Position as Row
        /// </summary>
        private int pRowPos;
        /// <summary>
        /// The current cursor Position as Column
        /// </summary>
        private int pColPos;
        /// <summary>
        /// The buttons
        /// </summary>
        private Button[,] pButtons;
        /// <summary>
        /// The available Colors
        /// </summary>
        private Color[] pColors;

        /// <summary>
        /// The current Gap between two Buttons in Y-direction
        /// </summary>
        private int pRowGap;
        /// <summary>
        /// The current Gap between two Buttons in X-direction
        /// </summary>
        private int pColumnGap;

        /// <summary>
        /// Eight values rising to 240 and falling back symmetrically.
        /// </summary>
        private readonly int[] pOffsets = new int[] {
            80,
            171,
            217,
            240,
            240,
            217,
            171,
            80
        };

        /// <summary>
        /// Initializes a new instance of the Colormenu class with the specified Owner, and an array, which contains the Colors.
        /// </summary>
        /// <param name="Owner">The ContainerManager, which will activare this Colormenu</param>
        /// <param name="Palette">The Colors to choose from</param>
        public ColorMenu(ContainerManager Owner, Color[] Palette, int Rows)
            : base("ColorMenu") {
            if (Owner == null) {
                throw new ArgumentNullException();
            }
            if (Palette == null) {
                throw new ArgumentNullException();
            }
            if (Rows <= 0) {
                throw new ArgumentOutOfRangeException();

            }

            Parent = Owner;
            pElements = Palette.Length;
            pRows = Rows;

            // Columns are the element count divided by rows, rounded up. For example, 64 colours
            // in 8 rows give 8 columns, and 10 colours in 3 rows give 4 columns.
            float columns = (float)pElements / Rows;
            // The integer quotient differs from the float quotient only when there is a remainder,
            // which is when one more column is needed.
            if (pElements / Rows != columns) {
                columns++;
            }
            pColumns = (int)columns;
            pRowPos = 0;
            pColPos = 0;
            pColors = Palette;
            pRowGap = 5;
            pColumnGap = 5;
            int index = 0;

            // When the element count is not a multiple of the row count, the trailing cells of the
            // last row stay null.
            pButtons = new Button[pRows, pColumns];

            this.Location = Point.Zero;

            for (int i = 0; i < pRows; i++) {
                for (int j = 0; j < pColumns; j++) {
                    // This break leaves only the inner loop, but once the counter reaches the
                    // element count every following row also stops immediately.
                    if (index == pElements) {
                        break;
                    }
                    pButtons[i, j] = new Button(string.Format("CM {0},{1}", i, j));
                    pButtons[i, j].Parent = this;
                    pButtons[i, j].Visible = false;
                    pButtons[i, j].Text = string.Empty;
                    pButtons[i, j].Layout = Layout.Stretch;
                    pButtons[i, j].Texture = ContainerRessources.GetButtons(ButtonType.BubbleMenuStatic)[0];
                    pButtons[i, j].HoverTexture = ContainerRessources.GetButtons(ButtonType.BubbleMenuHover)[0];
                    pButtons[i, j].Teint = pColors[index];
                    index++;
                }

            }

            // pParent is expected to be set by the Parent assignment above; the menu takes the
            // owner's size.
            this.Size = pParent.Size;
            this.pAlpha = 0.75f;
            Layout = Layout.Stretch;
        }

        /// <summary>
        /// Changes the position of the cursor logically by one row.
        /// </summary>
        public void Up() {
            int lastPos = pRowPos;
            pRowPos--;

            if (pRowPos < 0) {
                pRowPos = pRows - 1;
            }
            // The cell's number in row order is used as the bound against the element count; the
            // cursor goes up past every empty cell.
            int cell = pRowPos * pColumns + pColPos + 1;

            while (cell > pElements) {
                pRowPos--;
                cell -= pColumns;
            }
            // The hover effect is toggled on the old and the new cell only when the position
            // actually changed.
            if (lastPos != pRowPos) {
                pButtons[lastPos, pColPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        /// <summary>
        /// Changes the position of the cursor logically by one row.
        /// </summary>
        public void Down() {
            int lastPos = pRowPos;
            pRowPos++;
            if (pRowPos >= pRows) {
                pRowPos = 0;
            }
            int cell = pRowPos * pColumns + pColPos + 1;

            if (cell > pElements) {
                pRowPos = 0;
            }
            if (lastPos != pRowPos) {
                pButtons[lastPos, pColPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        /// <summary>
        /// Changes the position of the cursor logically by one column.
        /// </summary>
        public void Left() {
            int lastPos = pColPos;
            pColPos--;
            if (pColPos < 0) {
                pColPos = pColumns - 1;
            }
            int cell = pRowPos * pColumns + pColPos + 1;

            while (cell > pElements) {
                pColPos--;
                cell--;
            }
            if (lastPos != pColPos) {
                pButtons[pRowPos, lastPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        /// <summary>
        /// Changes the position of the cursor logically by one column.
        /// </summary>
        public void Right() {
            int lastPos = pColPos;
            pColPos++;
            if (pColPos >= pColumns) {
                pColPos = 0;
            }
            int cell = pRowPos * pColumns + pColPos + 1;

            if (cell > pElements) {
                pColPos = 0;
            }
            if (lastPos != pColPos) {
                pButtons[pRowPos, lastPos].ChangeHoverEffect();
                pButtons[pRowPos, pColPos].ChangeHoverEffect();
            }
        }

        /// <summary>
        /// Chooses the current options - this is when the user decides, that he has finished his selection.
        /// </summary>
        /// <returns>Returns the new color</returns>
        public Color Choose() {
            // Leaves the colour menu state before returning the colour under the cursor.
            StateManager.ReturnToPrevState();
            return pButtons[pRowPos, pColPos].Teint;
        }

        /// <summary>
        /// This method calculates the Buttonspace to a given scale / and windowsize
        /// </summary>
        private void calculateNewSizes() {
            //Set Buttonsize!
            int x, y, side;
            // For a wide area, the button side comes from the height and the grid is centred
            // horizontally. Otherwise it comes from the width and is centred vertically. Buttons
            // are square.
            if (pSize.X > pSize.Y) {
                y = 0;
                // Example: height 400, 8 rows, gap 5 gives (400 - 35) / 8 = 45 pixels per button.
                side = (pSize.Y - ((pRows - 1) * pRowGap)) / pRows;
                //Center X-offSet
                x = (pSize.X - (pColumns * side) - ((pColumns - 1) * pColumnGap)) / 2;
            } else {
                x = 0;
                side = (pSize.X - ((pColumns - 1) * pColumnGap)) / pColumns;
                //Center Y-offSet
                y = (pSize.Y - (pRows * side) - ((pRows - 1) * pRowGap)) / 2;
            }

            int e = 0;
            for (int i = 0; i < pRows; i++) {
                for (int j = 0; j < pColumns; j++) {
                    if (e == pElements) {
                        break;
                    }
                    pButtons[i, j].Bounds = new Rectangle(x + (j * (side + pColumnGap)), y + i * (side + pRowGap), side, side);
                    e++;
                }
            }
        }

        #region Overrides

        /// <summary>
        /// Paints the Colormenu - If there is available space.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
        }

        /// <summary>
        /// Called when the Size has changed, in order to calculate new Buttonsizes and Positions. Calls an additional method.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e) {
            // New bounds are computed before the base handler raises the event.
            calculateNewSizes();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Called when this colormenu is to be hidden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanging(EventArgs e) {
            // Child buttons are hidden before the menu itself becomes invisible.
            if (pVisible == true) {
                for (int i = 0; i < pButtons.GetLength(0); i++) {
                    for (int j = 0; j < pButtons.GetLength(1); j++) {
                        // Null cells exist only at the end of the last row, so breaking the inner
                        // loop skips the rest of that row.
                        if (pButtons[i, j] == null) {
                            break;
                        }
                        pButtons[i, j].Visible = false;
                    }
                }
            }
            base.OnVisibleChanging(e);
        }

        /// <summary>
        /// Called when this colormenu is to be shown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e) {
            // Buttons are shown after the base change so that pVisible holds the new state.
            base.OnVisibleChanged(e);
            if (pVisible == true) {
                int i = 0;
                for (int j = 0; j < pButtons.GetLength(0); j++) {
                    for (int k = 0; k < pButtons.GetLength(1); k++) {
                        if (i == pElements) {
                            break;
                        }
                        pButtons[j, k].Visible = true;
                        i++;
                    }
                }
                // Re-applies the hover mark to the remembered cursor cell each time the menu is
                // shown.
                pButtons[pRowPos, pColPos].ActivateHoverEffect();
            }
        }
        #endregion


        /// <summary>
        /// Returns all available colors from resource "textures/colorPalette". Which is a 8x8 pixel image.
        /// </summary>
        /// <returns>An array of colors.</returns>
        public static Color[] GetColorsFromPalette() {
            Texture2D ColorPalette = LorsaZo.Entwicklung.Core.ContentManager.loadContent<Texture2D>("textures/colorPalette");
            // One colour per pixel, in row-major order.
            Color[] PaletteColors = new Color[ColorPalette.Width * ColorPalette.Height];
            ColorPalette.GetData(PaletteColors);
            return PaletteColors;
        }

    }
}
