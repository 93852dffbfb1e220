/*
 * Cross-fades from one texture to another by an alpha value that moves from a start to an end
 * value over a duration. UpdateValues turns the inherited progress Percent into pMerged using the
 * chosen easing curve. The Draw overloads then paint the original texture and lay the destination
 * texture over it, weighted by pMerged.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LorsaZo.Entwicklung.Grafik
{
    public class TextureAlphaFadeTransition : TransitionEffect<float>
    {
        private float pMerged;

        public TextureAlphaFadeTransition(float StartAlpha, float EndAlpha, long Duration) : base(StartAlpha, EndAlpha, Duration) 
        {
            // Both alphas must lie in 0..1 because pMerged directly scales a colour; a value such
            // as 1.2 throws ArgumentOutOfRangeException.
            if (StartAlpha < 0 || StartAlpha > 1  || EndAlpha < 0 || EndAlpha > 1) 
            {
                throw new ArgumentOutOfRangeException();
            }
            pMerged = StartAlpha;
        }

        public override float Merged { get {return pMerged;} }

        protected override void ResetMerged(float Orig)
        {
            pMerged = Orig;
        }

        protected override void UpdateValues(TransitionInterpolation InPol)
        {
            // Example for pOrig 0, pDest 1 and Percent 0.5: Linear gives 0.5, Quadratic 0.25 (slow
            // start), SmoothStep 0.5 with eased ends, SquareRoot about 0.71 (fast start). Any
            // other interpolation value leaves pMerged unchanged.
            switch (InPol)
            {
                case TransitionInterpolation.Linear:
                    pMerged = MathHelper.Lerp(pOrig, pDest, Percent);
                    break;
                case TransitionInterpolation.Quadratic:
                    pMerged = MathHelper.Lerp(pOrig, pDest, Percent * Percent);
                    break;
                case TransitionInterpolation.Cubic:
                    pMerged = MathHelper.SmoothStep(pOrig, pDest, Percent);
                    break;
                case TransitionInterpolation.SquareRoot:
                    pMerged = MathHelper.Lerp(pOrig, pDest, (float)Math.Sqrt(Percent));
                    break;
            }
        }

        public void Draw(SpriteBatch Sprite, Texture2D OriginalTexture, Texture2D DestinationTexture, Color color, Vector2 Pos, Rectangle? Src, Vector2 Origin, Vector2 Scale)
        {
            // At exactly 0 or 1 only one texture is drawn; in between, the original is drawn fully
            // and the destination on top with the colour scaled by pMerged, alpha included.
            if (pMerged.Equals(0))
            {
                Sprite.Draw(OriginalTexture, Pos, Src, color, 0, Origin, Scale, SpriteEffects.None, 0);
            }
            else if (pMerged.Equals(1))
            {
                Sprite.Draw(DestinationTexture, Pos, Src, color, 0, Origin, Scale, SpriteEffects.None, 0);
            }
            else
            {
                Sprite.Draw(OriginalTexture, Pos, Src, color, 0, Origin, Scale, SpriteEffects.None, 0);
                Sprite.Draw(DestinationTexture, Pos, Src, color * pMerged, 0, Origin, Scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Same three cases as the other overload, but fitted into a destination rectangle instead
        /// of positioned and scaled.
        /// </summary>
        public void Draw(SpriteBatch Sprite, Texture2D OriginalTexture, Texture2D DestinationTexture, Color color, Rectangle Dest, Rectangle? Src, Vector2 Origin)
        {
            if (pMerged.Equals(0))
            {
                Sprite.Draw(OriginalTexture, Dest, Src, color, 0, Origin, SpriteEffects.None, 0);
            }
            else if (pMerged.Equals(1))
            {
                Sprite.Draw(DestinationTexture, Dest, Src, color, 0, Origin, SpriteEffects.None, 0);
            }
            else
            {
                Sprite.Draw(OriginalTexture, Dest, Src, color, 0, Origin, SpriteEffects.None, 0);
                Sprite.Draw(DestinationTexture, Dest, Src, color * pMerged, 0, Origin, SpriteEffects.None, 0);
            }
        }
    }

    
}
