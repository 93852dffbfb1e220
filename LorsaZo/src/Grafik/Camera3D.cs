using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LorsaZo.Entwicklung.Grafik
{
    /// <summary>
    /// Camera3D Class, to create a camera in 3D space
    /// </summary>
    public class Camera3D
    {

        /// <summary>
        /// Every change to position or look-at point goes through update(), so the view matrix and
        /// frustum always match these fields.
        /// </summary>
        private Vector3 pPosition;
        private Vector3 pLookAt;

        private Matrix pViewMatrix;
        private Matrix pProjectionMatrix;
        private float pAspectRatio;

        private BoundingFrustum pFrustum;
        //Deklaration der Eigenschaft, die für das Frustum zuständig ist!
        public BoundingFrustum Frustum
        {
            get { return pFrustum; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="viewport">GraphicsDevice.Viewport</param>
        public Camera3D(Viewport viewport)
        {

            // Aspect ratio is taken once from the viewport, so it is not recalculated if the
            // viewport is resized later.
            pAspectRatio = (float)viewport.Width / viewport.Height;
            // A 45 degree field of view with near and far planes at 10 and 10000 means anything
            // closer than 10 units to the camera is clipped away.
            pProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, pAspectRatio, 10, 10000);
            pPosition = Vector3.Zero;
            // Position and LookAt both start at zero, so the view is degenerate until the caller
            // moves one of them.
            pLookAt = Vector3.Zero;
            update();
        }


        /// <summary>
        /// Position of the camera
        /// </summary>
        public Vector3 Position
        {
            get { return pPosition; }
            set { pPosition = value; update(); }
        }


        /// <summary>
        /// Point that the camera looks at.
        /// </summary>
        public Vector3 LookAt
        {
            get { return pLookAt; }
            set { pLookAt = value; update(); }
        }

        /// <summary>
        /// ViewMatrix
        /// </summary>
        public Matrix ViewMatrix
        {
            get { return pViewMatrix; }
        }

        /// <summary>
        /// ProjectionMatrix
        /// </summary>
        public Matrix ProjectionMatrix
        {
            get { return pProjectionMatrix; }
        }

        private void update()
        {
            pViewMatrix = Matrix.CreateLookAt(pPosition, pLookAt, Vector3.Up);
            // The frustum is rebuilt from view times projection on every update, so Frustum always
            // reflects the latest view.
            pFrustum = new BoundingFrustum(Matrix.Multiply(ViewMatrix, pProjectionMatrix));
        }


        /// <summary>
        /// Move the camera orbital (look-at-point is not moved)
        /// </summary>
        /// <param name="_move">Vector of movement</param>
        public void MoveOrbital(Vector3 _move)
        {
            // Only the position moves, which changes the view direction because the look-at point
            // stays fixed.
            pPosition = Vector3.Add(pPosition, _move);
            update();
        }


        /// <summary>
        /// Move the look-at-point (position of camera remains untouched)
        /// </summary>
        /// <param name="_moveTarget">Vector of movement</param>
        public void MoveLookAtTarget(Vector3 _moveTarget)
        {
            pLookAt = Vector3.Add(pLookAt, _moveTarget);
            update();
        }

        /// <summary>
        /// Move both (Camera and look-at-point) with vector _move
        /// </summary>
        /// <param name="_move">Vector of movement</param>
        public void MoveComplete(Vector3 _move)
        {
            // Position and look-at point move by the same vector, so the view direction is kept.
            pPosition = Vector3.Add(pPosition, _move);
            pLookAt = Vector3.Add(pLookAt, _move);
            update();
        }

        /// <summary>
        /// Set look-at-point to define point. Camera remains untouched
        /// </summary>
        /// <param name="_newLookAt">Point to set</param>
        public void SetLookAt(Vector3 _newLookAt)
        {
            pLookAt = _newLookAt;
            update();
        }

        /// <summary>
        /// Set position of Camera to defined point. Look-at-point remains untouched
        /// </summary>
        /// <param name="_newPos">Point to set</param>

        public void SetPos(Vector3 _newPos)
        {
            pPosition = _newPos;
            update();
        }

        /// <summary>
        /// Camera is looking in a certain direction. If automatic movement takes place,
        /// it has to be with the directions from veiw of the cameras position vector.
        /// This function returns Vector3 with x, y and z from perspective of the camera.
        /// </summary>
        /// <param name="vector2apply">vector to apply camera-rotation</param>
        /// <returns></returns> 
        public Vector3 applyToPlane(Vector3 vector2apply)
        {
            //Vector with coordinates from perspective of the camera
            return new Vector3
            {
                X = Vector3.Dot(vector2apply, pViewMatrix.Left),
                Y = Vector3.Dot(vector2apply, pViewMatrix.Up),
                Z = Vector3.Dot(vector2apply, pViewMatrix.Forward)
            };
        }
    }

}
