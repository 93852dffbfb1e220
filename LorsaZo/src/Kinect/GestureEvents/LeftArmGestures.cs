using System;
using System.Linq;
using Microsoft.Xna.Framework;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.PolyVox;
using LorsaZo.Entwicklung.Grafik;


namespace LorsaZo.Entwicklung.Kinect.GestureEvents
{
    /// <summary>
    /// Classifies one left-arm pose per call from three joint positions and raises at most one
    /// gesture event, in the order checked.
    /// </summary>
    public class LeftArmGestures : GestureEvent
    {
        public LeftArmGestures()
        {

        }

        /// <summary>
        /// Spreads are measured per axis across shoulder, elbow and hand. The tolerance is their
        /// mean, so all checks are relative to the arm's size. Example: spreads of 0.1, 0.5 and 0.3
        /// give a tolerance of 0.3, so X counts as narrow and Y as long.
        /// </summary>
        public void LookFor(Vector3 LeftShoulder, Vector3 LeftElbow, Vector3 LeftHand)
        {
            //X-Strecke
            double XStrecke = Math.Max(Math.Max(LeftShoulder.X, LeftElbow.X), LeftHand.X) - Math.Min(Math.Min(LeftShoulder.X, LeftElbow.X), LeftHand.X);

            //Y-Strecke
            double YStrecke = Math.Max(Math.Max(LeftShoulder.Y, LeftElbow.Y), LeftHand.Y) - Math.Min(Math.Min(LeftShoulder.Y, LeftElbow.Y), LeftHand.Y);                

            //Z-Strecke
            double ZStrecke = Math.Max(Math.Max(LeftShoulder.Z, LeftElbow.Z), LeftHand.Z) - Math.Min(Math.Min(LeftShoulder.Z, LeftElbow.Z), LeftHand.Z);                

            //Durchschnitt der Streken als Vergleichswert
            double ToleranzWert = (XStrecke + YStrecke + ZStrecke) / 3;

            #region Ueberpruefungen

            //Ueberpruefung Linker-Arm ausgestreckt
            if(XStrecke <= ToleranzWert && 
                //Hand ist drueber
                LeftHand.Y < LeftShoulder.Y && 
                //Ellenbogen drueber
                LeftElbow.Y > LeftShoulder.Y &&
                //X ist halbwegs grade uebereinander
                YStrecke >= ToleranzWert)
            {
                //als Event melden
                OnGestureEvent(new GestureEventArgs(Gestures.LeftHandUp, StateManager.CurrMode));
            }

            //Ueberpruefung Arm-Links
            else if(YStrecke <= ToleranzWert &&
                //Hand ist weiter links
                LeftHand.X < LeftShoulder.X &&
                //Z ist grade uebereinander
                ZStrecke <= ToleranzWert &&
                //X deutlich mehr
                XStrecke >= (ToleranzWert * 2))
            {
                //als Event melden
                OnGestureEvent(new GestureEventArgs(Gestures.LeftArmOut, StateManager.CurrMode));
            }

            //Ueberpruefung Arm-Links-Vorne
            else if(XStrecke <= ToleranzWert &&
                //Hand ist weiter vorne
                LeftHand.Z < LeftShoulder.Z &&
                //Y ist halbwegs grade uebereinander
                YStrecke <= ToleranzWert &&
                //Z deutlich mehr
                ZStrecke >= (ToleranzWert * 2))
            {
                //als Event melden
                OnGestureEvent(new GestureEventArgs(Gestures.LeftArmForward, StateManager.CurrMode));
            }

            //Ueberpruefung Arm-Links-Oben
            else if(XStrecke <= ToleranzWert &&
                //Hand ist drueber
                LeftHand.Y < LeftShoulder.Y &&
                //Ellbogen halbwegs drueber
                LeftElbow.Y < LeftShoulder.Y &&
                //Z ist grade uebereinander
                ZStrecke <= ToleranzWert)
            {
                //als Event melden
                OnGestureEvent(new GestureEventArgs(Gestures.LeftArmUp, StateManager.CurrMode));
            }


            #endregion
        }
    }
}
