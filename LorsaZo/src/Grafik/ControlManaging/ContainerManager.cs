/*
 * Hosts the top-level controls over the whole window client area and drives them. Refresh, Update
 * and Draw go to each control in collection order. A simulated pointer turns relative or absolute
 * moves, presses and clicks into calls on the control found under it. The pointer lives in a 320
 * by 240 input space that pScale maps to window pixels. FindControlAt resolves hits through nested
 * containers, and a press captures later moves and the release for the pressed control. A window
 * resize resizes the menus, rescales the pointer and raises SizeChanged.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    public sealed class ContainerManager : IContainer
    {
        /// <summary>
        /// Kept for Clone, which creates its new textures on this device.
        /// </summary>
        private GraphicsDevice pDevice;
        private GameWindow pWindow;

        private ControlCollection pControls;

        /// <summary>
        /// Location stays at the origin, while size and bounds follow the window client area and
        /// are replaced on each resize.
        /// </summary>
        private readonly Point pLocation;
        private Point pSize;
        private Rectangle pBounds;

        /// <summary>
        /// The control that last received pointer input: the pressed control while pMouseDown is
        /// set, otherwise the control under the pointer after the last move, or null.
        /// </summary>
        private Control pPrevControl;
        private bool pMouseDown;
        /// <summary>
        /// Pointer position in the 320 by 240 input space; pMousePosition is the same point in
        /// window pixels.
        /// </summary>
        private Vector2 pMousePrecise;
        private Point pMousePosition;
        /// <summary>
        /// Window pixels per input unit on each axis, e.g. a 640 by 480 client area gives (2, 2).
        /// </summary>
        private Vector2 pScale;

        private PainectMenu pMainMenu;
        private QuickMenu pQuickMenu;
        private ColorMenu pColorMenu;
        private ProjectMenu pProjectMenu;

        /// <summary>
        /// Each of the three arguments must be non-null, or a NullReferenceException is thrown;
        /// every menu is created hidden.
        /// </summary>
        public ContainerManager(GraphicsDevice Graphics, GameWindow Window, SpriteBatch Sprite)
        {
            if (Graphics == null || Window == null || Sprite == null)
                throw new NullReferenceException();

            pDevice = Graphics;
            pWindow = Window;

            pControls = new ControlCollection(this);
            pLocation = Point.Zero;
            pSize = new Point(pWindow.ClientBounds.Width, pWindow.ClientBounds.Height);
            pBounds = new Rectangle(0, 0, pSize.X, pSize.Y);

            pPrevControl = null;
            pMouseDown = false;
            pMousePrecise = Vector2.Zero;
            pMousePosition = Point.Zero;
            pScale = new Vector2((float)pSize.X / 320, (float)pSize.Y / 240);

            // Keeps size, bounds, menu layout and pScale in step with the window.
            pWindow.ClientSizeChanged += new EventHandler<EventArgs>(OnWindowClientBoundsChanged);

            pMainMenu = new PainectMenu(this);
            pMainMenu.Visible = false;

            pQuickMenu = new QuickMenu(this);
            pQuickMenu.Visible = false;
            // Centres the quick menu, e.g. a 640 pixel wide client area and a 200 pixel wide menu
            // give x = 220.
            pQuickMenu.Location = new Point(
                (pBounds.Width - pQuickMenu.Size.X) / 2, 
                (pBounds.Height - pQuickMenu.Size.Y) / 2);

            // The colour menu gets only the first third of the palette, by integer division, so 25
            // colours give 8.
            Color[] fullPalette = ColorMenu.GetColorsFromPalette();
            Color[] minPalette = new Color[fullPalette.Length / 3];
            for (int i = 0; i < (fullPalette.Length / 3); i++)
                minPalette[i] = fullPalette[i];

            pColorMenu = new ColorMenu(this, minPalette, 8);
            pColorMenu.Visible = false;
            // The colour and project menus cover the whole client area; the main menu takes the
            // owner's size in its own constructor.
            pColorMenu.Size = pSize;

            pProjectMenu = new ProjectMenu(this, 8);
            pProjectMenu.Visible = false;
            pProjectMenu.Size = pSize;
        }

        public PainectMenu MainMenu
        {
            get { return pMainMenu; }
        }
        public QuickMenu QuickMenu
        {
            get { return pQuickMenu; }
        }
        public ColorMenu ColorMenu
        {
            get { return pColorMenu; }
        }
        public ProjectMenu ProjectMenu
        {
            get { return pProjectMenu; }
        }

        #region IContainer Implementation

        public Point Location
        {
            get { return pLocation; }
        }
        public Point Size
        {
            get { return pSize; }
        }
        public Rectangle Bounds
        {
            get { return pBounds; }
        }

        /// <summary>
        /// Both screen bounds are the full client area and are never null.
        /// </summary>
        public Rectangle? RelativeScreenBounds
        {
            get
            {
                return pBounds;
            }
        }

        public Rectangle? VisibleScreenBounds
        {
            get 
            {
                return Bounds; 
            }
        }

        public ControlCollection Controls
        {
            get { return pControls; }
        }

        public void Refresh()
        {
            foreach (Control ctrl in pControls)
                ctrl.Refresh();
        }

        public void Update(GameTime gameTime)
        {
            foreach (Control ctrl in pControls)
                ctrl.Update(gameTime);
        }

        public void Draw(GameTime gameTime, SpriteBatch batch)
        {
            foreach (Control ctrl in pControls)
                ctrl.Draw(gameTime, batch);
        }

        /// <summary>
        /// Descends from the manager. At each level the children are tested from last to first, so
        /// the one drawn last by Draw wins where controls overlap, and the first hit becomes the
        /// level searched next. Children with null visible bounds are skipped, and right and bottom
        /// edges are exclusive. The deepest hit is returned. When nothing is hit the manager itself
        /// remains, which is not a Control, so the result is null.
        /// </summary>
        internal Control FindControlAt(Point Location)
        {
            IContainer curIterand = this;
            bool found;

            do
            {
                found = false;
                for (int i = curIterand.Controls.Count - 1; i >= 0; --i)
                {
                    IContainer curControl = curIterand.Controls[i];

                    if (curControl.VisibleScreenBounds == null)
                        continue;

                    Rectangle visibleScreenBounds = curControl.VisibleScreenBounds.Value;

                    if (Location.X >= visibleScreenBounds.Left && Location.X < visibleScreenBounds.Right
                        && Location.Y >= visibleScreenBounds.Top && Location.Y < visibleScreenBounds.Bottom)
                    {
                        curIterand = curControl;
                        found = true;
                        break;
                    }
                }
            } while (found);

            return curIterand as Control;
        }

        /// <summary>
        /// A null location gives the current pointer position. Otherwise each coordinate is held
        /// between zero and the client size, with values at or past the size set to the size
        /// itself, e.g. x = 700 in a 640 wide area becomes 640.
        /// </summary>
        private Point NormMouseValue(Point? Location)
        {
            if (Location == null)
                return pMousePosition;

            Point normed = Location.Value;

            if (normed.X < 0)
                normed.X = 0;
            else if (normed.X >= pSize.X)
                normed.X = pSize.X;

            if (normed.Y < 0)
                normed.Y = 0;
            else if (normed.Y >= pSize.Y)
                normed.Y = pSize.Y;

            return normed;
        }

        #region Form Simulation

        /// <summary>
        /// The click goes to whatever control is under the pointer now, regardless of any press.
        /// </summary>
        public void PerformMouseClick()
        {
            Control control = FindControlAt(pMousePosition);
            if (control != null)
                control.PerformMouseClick();
        }

        /// <summary>
        /// The pressed control is captured only when one is hit, so a press on empty space leaves
        /// no press state. A second press before the release throws.
        /// </summary>
        public void PerformMouseDown()
        {
            if (pMouseDown)
                throw new InvalidOperationException("Eine Maus muss erst wieder losgelassen werden,damit sie wieder gedrückt werden kann.");

            Control control = FindControlAt(pMousePosition);
            if (control != null)
            {
                pMouseDown = true;
                pPrevControl = control;
                control.PerformMouseDown(pMousePosition);
            }
        }

        public void PerformMouseUp()
        {
            // A release whose press found no control (or had no press) is ignored, like that press.
            if (!pMouseDown)
                return;

            pMouseDown = false;
            // The release goes to the captured control even when the pointer has left it.
            pPrevControl.PerformMouseUp(pMousePosition);
        }

        /// <summary>
        /// The change is subtracted, e.g. precise (100, 100) with change (5, -3) becomes (95, 103),
        /// which at scale 2 is pixel (190, 206).
        /// </summary>
        public void PerformMouseMove(Vector2 DistanceChange)
        {
            pMousePrecise = Vector2.Clamp(Vector2.Add(pMousePrecise, -DistanceChange), Vector2.Zero, new Vector2(320, 240));
            // The position is kept in the 320 by 240 input space, held at its edges, and scaled
            // only for the pixel position, so small moves add up without rounding loss.
            pMousePosition = Core.Convert.Vector2ToPoint(Vector2.Multiply(pMousePrecise, pScale));
            
            // While pressed, every move goes to the captured control without hit testing.
            if (pMouseDown)
            {
                pPrevControl.PerformMouseMove(pMousePosition);
            }
            else
            {
                // Hover tracking: moves within the same control reach it as moves, a new control
                // gets Enter after the old one gets Leave, and empty space sends Leave;
                // pPrevControl then holds the control hit, or null.
                Control control = FindControlAt(pMousePosition);
                if (control != null)
                {
                    if (control.Equals(pPrevControl))
                    {
                        pPrevControl.PerformMouseMove(pMousePosition);
                    }
                    else
                    {
                        if (pPrevControl != null)
                            pPrevControl.PerformMouseLeave();

                        control.PerformMouseEnter();
                    }
                }
                else if (pPrevControl != null)
                {
                    pPrevControl.PerformMouseLeave();
                }
                pPrevControl = control;
            }
        }

        public void PerformMouseMoveTo(Vector2 Location)
        {
            // Unlike relative moves, this target is taken as window pixels and not negated; it is
            // kept in the input space, so later relative moves go on from it.
            pMousePrecise = Vector2.Divide(Location, pScale);
            // The pixel position is the target itself, e.g. (300, 200) at scale 2 gives pixel
            // (300, 200) and input point (150, 100).
            pMousePosition = Core.Convert.Vector2ToPoint(Location);

            // The same capture and hover rules as in PerformMouseMove apply.
            if (pMouseDown)
            {
                pPrevControl.PerformMouseMove(pMousePosition);
            }
            else
            {
                Control control = FindControlAt(pMousePosition);
                if (control != null)
                {
                    if (control.Equals(pPrevControl))
                    {
                        pPrevControl.PerformMouseMove(pMousePosition);
                    }
                    else
                    {
                        if (pPrevControl != null)
                            pPrevControl.PerformMouseLeave();

                        control.PerformMouseEnter();
                    }
                }
                else if (pPrevControl != null)
                {
                    pPrevControl.PerformMouseLeave();
                }
                pPrevControl = control;
            }
        }

        #endregion

        #endregion

        #region Eventhandling

        /// <summary>
        /// Bounds and size are rebuilt from the new client area before OnSizeChanged, which reads
        /// them.
        /// </summary>
        private void OnWindowClientBoundsChanged(Object Sender, EventArgs e)
        {
            pBounds = new Rectangle(0, 0, pWindow.ClientBounds.Width, pWindow.ClientBounds.Height);
            pSize = new Point(pWindow.ClientBounds.Width, pWindow.ClientBounds.Height);

            OnSizeChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Children are refreshed first. Then the menus are resized, the quick menu is recentred
        /// against the new bounds, and pScale is recomputed so the held input point maps into the
        /// new area before subscribers are notified.
        /// </summary>
        private void OnSizeChanged(EventArgs e)
        {
            Refresh();

            pMainMenu.Size = pSize;
            pColorMenu.Size = pSize;
            pProjectMenu.Size = pSize;
            pQuickMenu.Location = new Point(
                (pBounds.Width - pQuickMenu.Size.X) / 2,
                (pBounds.Height - pQuickMenu.Size.Y) / 2);

            pScale = new Vector2((float)pSize.X / 320, (float)pSize.Y / 240);

            if (this.SizeChanged != null)
                this.SizeChanged(this, e);
        }

        public event EventHandler SizeChanged;

        #endregion

        #region toString

        public override string ToString()
        {
            return "ContainerManager";
        }

        #endregion

        /// <summary>
        /// Copies the pixel data as 32-bit values into a new texture of the same size on the
        /// manager's device; null gives null.
        /// </summary>
        public Texture2D Clone(Texture2D Texture)
        {
            if (Texture == null) return null;

            int[] raw = new int[Texture.Width * Texture.Height];
            Texture.GetData<int>(raw);
            Texture2D clone = new Texture2D(pDevice, Texture.Width, Texture.Height);
            clone.SetData<int>(raw);
            return clone;
        }
    }
}
