/*
 * Implements a tree of UI elements for an XNA Framework game. Each Control has bounds relative to
 * its parent, an optional texture and text, and a ControlCollection of children. Changes to
 * location, size, visibility, enabled state or parent call Refresh, which only flags the control
 * and its descendants. The next Update then recomputes screen rectangles from the top down, so a
 * parent's rectangles are current before its enabled children read them. From these rectangles the
 * clipped visible area and the texture source rectangle are derived, and Draw renders them through
 * OnPaint. Mouse input arrives through the internal Perform methods, and in menu modes a
 * visibility change runs a 300 ms alpha fade.
 */
using LorsaZo.Entwicklung.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// Implements IContainer itself, so a control can be a parent: children read its
    /// RelativeScreenBounds and VisibleScreenBounds and are held in its Controls collection.
    /// </summary>
    public class Control : IContainer
    {
        #region properties

        protected bool pEnabled, pVisible;
        protected string pName;
        protected Layout pLayout;
        protected Point pLocation, pSize;
        protected Rectangle pBounds;
        /// <summary>
        /// These rectangles stay null until the control has a parent with screen bounds.
        /// pRelativeScreenBounds is the whole control in screen coordinates, pVisibleScreenBounds
        /// is the part inside the parent's visible area, and pTextureBounds is the texture source
        /// rectangle that matches that part.
        /// </summary>
        protected Rectangle? pRelativeScreenBounds, pVisibleScreenBounds, pTextureBounds;
        protected float pAlpha;
        protected float? pBufferedAlpha;

        protected Texture2D pTexture;
        protected Color pTeint;

        protected String pText;
        protected SpriteFont pFont;
        protected Color pFontColor;

        /// <summary>
        /// Fades from 0 to the alpha the control had when Initialize ran. A forward run shows the
        /// control; a reverted run hides it, and pVisible flips when that run ends.
        /// </summary>
        private TextureAlphaFadeTransition pFadeVisible;

        /// <summary>
        /// pRefreshRequested defers the recomputation of screen bounds to the next Update, so
        /// several changes in one frame lead to one recalculation.
        /// </summary>
        protected bool pMouseHovers, pRefreshRequested;

        protected IContainer pParent;
        protected ControlCollection pControls;

        private readonly Point startSize = new Point(150, 30);

        #endregion properties

        #region constructors

        /// <summary>
        /// A null name throws NullReferenceException and an empty one throws ArgumentException.
        /// Initialize is virtual and runs here, before any derived constructor body; the name is
        /// assigned after it.
        /// </summary>
        public Control(String Name)
        {
            if (Name == null)
            {
                throw new NullReferenceException();
            }
            if (Name.Equals(string.Empty))
            {
                throw new ArgumentException();
            }
            this.Initialize();
            this.pName = Name;
        }

        /// <summary>
        /// The chained constructor has already checked the name and run Initialize. Running
        /// Initialize again resets the fields it sets; pName is not one of them and keeps the
        /// given name.
        /// </summary>
        public Control(String Name, Texture2D Texture)
            : this(Name)
        {
            if (Name == null)
            {
                throw new NullReferenceException();
            }
            if (Name.Equals(string.Empty))
            {
                throw new ArgumentException();
            }
            this.Initialize();
            // With a texture, the control switches to AutoSize and takes the texture's size at
            // location 0,0. Without one it keeps the 150 by 30 default.
            if (Texture != null)
            {
                this.pTexture = Texture;
                pLayout = Layout.AutoSize;
                Bounds = new Rectangle(0, 0, Texture.Width, Texture.Height);
            }
        }

        #endregion constructors

        #region getter setter

        /// <summary>
        /// The setter never stores the value. It calls OnEnabledChanging only when the value
        /// differs, and that method flips the flag, so an override that skips the base call leaves
        /// Enabled unchanged.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.pEnabled;
            }
            set
            {
                if (pEnabled != value) { this.OnEnabledChanging(EventArgs.Empty); }
            }
        }

        public bool Visible
        {
            get
            {
                return this.pVisible;
            }
            set
            {
                // Like Enabled, the toggle happens in OnVisibleChanging. In menu modes a hide is
                // deferred until the fade ends, so Visible can still read true for up to 300 ms
                // after it is set to false. The value is compared with the state a running hide
                // fade leads to, so hiding again keeps that fade and showing reverses it.
                if ((pVisible && !(pFadeVisible.Working && pFadeVisible.Reverted)) != value) { this.OnVisibleChanging(EventArgs.Empty); }
            }
        }

        public String Name
        {
            get
            {
                return this.pName;
            }
            set
            {
                this.pName = value;
            }
        }

        public String Text
        {
            get
            {
                return this.pText;
            }
            set
            {
                this.pText = value;
            }
        }

        public SpriteFont Font
        {
            get
            {
                return this.pFont;
            }
            set
            {
                this.pFont = value;
            }
        }

        public Point Location
        {
            get
            {
                return this.pLocation;
            }
            set
            {
                // pLocation and pBounds.Location are kept equal. An equal value is ignored, so it
                // requests no refresh and raises no event.
                if (!pLocation.Equals(value))
                {
                    this.pLocation = value;
                    this.pBounds.Location = value;
                    this.OnLocationChanged(EventArgs.Empty);
                }
            }
        }

        public Point Size
        {
            get
            {
                return this.pSize;
            }
            set
            {
                // pSize mirrors the width and height of pBounds; as with Location, only a real
                // change raises SizeChanged.
                if (!pSize.Equals(value))
                {
                    this.pSize = value;
                    this.pBounds.Width = value.X;
                    this.pBounds.Height = value.Y;
                    this.OnSizeChanged(EventArgs.Empty);
                }
            }
        }

        public Rectangle Bounds
        {
            get
            {
                return pBounds;
            }
            set
            {
                // pBounds is assigned first, and then the Location and Size setters compare
                // against pLocation and pSize. Only the parts that really changed raise an event:
                // a new width alone raises only SizeChanged.
                pBounds = value;
                this.Location = value.Location;
                this.Size = new Point(value.Width, value.Height);
            }
        }

        public Rectangle? RelativeScreenBounds
        {
            get { return pRelativeScreenBounds; }
        }

        public Rectangle? VisibleScreenBounds
        {
            get { return pVisibleScreenBounds; }
        }

        public bool MouseHovers
        {
            get { return pMouseHovers; }
        }

        public float Alpha
        {
            get
            {
                return pAlpha;
            }
            set
            {
                // Values outside 0 to 1 throw. While a visibility fade runs, OnPaint and Draw use
                // the fade's current value instead of this one.
                if (value < 0 || value > 1) { throw new ArgumentOutOfRangeException(); }
                if (!pAlpha.Equals(value))
                {
                    pAlpha = value;
                    OnAlphaChanged(EventArgs.Empty);
                }
            }
        }

        public Texture2D Texture
        {
            get
            {
                return this.pTexture;
            }
            set
            {
                this.pTexture = value;
                // Recomputes the source rectangle at once. If the control has a visible area and
                // uses AutoSize, this also resizes it to the texture. Setting null clears the
                // source rectangle, so no texture is drawn.
                UpdateTextureBounds();
            }
        }

        public Color Teint
        {
            get
            {
                return this.pTeint;
            }
            set
            {
                this.pTeint = value;
            }
        }

        public Layout Layout
        {
            get
            {
                return this.pLayout;
            }
            set
            {
                if (value != pLayout)
                {
                    this.pLayout = value;
                    UpdateTextureBounds();
                }
            }
        }

        public IContainer Parent
        {
            get
            {
                return this.pParent;
            }
            set
            {
                // pParent is not assigned here. The control is added to the new container's
                // collection, or with null removed from the current parent's collection; pParent
                // itself changes only through setParent.
                if (value != this.pParent)
                {
                    if (value == null)
                    {
                        this.pParent.Controls.Remove(this);
                    }
                    else
                    {
                        value.Controls.Add(this);
                    }
                }
            }
        }

        public ControlCollection Controls
        {
            get
            {
                return this.pControls;
            }
        }

        /// <summary>
        /// Changes the parent reference and requests a refresh, because the screen bounds depend on
        /// the parent's rectangles.
        /// </summary>
        internal void setParent(IContainer Parent)
        {
            if (this.pParent != Parent)
            {
                this.pParent = Parent;
                OnParentChanged(EventArgs.Empty);
            }
        }

        #endregion getter setter

        #region methods

        /// <summary>
        /// Resets the state to defaults, including a new empty child collection and a new fade.
        /// Calling it a second time therefore drops existing children and replaces the fade and its
        /// subscription.
        /// </summary>
        protected virtual void Initialize()
        {
            this.pRefreshRequested = true;
            this.pEnabled = true;
            this.pVisible = true;
            this.pLocation = Point.Zero;
            this.pSize = startSize;
            pBounds = new Rectangle(0, 0, startSize.X, startSize.Y);
            this.pMouseHovers = false;
            this.pRelativeScreenBounds = null;
            pVisibleScreenBounds = null;
            pAlpha = 1;
            pTeint = Color.White;
            pTexture = null;
            pText = String.Empty;
            pFont = ContainerRessources.GetFont("MV Boli");
            this.pFontColor = Color.WhiteSmoke;
            this.pParent = null;
            this.pLayout = Layout.AutoSize;
            this.pControls = new ControlCollection(this);
            // The duration is given in ticks of 100 ns (300 ms is 3,000,000 ticks), the same unit
            // Update passes from ElapsedGameTime.
            pFadeVisible = new TextureAlphaFadeTransition(0f, pAlpha,
                                                          new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 300).Ticks);
            pFadeVisible.TransitionFinished += FadeVisibleFinished;
            pFadeVisible.Interpolation = TransitionInterpolation.Cubic;
        }

        /// <summary>
        /// Only sets flags on this control and, recursively, on every descendant; the work happens
        /// in Update.
        /// </summary>
        public void Refresh()
        {
            pRefreshRequested = true;
            foreach (Control c in this.pControls)
            {
                c.Refresh();
            }
        }

        /// <summary>
        /// Stacks the children vertically at Start.X, each GapSize below the previous one's bottom.
        /// With Start (10,20), a gap of 5 and heights of 30, the children land at y 20, 55 and 90.
        /// </summary>
        public virtual void OrderControls(Point Start, int GapSize)
        {
            if (this.pControls.Count > 0)
            {
                this.pControls[0].Location = Start;
                for (int i = 1; i < this.pControls.Count; i++)
                {
                    this.pControls[i].Location = new Point(Start.X, pControls[i - 1].Bounds.Bottom + GapSize);
                }
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            // Screen bounds are computed here before the children are updated. Because Refresh
            // also flagged the descendants, each child then reads its parent's fresh rectangles.
            if (pRefreshRequested)
            {
                UpdateScreenBounds();
                pRefreshRequested = false;
            }

            // A control with no visible area does not advance its fade; a running fade is ended at
            // once instead.
            if (pVisibleScreenBounds != null) { pFadeVisible.Update(gameTime.ElapsedGameTime.Ticks); }
            else if (pFadeVisible.Working) { pFadeVisible.Finish(); }
            if (pFadeVisible.Working) { pBufferedAlpha = pFadeVisible.Merged; }
            else { pBufferedAlpha = null; }

            // Disabled children are not updated, so their bounds can be stale. Enabling a control
            // calls Refresh in OnEnabledChanged, so they are recomputed on the next Update.
            foreach (Control c in this.pControls)
            {
                if (c.Enabled) { c.Update(gameTime); }
            }
        }

        public virtual void Draw(GameTime gameTime, SpriteBatch Sprite)
        {
            // Drawing order is the texture and Paint handlers, then the children, then the text,
            // so the text appears on top of the children.
            if (this.pVisible)
            {
                this.OnPaint(new PaintEventArgs(Sprite, gameTime));
                foreach (Control c in this.pControls)
                {
                    c.Draw(gameTime, Sprite);
                }

                if (pText != null && !pText.Equals(string.Empty))
                {

                    float Alpha = pFadeVisible.Working ? pFadeVisible.Merged : pAlpha;
                    Vector2 TextSize = pFont.MeasureString(pText);

                    // Text is drawn only if it fits in the control, centered on it. For a 150 by
                    // 30 control at screen (100,200), the position is (175,215); a 60 by 20 text
                    // uses origin (30,10) and spans x 145 to 205.
                    if (TextSize.X <= pSize.X && TextSize.Y <= pSize.Y)
                    {
                        if (pRelativeScreenBounds.HasValue)
                        {
                            Rectangle screen = pRelativeScreenBounds.Value;
                            Vector2 Position = new Vector2(screen.Left + pBounds.Width / 2, pRelativeScreenBounds.Value.Top + pBounds.Height / 2);
                            Sprite.DrawString(pFont, pText, Position, Color.WhiteSmoke * Alpha, 0, TextSize / 2, 1, SpriteEffects.None, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes both screen rectangles from the parent's, then the texture source rectangle.
        /// </summary>
        protected void UpdateScreenBounds()
        {
            pRelativeScreenBounds = null;
            pVisibleScreenBounds = null;
            // Without a parent that has screen bounds, both rectangles stay null and the method
            // returns before the texture bounds are recomputed.
            if (pParent == null || !pParent.RelativeScreenBounds.HasValue) { return; }

            Rectangle local = pBounds;
            Rectangle parent = pParent.RelativeScreenBounds.Value;
            // Adds the local offset to the parent's screen position: a child at (10,5) in a parent
            // at (100,200) lands at (110,205) with its own size.
            Rectangle relative = new Rectangle(parent.Left + local.Left, parent.Top + local.Top, local.Width, local.Height);
            pRelativeScreenBounds = relative;
            // A hidden control, or one whose parent has no visible area, gets relative bounds but
            // no visible bounds. Its children then get none either, so hiding a parent hides its
            // subtree.
            if (pParent.VisibleScreenBounds != null && pVisible)
            {
                Rectangle parentVisible = (Rectangle)pParent.VisibleScreenBounds;
                // A child entirely outside the parent's visible area keeps its relative bounds but
                // gets no visible bounds, so its fade does not advance; UpdateTextureBounds then
                // clears the texture bounds, so nothing is drawn.
                if (
                    relative.Left > parentVisible.Right ||
                    relative.Right <= parentVisible.Left ||
                    relative.Top > parentVisible.Bottom ||
                    relative.Bottom <= parentVisible.Top
                    ) //not visible at all
                {
                    UpdateTextureBounds();
                    return;
                }
                Rectangle rel = new Rectangle();
                rel.X = Math.Max(relative.Left, parentVisible.Left);
                rel.Y = Math.Max(relative.Top, parentVisible.Top);

                // This clips the width to the parent's visible area. With parent visible
                // (0,0,100,100) and relative (80,90,50,30), the right edge 130 passes 100, so the
                // width is 100-80=20. The height is clipped the same way to 10, giving
                // (80,90,20,10).
                if (relative.Left < parentVisible.Left)
                {
                    if (relative.Right >= parentVisible.Right)
                    {
                        rel.Width = parentVisible.Width;
                    }
                    else
                    {
                        rel.Width = relative.Right - parentVisible.Left;
                    }
                }
                else if (relative.Right >= parentVisible.Right)
                {
                    rel.Width = parentVisible.Right - relative.Left;
                }
                else
                {
                    rel.Width = relative.Width;
                }

                if (relative.Top < parentVisible.Top)
                {
                    if (relative.Bottom >= parentVisible.Bottom)
                    {
                        rel.Height = parentVisible.Height;
                    }
                    else
                    {
                        rel.Height = relative.Bottom - parentVisible.Top;
                    }
                }
                else if (relative.Bottom >= parentVisible.Bottom)
                {
                    rel.Height = parentVisible.Bottom - relative.Top;
                }
                else
                {
                    rel.Height = relative.Height;
                }
                pVisibleScreenBounds = rel;
            }
            UpdateTextureBounds();
        }

        /// <summary>
        /// Maps the visible part of the control to a rectangle inside the texture. OnPaint draws
        /// that source rectangle into pVisibleScreenBounds.
        /// </summary>
        protected void UpdateTextureBounds()
        {
            pTextureBounds = null;
            if (pTexture != null && pVisibleScreenBounds != null)
            {

                // The cast cannot fail here, because UpdateScreenBounds sets the relative bounds
                // before it ever sets the visible bounds.
                Rectangle Screen = (Rectangle)pRelativeScreenBounds;
                Rectangle Visible = (Rectangle)pVisibleScreenBounds;
                Rectangle Full = pTexture.Bounds;
                Rectangle Source = new Rectangle();

                switch (pLayout)
                {
                    // The texture is used one to one from the control's top-left corner, and the
                    // source offset is how far the visible part is cut off. With relative
                    // (-20,0,50,30) clipped to (0,0,30,30), Source.X is 20; with a texture 64
                    // wide, the width is min(30, 44)=30. An offset past the texture's edge leaves
                    // no source rectangle and draws nothing.
                    case Layout.None:
                        Source.X = Visible.Left - Screen.Left;
                        Source.Width = Visible.Width;
                        if (Source.Left >= Full.Width)
                        {
                            return;
                        }
                        Source.Width = Math.Min(Source.Width, Full.Width - Source.X);

                        Source.Y = Visible.Top - Screen.Top;
                        Source.Height = Visible.Height;
                        if (Source.Top >= Full.Height)
                        {
                            return;
                        }
                        Source.Height = Math.Min(Source.Height, Full.Height - Source.Y);
                        break;

                    // The visible fraction of the control selects the same fraction of the
                    // texture. A control 200 wide with 50 clipped on the left gives Left 0.25 and
                    // Right 1; with a texture 400 wide, the result is X 100 and Width 300.
                    case Layout.Stretch:
                        float Left = (float)(Visible.Left - Screen.Left) / Screen.Width;
                        float Right = 1 - ((float)(Screen.Right - Visible.Right) / Screen.Width);
                        float Top = (float)(Visible.Top - Screen.Top) / Screen.Height;
                        float Bottom = 1 - ((float)(Screen.Bottom - Visible.Bottom) / Screen.Height);

                        Source.X = (int)(Left * Full.Width);
                        Source.Y = (int)(Top * Full.Height);
                        Source.Width = (int)((Right - Left) * Full.Width);
                        Source.Height = (int)((Bottom - Top) * Full.Height);
                        break;

                    case Layout.AutoSize:
                        // Setting Size raises SizeChanged only when the size differs, so the
                        // refresh it requests does not loop once the size equals the texture's.
                        Size = new Point(Full.Width, Full.Height);
                        goto case Layout.None;
                }

                pTextureBounds = Source;
            }
        }

        internal void PerformMouseClick()
        {
            // Clicks are dropped while disabled, but enter and leave still update MouseHovers.
            if (pEnabled)
            {
                OnMouseClick(EventArgs.Empty);
            }
        }

        internal void PerformMouseEnter()
        {
            OnMouseEnter(EventArgs.Empty);
        }

        internal void PerformMouseLeave()
        {
            OnMouseLeave(EventArgs.Empty);
        }

        internal void PerformMouseDown(Point Location)
        {
            // Converts a screen point to control coordinates by subtracting the control's screen
            // top-left: a mouse at (130,215) on a control at (100,200) becomes (30,15). Without
            // screen bounds the event is dropped.
            if (pRelativeScreenBounds.HasValue)
            {
                OnMouseDown(new MouseEventArgs(new Point(Location.X - pRelativeScreenBounds.Value.Left, Location.Y - pRelativeScreenBounds.Value.Top)));
            }
        }

        internal void PerformMouseUp(Point Location)
        {
            if (pRelativeScreenBounds.HasValue)
            {
                OnMouseUp(new MouseEventArgs(new Point(Location.X - pRelativeScreenBounds.Value.Left, Location.Y - pRelativeScreenBounds.Value.Top)));
            }
        }

        internal void PerformMouseMove(Point Location)
        {
            if (pRelativeScreenBounds.HasValue)
            {
                OnMouseMove(new MouseEventArgs(new Point(Location.X - pRelativeScreenBounds.Value.Left, Location.Y - pRelativeScreenBounds.Value.Top)));
            }
        }

        #endregion methods

        #region events

        public event EventHandler EnabledChanging;

        public event EventHandler EnabledChanged;

        public event EventHandler VisibleChanging;

        public event EventHandler VisibleChanged;

        public event EventHandler ParentChanged;

        public event EventHandler LocationChanged;

        public event EventHandler SizeChanged;

        public event EventHandler MouseClick;

        public event EventHandler MouseEnter;

        public event EventHandler MouseLeave;

        public event EventHandler<MouseEventArgs> MouseDown;

        public event EventHandler<MouseEventArgs> MouseUp;

        public event EventHandler<MouseEventArgs> MouseMove;

        public event EventHandler<PaintEventArgs> Paint;

        protected virtual void OnPaint(PaintEventArgs e)
        {
            // The texture is drawn only when a source rectangle exists, tinted by Teint and
            // multiplied by the fade or control alpha. Paint handlers run afterwards, on top of
            // the texture but under the children and text.
            if (pTextureBounds != null)
            {
                float Alpha = pFadeVisible.Working ? pFadeVisible.Merged : pAlpha;
                e.Sprite.Draw(pTexture, pVisibleScreenBounds.Value, pTextureBounds, pTeint * Alpha);
            }

            if (Paint != null) Paint(this, e);
        }

        protected virtual void OnEnabledChanging(EventArgs e)
        {
            // EnabledChanging is raised before the flip, so its handlers still see the old value.
            if (EnabledChanging != null) EnabledChanging(this, e);
            this.pEnabled = !this.pEnabled;
            this.OnEnabledChanged(EventArgs.Empty);
        }

        protected virtual void OnEnabledChanged(EventArgs e)
        {
            // A refresh is requested only on enabling, so a disabled control's skipped Update does
            // not lose the pending recalculation.
            if (pEnabled) { Refresh(); }
            if (EnabledChanged != null) EnabledChanged(this, e);
        }

        #region OnVisibleChanging

        private void FadeVisibleFinished(object sender, EventArgs e)
        {
            // Only a finished hide fade, which is the reverted direction, flips pVisible; a
            // finished show fade leaves it as it is.
            if (pFadeVisible.Reverted) { onVisibleChanging(EventArgs.Empty); }
        }

        /// <summary>
        /// Performs the actual toggle. VisibleChanging is raised before it and VisibleChanged after
        /// it.
        /// </summary>
        protected void onVisibleChanging(EventArgs e)
        {
            if (VisibleChanging != null) VisibleChanging(this, e);
            pVisible = !pVisible;
            OnVisibleChanged(EventArgs.Empty);
        }

        protected virtual void OnVisibleChanging(EventArgs e)
        {
            // In main and quick menu modes, hiding is deferred until the fade ends, while showing
            // flips pVisible at once so the control is drawn as it fades in. In all other modes
            // the flag flips immediately.
            switch (StateManager.CurrMode)
            {
                case eModus.mainmenu:
                case eModus.quickmenu:
                    // Toggling during a fade reverses it. Reversing a show fade makes it end as a
                    // hide, which flips pVisible back to false; reversing a hide fade lets it end
                    // forward, so the control stays visible.
                    if (pFadeVisible.Working) { pFadeVisible.Revert(); }
                    else if (pVisible) { pFadeVisible.BeginFromBack(); }
                    else
                    {
                        pFadeVisible.BeginFromFront();
                        onVisibleChanging(e);
                    }
                    break;

                default:
                    onVisibleChanging(e);
                    break;
            }
        }

        #endregion OnVisibleChanging

        protected virtual void OnVisibleChanged(EventArgs e)
        {
            // The visible bounds depend on pVisible, so they must be recomputed after each flip.
            Refresh();
            if (VisibleChanged != null) VisibleChanged(this, e);
        }

        protected virtual void OnParentChanged(EventArgs e)
        {
            Refresh();
            if (ParentChanged != null) ParentChanged(this, e);
        }

        protected virtual void OnLocationChanged(EventArgs e)
        {
            // A new location moves the screen rectangles of this control and, through Refresh, of
            // all its descendants.
            Refresh();
            if (LocationChanged != null) LocationChanged(this, e);
        }

        protected virtual void OnSizeChanged(EventArgs e)
        {
            Refresh();
            // For an AutoSize control with a texture, the bounds take the texture's size at the
            // control's location.
            if (pLayout == Layout.AutoSize && pTexture != null) { pBounds = new Rectangle(pLocation, new Point(pTexture.Width, pTexture.Height)); }
            if (SizeChanged != null) SizeChanged(this, e);
        }

        protected virtual void OnMouseClick(EventArgs e)
        {
            if (MouseClick != null) MouseClick(this, e);
        }

        protected virtual void OnMouseEnter(EventArgs e)
        {
            // MouseHovers is set before the handlers run, so they read the new state.
            pMouseHovers = true;
            if (MouseEnter != null) MouseEnter(this, e);
        }

        protected virtual void OnMouseLeave(EventArgs e)
        {
            pMouseHovers = false;
            if (MouseLeave != null) MouseLeave(this, e);
        }

        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null) MouseDown(this, e);
        }

        protected virtual void OnMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null) MouseUp(this, e);
        }

        protected virtual void OnMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null) MouseMove(this, e);
        }

        /// <summary>
        /// An empty hook for subclasses; changing Alpha does not alter the fade's end value.
        /// </summary>
        protected virtual void OnAlphaChanged(EventArgs e)
        {
        }

        public override bool Equals(Object obj)
        {
            Control c = obj as Control;

            return Equals(c);
        }

        /// <summary>
        /// Controls are equal by name alone, so two different controls with the same name compare
        /// equal. A non-Control object becomes null through the cast and compares unequal.
        /// </summary>
        public bool Equals(Control obj)
        {
            if (obj == null)
                return false;

            return this.pName.Equals(obj.Name);
        }

        public override int GetHashCode()
        {
            // The hash code follows the name, so renaming a control changes its hash code.
            return this.pName.GetHashCode();
        }

        public override String ToString()
        {
            return this.pName + " as Control";
        }

        #endregion events

    }
}
