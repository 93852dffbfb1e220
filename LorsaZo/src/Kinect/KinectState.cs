/*
 * Holds one snapshot of tracked Kinect input: two hand positions and eighteen boolean gesture
 * flags. Each flag can be reached by its named property or by an integer index through SetGesture
 * and GetGesture, which map Gestures values to fields. The copy, array and deserialization
 * constructors and GetObjectData all loop over the indices below (int)Gestures.None and go through
 * those two methods. Adding a gesture therefore needs a field, a property and a case in both
 * switches, and its enum value must lie before None so the loops reach it.
 */
using System;
using Microsoft.Research.Kinect.Nui;
using System.Runtime.Serialization;
using LorsaZo.Entwicklung.Core;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna;
using LorsaZo.Entwicklung.PolyVox;
using LorsaZo.Entwicklung.Grafik;

namespace LorsaZo.Entwicklung.Kinect
{
    /// <summary>
    /// Stored by name: hand positions under LHP and RHP, and the 18 gesture flags under GES0 to
    /// GES17 by Gestures index.
    /// </summary>
    [Serializable]
    public class KinectState : ISerializable
    {
        /// <summary>
        /// Positions are stored exactly as given; nothing here clamps or normalizes them. The
        /// default constructor starts both at Vector3.Zero.
        /// </summary>
        private Vector3 pLeftHandPos;
        private Vector3 pRightHandPos;

        /// <summary>
        /// The flags are independent fields with no events, so setting one never clears another and
        /// several can be true at once.
        /// </summary>
        private bool pRightArmOut;
        private bool pRightArmAcross;
        private bool pRightArmForward;
        private bool pRightArmUp;
        private bool pRightHandUp;

        private bool pLeftArmOut;
        private bool pLeftArmAcross;
        private bool pLeftArmForward;
        private bool pLeftArmUp;
        private bool pLeftHandUp;

        /// <summary>
        /// Swipe flags take eight of the eighteen indices and are copied and serialized like the
        /// arm flags.
        /// </summary>
        private bool pSwipeLeft;
        private bool pSwipeRight;
        private bool pSwipeUp;
        private bool pSwipeDown;
        private bool pSwipeUpperLeft;
        private bool pSwipeUpperRight;
        private bool pSwipeLowerLeft;
        private bool pSwipeLowerRight;



        /// <summary>
        /// The named properties and the index methods read and write the same fields, so a value
        /// set one way is seen the other way.
        /// </summary>
        public bool RightArmOut
        {
            get { return pRightArmOut; }
            set { pRightArmOut = value; }
        }

        public bool RightArmAcross
        {
            get { return pRightArmAcross; }
            set { pRightArmAcross = value; }
        }

        public bool RightArmForward
        {
            get { return pRightArmForward; }
            set { pRightArmForward = value; }
        }

        public bool RightArmUp
        {
            get { return pRightArmUp; }
            set { pRightArmUp = value; }
        }

        public bool RightHandUp
        {
            get { return pRightHandUp; }
            set { pRightHandUp = value; }
        }

        public bool LeftArmOut
        {
            get { return pLeftArmOut; }
            set { pLeftArmOut = value; }
        }

        public bool LeftArmAcross
        {
            get { return pLeftArmAcross; }
            set { pLeftArmAcross = value; }
        }

        public bool LeftArmForward
        {
            get { return pLeftArmForward; }
            set { pLeftArmForward = value; }
        }

        public bool LeftArmUp
        {
            get { return pLeftArmUp; }
            set { pLeftArmUp = value; }
        }

        public bool LeftHandUp
        {
            get { return pLeftHandUp; }
            set { pLeftHandUp = value; }
        }

        public bool SwipeLeft
        {
            get { return pSwipeLeft; }
            set { pSwipeLeft = value; }
        }

        public bool SwipeRight
        {
            get { return pSwipeRight; }
            set { pSwipeRight = value; }
        }

        public bool SwipeUp
        {
            get { return pSwipeUp; }
            set { pSwipeUp = value; }
        }

        public bool SwipeDown
        {
            get { return pSwipeDown; }
            set { pSwipeDown = value; }
        }

        public bool SwipeUpperLeft
        {
            get { return pSwipeUpperLeft; }
            set { pSwipeUpperLeft = value; }
        }

        public bool SwipeUpperRight
        {
            get { return pSwipeUpperRight; }
            set { pSwipeUpperRight = value; }
        }

        public bool SwipeLowerLeft
        {
            get { return pSwipeLowerLeft; }
            set { pSwipeLowerLeft = value; }
        }

        public bool SwipeLowerRight
        {
            get { return pSwipeLowerRight; }
            set { pSwipeLowerRight = value; }
        }

        /// <summary>
        /// Vector3 is a struct, so the getter returns a copy; to change one component, the whole
        /// vector has to be assigned back.
        /// </summary>
        public Vector3 LeftHand
        {
            get { return pLeftHandPos; }
            set {pLeftHandPos = value; }
        }

        public Vector3 RightHand
        {
            get { return pRightHandPos; }
            set { pRightHandPos = value; }
        }

        /// <summary>
        /// All gesture flags are false here through the default value of bool.
        /// </summary>
        public KinectState()
        {
            pLeftHandPos = Vector3.Zero;
            pRightHandPos = Vector3.Zero;
        }

        //copyconstructor
        public KinectState(KinectState _state)
        {
            // A null _state throws NullReferenceException on this first access, before any field
            // is copied.
            this.pLeftHandPos = _state.LeftHand;
            this.pRightHandPos = _state.RightHand;

            // Copies indices 0 to 17, every Gestures value before None. SetGesture throws for any
            // other index.
            for (int i = 0; i < (int)Gestures.None; i++)
                SetGesture(i, _state.GetGesture(i));
            
        }

        /// <summary>
        /// Rebuilds the state from the keys written by GetObjectData. If a key is missing, GetValue
        /// throws SerializationException and no object is produced.
        /// </summary>
        public KinectState(SerializationInfo info, StreamingContext context)
        {
            // Key names here and in GetObjectData must match exactly, or objects written before a
            // rename can no longer be read.
            pLeftHandPos = (Vector3)info.GetValue("LHP", typeof(Vector3));
            pRightHandPos = (Vector3)info.GetValue("RHP", typeof(Vector3));
            for (int i = 0; i < (int)Gestures.None; i++)
                SetGesture(i, (Boolean) info.GetValue("GES" + i, typeof(Boolean)));
        }

        /// <summary>
        /// Array entry i sets the flag whose Gestures value is i, so the array order follows the
        /// enum order. Entries past the last gesture index are ignored.
        /// </summary>
        public KinectState(Boolean[] _Gestures, Vector3 _LeftHand, Vector3 _RightHand)
        {
            pLeftHandPos = _LeftHand;
            pRightHandPos = _RightHand;

            // A null array leaves all flags false. A non-null array must hold at least 18 entries.
            if (_Gestures != null)
                for (int i = 0; i < (int)Gestures.None; i++)
                    this.SetGesture(i, _Gestures[i]);
        }



        /// <summary>
        /// Writes twenty values: the two hand vectors and one boolean per gesture index.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LHP", pLeftHandPos);
            info.AddValue("RHP", pRightHandPos);
            // The index is appended in decimal, e.g. i = 5 gives the key GES5, so a flag's key
            // changes if its enum value changes.
            for (int i = 0; i < (int)Gestures.None; i++)
                info.AddValue("GES" + i, this.GetGesture(i));
        }


        /// <summary>
        /// Maps a Gestures index to its flag. Any value without a case throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetGesture(int _index, Boolean _value)
        {
            // Cases use the enum values cast to int. If two Gestures members shared a value, the
            // duplicate case labels would not compile.
            switch (_index)
            {
                case (int)Gestures.RightArmOut:
                    pRightArmOut = _value;
                    break;
                case (int)Gestures.RightArmAcross:
                    pRightArmAcross = _value;
                    break;
                case (int)Gestures.RightArmForward:
                    pRightArmForward = _value;
                    break;
                case (int)Gestures.RightArmUp:
                    pRightArmUp = _value;
                    break;
                case (int)Gestures.RightHandUp:
                    pRightHandUp = _value;
                    break;
                case (int)Gestures.LeftArmOut:
                    pLeftArmOut = _value;
                    break;
                case (int)Gestures.LeftArmAcross:
                    pLeftArmAcross = _value;
                    break;
                case (int)Gestures.LeftArmForward:
                    pLeftArmForward = _value;
                    break;
                case (int)Gestures.LeftArmUp:
                    pLeftArmUp = _value;
                    break;
                case (int)Gestures.LeftHandUp:
                    pLeftHandUp = _value;
                    break;
                case (int)Gestures.SwipeLeft:
                    pSwipeLeft = _value;
                    break;
                case (int)Gestures.SwipeRight:
                    pSwipeRight = _value;
                    break;
                case (int)Gestures.SwipeUp:
                    pSwipeUp = _value;
                    break;
                case (int)Gestures.SwipeDown:
                    pSwipeDown = _value;
                    break;
                case (int)Gestures.SwipeUpperLeft:
                    pSwipeUpperLeft = _value;
                    break;
                case (int)Gestures.SwipeUpperRight:
                    pSwipeUpperRight = _value;
                    break;
                case (int)Gestures.SwipeLowerLeft:
                    pSwipeLowerLeft = _value;
                    break;
                case (int)Gestures.SwipeLowerRight:
                    pSwipeLowerRight = _value;
                    break;
                // The message states the same range that the loops over Gestures.None use, so a
                // caller passing a value outside it sees which indices are valid.
                default: throw new IndexOutOfRangeException("Wert zwischen 0 und 17 wird erwartet!");
            }
        }

        /// <summary>
        /// Mirrors SetGesture case for case. If an index has a case in one switch but not the
        /// other, the copy constructor and GetObjectData throw for that index.
        /// </summary>
        public bool GetGesture(int _index)
        {
            switch (_index)
            {
                case (int)Gestures.RightArmOut:
                    return pRightArmOut;
                case (int)Gestures.RightArmAcross:
                    return pRightArmAcross;
                case (int)Gestures.RightArmForward:
                    return pRightArmForward;
                case (int)Gestures.RightArmUp:
                    return pRightArmUp;
                case (int)Gestures.RightHandUp:
                    return pRightHandUp;
                case (int)Gestures.LeftArmOut:
                    return pLeftArmOut;
                case (int)Gestures.LeftArmAcross:
                    return pLeftArmAcross;
                case (int)Gestures.LeftArmForward:
                    return pLeftArmForward;
                case (int)Gestures.LeftArmUp:
                    return pLeftArmUp;
                case (int)Gestures.LeftHandUp:
                    return pLeftHandUp;
                case (int)Gestures.SwipeLeft:
                    return pSwipeLeft;
                case (int)Gestures.SwipeRight:
                    return pSwipeRight;
                case (int)Gestures.SwipeUp:
                    return pSwipeUp;
                case (int)Gestures.SwipeDown:
                    return pSwipeDown;
                case (int)Gestures.SwipeUpperLeft:
                    return pSwipeUpperLeft;
                case (int)Gestures.SwipeUpperRight:
                    return pSwipeUpperRight;
                case (int)Gestures.SwipeLowerLeft:
                    return pSwipeLowerLeft;
                case (int)Gestures.SwipeLowerRight:
                    return pSwipeLowerRight;
                // Negative indices and indices of 18 or more both end here, as does any enum value
                // without a case.
                default:
                    throw new IndexOutOfRangeException("Wert zwischen 0 und 17 wird erwartet!");
            }
        }

    }
}
