using Microsoft.Xna.Framework;

namespace LorsaZo.Entwicklung.Core
{
    /// <summary>
    /// Basisklasse für Managebilität im Spiel.<br />
    /// Diese kann zusätzlich über die Property 'Application' auf den zu manipulierenden Spielobjekt zugreifen.
    /// </summary>
    public abstract class BaseManager
    {
        /// <summary>
        /// Set once by the constructor; it may be null if a null game is passed.
        /// </summary>
        protected Application pParent;
        public abstract void Update(GameTime _gameTime);
        public abstract void Draw(GameTime _gameTime);

        public virtual Application Application { get { return pParent; } }

        /// <summary>
        /// Basisklasse für Managebilität im Spiel.<br />
        /// Diese kann zusätzlich über die Property 'Application' auf das zu manipulierenden Spielobjekt zugreifen.
        /// </summary>
        /// <param name="_game">Spielreferenz, oder Elternobjekt (Komposition)</param>
        public BaseManager(Application _game)
        {
            pParent = _game;
        }
    }
}
