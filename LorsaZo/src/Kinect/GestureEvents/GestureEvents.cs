/*
 * Classifies the hand's position against a stored reference point into one of eight swipe
 * directions and raises a gesture event for it. GestureEventArgs carries the gesture together with
 * the mode that was active when it was detected. The reference point is
 * StateManager.ReferencePoint, which the input handling sets to the right hand's position when a
 * menu is opened.
 */
using System;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Kinect.GestureEvents
{
    public class GestureEventArgs : EventArgs
    {
        private Gestures gesture;
        private eModus mode;

        public GestureEventArgs(Gestures _gest, eModus _mode)
        {
            this.gesture = _gest;
            this.mode = _mode;
        }

        public Gestures Gesture { get { return this.gesture; } set { this.gesture = value; } }
        public eModus Mode { get { return this.mode; } set { this.mode = value; } }
    }

    public class HandGestures : GestureEvent
    {
        private float pMinDistance;

        public HandGestures()
        {

        }

        public void LookFor(Microsoft.Xna.Framework.Vector3 _Hand, Microsoft.Xna.Framework.Vector3 _Elbow, float Factor)
        {
            Microsoft.Xna.Framework.Vector3 startReference = StateManager.ReferencePoint;

            // The dead zone scales with the forearm length: hand (0.5,0,0), elbow (0.2,0,0) and
            // Factor 0.5 give 0.3 * 0.5 = 0.15.
            pMinDistance = (_Hand - _Elbow).Length() * Factor;

            

            // Continuing the example with a reference at (0.2,0,0): hand X 0.5 is beyond 0.35 and
            // Y 0 lies within ±0.15, so SwipeRight is raised. An event is raised on every call
            // while the hand stays outside, not only once.
            if (_Hand.X < startReference.X - pMinDistance)
            {
                if (_Hand.Y < startReference.Y - pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeUpperLeft, StateManager.CurrMode));
                }
                else if (_Hand.Y > startReference.Y + pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeLowerLeft, StateManager.CurrMode));
                }
                else
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeLeft, StateManager.CurrMode));
                }
            }
            else if (_Hand.X > startReference.X + pMinDistance)
            {
                if (_Hand.Y < startReference.Y - pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeUpperRight, StateManager.CurrMode));
                }
                else if (_Hand.Y > startReference.Y + pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeLowerRight, StateManager.CurrMode));
                }
                else
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeRight, StateManager.CurrMode));
                }
            }
            else
            {
                // A smaller Y counts as up. With the hand inside the dead zone on both axes no
                // event is raised.
                if (_Hand.Y < startReference.Y - pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeUp, StateManager.CurrMode));
                }
                else if (_Hand.Y > startReference.Y + pMinDistance)
                {
                    OnGestureEvent(new GestureEventArgs(Gestures.SwipeDown, StateManager.CurrMode));
                }
            }
        }
    }
}
