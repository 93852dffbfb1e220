/*
 * A 3D cursor that keeps its current and previous position and draws a sphere model at the current
 * one. Move and SetTo both save the old position first, so PrevPosition to Position is always the
 * step of the last change.
 */
namespace LorsaZo.Entwicklung.Grafik
{
    using System;
    using LorsaZo.Entwicklung.Core;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;


    public class Cursor3D
    {
        private Vector3 pPosition;

        private Vector3 pPrevPosition;

        private Model pModel;

        public Vector3 Position { get { return pPosition; } }

        public Vector3 PrevPosition { get { return pPrevPosition; } }

        /// <summary>
        /// PrevPosition starts equal to the start position, so a line drawn before any move has
        /// zero length.
        /// </summary>
        public Cursor3D(Vector3 _pos)
        {
            pPosition = _pos;
            pPrevPosition = this.Position;

            pModel = ContentManager.loadContent<Model>("objects/SphereLowPoly");
        }

        public void Draw(GameTime _gameTime, Camera3D _camera)
        {
            // position
            Matrix[] transforms = new Matrix[pModel.Bones.Count];
            // Absolute bone transforms place each mesh relative to the model root before the
            // cursor translation is added.
            pModel.CopyAbsoluteBoneTransformsTo(transforms);

            //draw
            foreach (var mesh in pModel.Meshes)
            {
                foreach (var effect in mesh.Effects)
                {
                    // The cast throws InvalidCastException if the model uses any effect other than
                    // BasicEffect.
                    var basicEffect = (BasicEffect)effect;

                    basicEffect.EnableDefaultLighting();

                    // Bone transform first, then translation, so the model keeps its own shape and
                    // is moved as a whole to pPosition.
                    basicEffect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateTranslation(pPosition);
                    basicEffect.View = _camera.ViewMatrix;
                    basicEffect.Projection = _camera.ProjectionMatrix;
                }
                mesh.Draw();
            }
        }

        public void Move(Vector3 _move)
        {
            pPrevPosition = pPosition;
            pPosition = Vector3.Add(pPosition, _move);
        }

        public void SetTo(Vector3 _pos)
        {
            pPrevPosition = pPosition;
            pPosition = _pos;
        }
    }
}
