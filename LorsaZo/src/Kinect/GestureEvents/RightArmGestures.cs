using System;
using Microsoft.Xna.Framework;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Kinect.GestureEvents
{
    /// <summary>
    /// Class to detect right arm gestures. Every frame all functions are called to
    /// see which gesture has been made. If a gesture has been found, GestureEvent
    /// is called.
    /// </summary>
    public class RightArmGestures : GestureEvent
    {
        /// <summary>
        /// Constructor. Just calls the base class GestureEvent constructor.
        /// </summary>
        public RightArmGestures()
            : base()
        {
        }

        /// <summary>
        /// Function to detect gestures. It gets the 3D skeleton data <paramref name="RightShoulder"/>,
        /// <paramref name="RightElbow"/> and <paramref name="RightHand"/> to tell if a gesture is made.
        /// </summary>
        /// <param name="RightShoulder">
        /// Position of the RightShoulder joint.
        /// </param>
        /// <param name="RightElbow">
        /// Position of the RightElbow joint.
        /// </param>
        /// <param name="RightHand">
        /// Position of the RightHand joint.
        /// </param>
        public void LookFor(Vector3 RightShoulder, Vector3 RightElbow, Vector3 RightHand)
        {
            // Look for the spreads and the tolerance of all x-values, y-values and z-values
            // to tell what gesture has been made. If one has been found, GestureEvent is called.

            double xSpread = (Math.Max(Math.Max(RightShoulder.X, RightElbow.X), RightHand.X) - Math.Min(Math.Min(RightShoulder.X, RightElbow.X), RightHand.X));
            // The vertical spread of the three joints, computed the same way as the horizontal
            // spread above it.
            double ySpread = (Math.Max(Math.Max(RightShoulder.Y, RightElbow.Y), RightHand.Y) - Math.Min(Math.Min(RightShoulder.Y, RightElbow.Y), RightHand.Y));
            double zSpread = (Math.Max(Math.Max(RightShoulder.Z, RightElbow.Z), RightHand.Z) - Math.Min(Math.Min(RightShoulder.Z, RightElbow.Z), RightHand.Z));
            // The tolerance is the mean of the three spreads and serves for every test
            // below. For example, spreads of 0.1, 0.5 and 0.3 give a tolerance of 0.3.
            double tolerance = (xSpread + ySpread + zSpread) / 3;

            // The tests are checked in order and only the first match fires, so at most one
            // gesture event is raised per call. Reordering them changes which gesture wins when
            // several conditions hold.
            if (xSpread <= tolerance && RightHand.Y < RightShoulder.Y && RightElbow.Y > RightShoulder.Y && ySpread >= tolerance)
            {
                OnGestureEvent(new GestureEventArgs(Gestures.RightHandUp, StateManager.CurrMode));
            }
            else if (ySpread <= tolerance && RightHand.X > RightShoulder.X && zSpread <= tolerance && xSpread >= (tolerance * 2))
            {
                // Requires an X spread of at least twice the average, so the arm must clearly be
                // the longest along X while staying flat in Y and Z.
                OnGestureEvent(new GestureEventArgs(Gestures.RightArmOut, StateManager.CurrMode));
            }
            else if (xSpread <= tolerance && RightHand.Z < RightShoulder.Z && ySpread <= tolerance && zSpread >= (tolerance * 2))
            {
                // Requires a Z spread of at least twice the average, with the hand at a smaller Z
                // than the shoulder.
                OnGestureEvent(new GestureEventArgs(Gestures.RightArmForward, StateManager.CurrMode));
            }
            else if (xSpread <= tolerance && RightHand.Y < RightShoulder.Y && RightElbow.Y < RightShoulder.Y && zSpread <= tolerance)
            {
                // Both hand and elbow must be at a smaller Y than the shoulder, which is the
                // reverse of the elbow test used for RightHandUp.
                OnGestureEvent(new GestureEventArgs(Gestures.RightArmUp, StateManager.CurrMode));
            }
        }
    }
}
