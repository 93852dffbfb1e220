using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// eine Schaltfläche die überschrieben auf einem Interface gezeichnet wird
    /// </summary>
    public class Button : Control
    {
        //Attribute
        private int pButtonIndex;

        private bool pHoverEffectActive;
        private Texture2D pHoverTexture;

        private Texture2D pIcon;
        private float pIconAlpha;
        private Rectangle pIconBounds;

        private TextureAlphaFadeTransition pFadeHover;


        /// <summary>
        /// erstellt einen neuen Knopf für das Hauptmenü
        /// </summary>
        /// <param name="Name"></param>
        public Button(String Name) : this(Name, 4) { }

        /// <summary>
        /// erstellt einen neuen Knopf
        /// </summary>
        /// <param name="Name">der Name des Knopfs</param>
        /// <param name="Type">der Knopftyp</param>
        /// <param name="ButtonIndex">die Art des Knopfes: Rechteckig, Kreisrund</param>
        public Button(String Name, ButtonType Type, int ButtonIndex)
            : base(Name)
        {
            //Attribute auf dem Startzustand setzen
            pButtonIndex = ButtonIndex;
            pHoverEffectActive = false;

            // Hover fade goes from alpha 0 to 1 over 300 ms (3,000,000 ticks). HoverFinished
            // clears the effect once a reverted fade ends.
            pFadeHover = new TextureAlphaFadeTransition(0.0f, 1.0f, new TimeSpan(0, 0, 0, 0, 300).Ticks);
            pFadeHover.TransitionFinished += new EventHandler(HoverFinished);

            // ButtonIndex selects the same slot in the normal texture set and in its counterpart
            // hover set, so both sets must have the same layout.
            Texture = ContainerRessources.GetButtons(Type)[ButtonIndex];
            pHoverTexture = ContainerRessources.GetButtons(ContainerRessources.Pendant(Type))[ButtonIndex];
            Bounds = Texture.Bounds; //Schaltfläche auf die Standardgröße bei Spawn setzen

            pIcon = null;
            pIconAlpha = 1.0f;
            pIconBounds = new Rectangle();
        }

        /// <summary>
        /// erstellt einen neuen Knopf für das Hauptmenü
        /// </summary>
        /// <param name="Name">der Name des Knopfs</param>
        /// <param name="ButtonIndex">die Art des Knopfes: Rechteckig, Kreisrund</param>
        public Button(String Name, int ButtonIndex) : this(Name, ButtonType.MainMenuStatic, ButtonIndex) { }

        /// <summary>
        /// eine Textur, die beim Hovern auf dem Knopf aufgelegt wird
        /// </summary>
        public Texture2D HoverTexture
        {
            get { return pHoverTexture; }
            set { pHoverTexture = value; }
        }

        /// <summary>
        /// das Icon der Schaltfläche
        /// </summary>
        public Texture2D Icon
        {
            get { return pIcon; }
            set { pIcon = value; }
        }

        /// <summary>
        /// Transparenz des Icons
        /// </summary>
        public float IconAlpha
        {
            get { return pIconAlpha; }
            set
            {
                // Valid range is 0 to 1 inclusive, since the value multiplies the draw color.
                if (value < 0 || value > 1)
                    throw new ArgumentOutOfRangeException();
                pIconAlpha = value;
            }
        }

        /// <summary>
        /// die Zeichenbegrenzungen des Icons
        /// </summary>
        public Rectangle IconBounds
        {
            get { return pIconBounds; }
            set { pIconBounds = value; }
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            pFadeHover.Update(gameTime.ElapsedGameTime.Ticks);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // While fading, or while the effect is on, both textures are blended instead of
            // drawing the base look.
            if (pFadeHover.Working || pHoverEffectActive)
            {
                if (pTextureBounds == null || pVisibleScreenBounds == null)
                    return;
                pFadeHover.Draw(e.Sprite, pTexture, pHoverTexture, pTeint * (pBufferedAlpha ?? pAlpha),
                    pVisibleScreenBounds.Value, pTextureBounds, Vector2.Zero);
            }
            else if (!pMouseHovers)
                base.OnPaint(e);

            if (pIcon != null)
            {
                if (pVisibleScreenBounds == null)
                    return;

                // Icon bounds are relative to the button. The icon is skipped when it lies wholly
                // outside the button.
                if (pIconBounds.Left >= pBounds.Width || pIconBounds.Right < 0 ||
                    pIconBounds.Top >= pBounds.Height || pIconBounds.Bottom < 0)
                    return;

                Rectangle IconBounds = new Rectangle(
                    pRelativeScreenBounds.Value.Left + pIconBounds.Left, pRelativeScreenBounds.Value.Top + pIconBounds.Top,
                    pIconBounds.Width, pIconBounds.Height);

                e.Sprite.Draw(pIcon, IconBounds, Color.White * pIconAlpha * (pBufferedAlpha ?? pAlpha));
            }
        }

        public void ChangeHoverEffect()
        {
            // Toggles the effect. A running fade is reversed, an idle or reverted fade is turned
            // on, and anything else is turned off.
            if (pFadeHover.Working)
                pFadeHover.Revert();
            else if (!pFadeHover.Finished && pFadeHover.Idle)
                ActivateHoverEffect();
            else if (pFadeHover.Reverted)
                ActivateHoverEffect();
            else
                DeactivateHoverEffect();
        }

        public void ActivateHoverEffect()
        {
            if (!pVisible)
            {
                DeactivateHoverEffect();
                return;
            }
            if(pFadeHover.Idle)
               pFadeHover.BeginFromFront();
            pHoverEffectActive = true;
        }

        public void DeactivateHoverEffect()
        {
            // For a hidden button the fade is reset and the effect is dropped at once, with no
            // fade-out.
            if (!pVisible)
            {
                pFadeHover.BeginFromFront();
                pFadeHover.Reset();
                pHoverEffectActive = false;
                return;
            }
            if(pFadeHover.Idle)
                pFadeHover.BeginFromBack();
            pHoverEffectActive = true;
        }

        private void HoverFinished(object sender, EventArgs e)
        {
            if (pFadeHover.Reverted)
                pHoverEffectActive = false;
        }

        /// <summary>
        /// wird getriggert, sobald sich der Sichtbarkeitszustand ändert
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!pVisible)
                DeactivateHoverEffect();
            // Hover state always starts off after a visibility change.
            pHoverEffectActive = false;
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// wird getriggert, sobald der Mauszeiger sich über dem Knopf befindet 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (pEnabled)
            {
                // Entering during a fade reverses it, so fast in-and-out movement never jumps in
                // alpha.
                if (pFadeHover.Idle)
                    pFadeHover.BeginFromFront();
                else
                    pFadeHover.Revert();
                base.OnMouseEnter(e);
            }
        }

        /// <summary>
        /// wird getriggert, sobald der Mauszeiger aus dem Knopfbereich gezogen wird
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (pEnabled)
            {
                if (pFadeHover.Idle)
                    pFadeHover.BeginFromBack();
                else
                    pFadeHover.Revert();
                base.OnMouseLeave(e);
            }
        }
    }
}
