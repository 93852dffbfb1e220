/*
 * Raises gesture notifications: subclasses call OnGestureEvent, which passes this object and the
 * arguments to every subscribed handler.
 */
using System;
using LorsaZo.Entwicklung.Core;

namespace LorsaZo.Entwicklung.Kinect.GestureEvents
{
    public class GestureEvent
    {
        public event EventHandler<GestureEventArgs> GestureEventHandler;

        protected virtual void OnGestureEvent(GestureEventArgs g)
        {
            // Copying to a local first keeps a handler removed after the null check from causing a
            // null invocation.
            EventHandler<GestureEventArgs> handler = GestureEventHandler;

            if (handler != null)
                handler(this, g);
        }
    }
}
