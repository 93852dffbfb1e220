using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik.ControlManaging
{
    /// <summary>
    /// speichert Informationen über Zeichenvorgänge
    /// </summary>
    public class PaintEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the SpriteBatch already begun by the caller. Handlers draw into it and must not
        /// call Begin or End themselves.
        /// </summary>
        private SpriteBatch pSprite;
        private GameTime pTime;

        /// <summary>
        /// erstellt eine neue Zeicheninformation
        /// </summary>
        /// <param name="Sprite">der Treiber des Zeichenprozesses</param>
        public PaintEventArgs(SpriteBatch Sprite, GameTime Time)
        {
            pSprite = Sprite;
            pTime = Time;
        }

        /// <summary>
        /// der Treiber des Zeichenprozesses
        /// </summary>
        public SpriteBatch Sprite { get { return pSprite; } }

        /// <summary>
        /// die derzeitige Zeit der Methode
        /// </summary>
        public GameTime GameTime { get { return pTime; } }
    }
}
