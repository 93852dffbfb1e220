/*
 * Turns Kinect skeleton frames into hand positions and gesture flags for the game loop. Each
 * skeleton frame stores the confident joint positions of the first tracked user in a dictionary
 * and decides whether tracking is on. Update then copies both hand positions into the current
 * KinectState and runs the arm and hand gesture detectors on the stored joints. The detectors
 * report back through enqueueGesture, which sets flags on that same state according to the mode
 * carried by the event. Readers of the KinectState property take the accumulated state and leave a
 * fresh one behind. InitKinect must run before frames arrive, before Update does any work and
 * before Uninit.
 */
using System.Linq;
using LorsaZo.Entwicklung.Core;
using System.Collections.Generic;
using LorsaZo.Entwicklung.Kinect.GestureEvents;
using Microsoft.Research.Kinect.Nui;
using Coding4Fun.Kinect.Wpf;
using Microsoft.Xna.Framework;

namespace LorsaZo.Entwicklung.Kinect
{
    /// <summary>
    /// Verwalten der Kinect.
    /// </summary>
    public class KinectManager : BaseManager
    {
        #region Felder
        private bool pShouldPrintState = false; // Kontrolliert logging StateManager

        /// <summary>
        /// Set only by the skeleton frame handler. It is true while a skeleton is tracked and all
        /// six arm joints in pReadJoints have a stored position.
        /// </summary>
        private bool pIsTracking = false;
        /// <summary>
        /// Gates Update. InitKinect sets it, and the public setter lets callers stop gesture
        /// processing while frames still keep updating pJoints.
        /// </summary>
        private bool pIsRunning = false;
        /// <summary>
        /// Collects hand positions and gesture flags between reads of the KinectState property.
        /// InitKinect creates it, so it is null before that call.
        /// </summary>
        private KinectState pKinectState;

        /// <summary>
        /// Sensor runtime, created in InitKinect and released in Uninit.
        /// </summary>
        private Runtime pNui;

        /// <summary>
        /// Holds the last confident position per joint. Entries are overwritten but never removed,
        /// so a joint that later drops below the confidence threshold keeps its previous position.
        /// The capacity of 20 covers a full skeleton, although only twelve joints are stored.
        /// </summary>
        private Dictionary<JointID, Vector3> pJoints = new Dictionary<JointID, Vector3>(20);
        // Die Gelenke, die Update und GestureEventListener lesen
        private static readonly JointID[] pReadJoints = { JointID.ShoulderLeft, JointID.ElbowLeft, JointID.HandLeft,
            JointID.ShoulderRight, JointID.ElbowRight, JointID.HandRight };

        /// <summary>
        /// Gesture detectors. InitKinect wires the GestureEventHandler of each one to
        /// enqueueGesture.
        /// </summary>
        private RightArmGestures pRightArmEvents;
        private LeftArmGestures pLeftArmEvents;
        private HandGestures pHandEvents;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Does no sensor work; InitKinect has to be called separately.
        /// </summary>
        public KinectManager(Application game)
            : base(game)
        {

        }
        #endregion

        #region Properties
        public bool IsTracking { get { return pIsTracking; } }

        public bool IsRunning { get { return pIsRunning; } set { pIsRunning = value; } }

        /// <summary>
        /// Reading this while tracking hands out the collected flags and resets them, so each
        /// gesture flag is seen by exactly one reader.
        /// </summary>
        public KinectState KinectState
        {
            get
            {
                if (IsTracking)
                {
                    // Hands out the current object and replaces it, so flags set after this read
                    // land in the new state and not in the returned one.
                    KinectState ksToRet = pKinectState;
                    pKinectState = new KinectState();
                    return ksToRet;
                }
                else
                {
                    // While not tracking, callers always get a fresh, empty state.
                    return new KinectState();
                }
            }
        }
        #endregion

        public void InitKinect()
        {
            // Only skeletal tracking is requested, so the runtime delivers skeleton frames and no
            // colour or depth frames.
            pNui = new Microsoft.Research.Kinect.Nui.Runtime();
            pNui.Initialize(RuntimeOptions.UseSkeletalTracking);

            // The flag, the state and the detectors are set up before any handler is attached, so
            // Update and enqueueGesture never see a null state once frames flow.
            this.pIsRunning = true;
            this.pKinectState = new KinectState();
            this.pLeftArmEvents = new LeftArmGestures();
            this.pRightArmEvents = new RightArmGestures();
            this.pHandEvents = new HandGestures();

            // Heavy smoothing; JitterRadius and MaxDeviationRadius are set equal here.
            pNui.SkeletonEngine.TransformSmooth = true;
            TransformSmoothParameters smoothp = new TransformSmoothParameters() // See: http://channel9.msdn.com/Events/MIX/MIX11/expf302#c201105140621_878p
            {
                Smoothing = 0.5f, // Higher numbers are smoother default = 0.5f (1 to 0)
                Correction = 0.2f, // Lower numbers are slower to correct towards the raw data default = 0f (1 to 0)
                Prediction = 0.04f, // Number of frames to predict default = 0f (1 to 0)
                JitterRadius = 0.9f, // Radius of allowed jitter into smoothed default = 0.05f (1 to 0)
                MaxDeviationRadius = 0.9f // Must be > Jitter, the max distance from raw data to filter default = 0.04f
            };
            pNui.SkeletonEngine.SmoothParameters = smoothp;

            // Frames are handled from here on. The handler only stores joints, and gesture
            // detection waits for the next Update.
            pNui.SkeletonFrameReady += new System.EventHandler<SkeletonFrameReadyEventArgs>(nui_SkeletonFrameReady);

            // All three detectors feed the same handler, and it writes into pKinectState.
            pLeftArmEvents.GestureEventHandler += new System.EventHandler<GestureEventArgs>(enqueueGesture);
            pRightArmEvents.GestureEventHandler += new System.EventHandler<GestureEventArgs>(enqueueGesture);
            pHandEvents.GestureEventHandler += new System.EventHandler<GestureEventArgs>(enqueueGesture);
        }

        private void nui_SkeletonFrameReady(object src, SkeletonFrameReadyEventArgs s)
        {
            SkeletonFrame sf = s.SkeletonFrame;
            // Only the first tracked skeleton is used; with several users the others are ignored.
            Microsoft.Research.Kinect.Nui.SkeletonData sd = sf.Skeletons.Where(skeleton => skeleton.TrackingState == SkeletonTrackingState.Tracked).FirstOrDefault();
            // Only a missing skeleton can fail this test, because the query has already filtered
            // for Tracked.
            if (sd != null && sd.TrackingState == SkeletonTrackingState.Tracked)
            {
                // Twelve joints are stored on each frame, but only the six arm joints in
                // pReadJoints decide whether tracking is on.
                GetJoint(sd.Joints[JointID.Head]);
                GetJoint(sd.Joints[JointID.ShoulderCenter]);
                GetJoint(sd.Joints[JointID.Spine]);
                GetJoint(sd.Joints[JointID.HipCenter]);
                GetJoint(sd.Joints[JointID.ShoulderLeft]);
                GetJoint(sd.Joints[JointID.ElbowLeft]);
                GetJoint(sd.Joints[JointID.HandLeft]);
                GetJoint(sd.Joints[JointID.ShoulderRight]);
                GetJoint(sd.Joints[JointID.ElbowRight]);
                GetJoint(sd.Joints[JointID.HandRight]);
                GetJoint(sd.Joints[JointID.HipLeft]);
                GetJoint(sd.Joints[JointID.HipRight]);
                // Tracking starts once every joint that Update reads has been stored confidently.
                pIsTracking = pReadJoints.All(pJoints.ContainsKey);
            }
            else
            {
                // Losing the user ends tracking until a skeleton is tracked again.
                pIsTracking = false;
            }
        }

        /// <summary>
        /// Treats W as confidence: with W at 0.5 the call returns without touching pJoints, so the
        /// earlier position stays. Otherwise X and Y are scaled into a 640 by 480 frame, and depth
        /// is multiplied by 300.
        /// </summary>
        private void GetJoint(Joint _joint)
        {
            // Ignore non-confident joint's position.
            if (_joint.Position.W < 0.6) { return; }

            // Transform joint from SkeletonSpace (Meters) to ColorImageSpace (Pixels)
            Joint transformedJoint = _joint.ScaleTo(640, 480, 0.9f, 0.9f);
            // Scales depth into the same rough range as the pixel axes; 2 m becomes 600.
            float depth = transformedJoint.Position.Z * 300;

            // Store values
            pJoints[_joint.ID] = new Vector3(transformedJoint.Position.X, transformedJoint.Position.Y, depth);
        }

        #region Update
        /// <summary>
        /// Aktualisiert die Kinect. Wird maximal 30 mal Pro sekunde aufgerufen!
        /// </summary>
        /// <param name="_gameTime">Aktuelle Spielzeit</param>
        override public void Update(GameTime _gameTime)
        {
            // Does nothing before InitKinect or while IsRunning is set to false.
            if (pIsRunning)
            {
                // Without tracking, pJoints could lack one of the read joints, and the dictionary
                // lookups below would throw KeyNotFoundException.
                if (pIsTracking)
                {
                    // Tracking implies both hands were stored at least once.
                    pKinectState.LeftHand = pJoints[JointID.HandLeft];
                    // The hand positions are written on every Update because each read of
                    // KinectState replaces the object. Without this, a read made after the swap
                    // would return a state without positions.
                    pKinectState.RightHand = pJoints[JointID.HandRight];
                    
                    // Runs after the hand positions are set, so the flags and positions of one
                    // Update end up in the same state object.
                    GestureEventListener();
                }
            }
        }

        /// <summary>
        /// Public, but it assumes all six arm joints are in pJoints. Update guarantees this by
        /// checking IsTracking first; called any other time, the lookups can throw.
        /// </summary>
        public void GestureEventListener()
        {
            // Both arm detectors run in every mode. Which of their gestures count is decided later
            // in enqueueGesture, by the mode carried in the event.
            pLeftArmEvents.LookFor(pJoints[JointID.ShoulderLeft],
                pJoints[JointID.ElbowLeft],
                pJoints[JointID.HandLeft]);

            pRightArmEvents.LookFor(pJoints[JointID.ShoulderRight],
                pJoints[JointID.ElbowRight],
                pJoints[JointID.HandRight]);

            // Hand swipes are looked for only in these modes. Quick menu uses the left elbow and a
            // lower 0.2 value than the 0.4 used in the menus.
            if (StateManager.CurrMode == eModus.mainmenu || StateManager.CurrMode == eModus.colormenu)
            {
                pHandEvents.LookFor(pJoints[JointID.HandRight], pJoints[JointID.ElbowRight], 0.4f);
            }
            else if (StateManager.CurrMode == eModus.quickmenu)
            {
                pHandEvents.LookFor(pJoints[JointID.HandRight], pJoints[JointID.ElbowLeft], 0.2f);
            }
            
        }
        #endregion

        #region handleGestureEvent
        /// <summary>
        /// Runs during the LookFor calls in Update and only sets flags. Gestures a mode does not
        /// list are dropped.
        /// </summary>
        public void enqueueGesture(object src, GestureEventArgs g)
        {
            // The mode comes from the event argument and not from StateManager. Flags are only
            // ever set to true; they clear only when a reader of KinectState swaps in a new state,
            // so several gestures in one frame all accumulate.
            switch (g.Mode)
            {
                // Calibration reacts to the raised left hand and to nothing else.
                case eModus.calibration:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        default:break;
                    }
                    break;
                // Moving, painting, both camera modes and eraser accept the same three left-arm
                // gestures. LeftArmAcross and LeftArmUp are listed but set nothing.
                case eModus.moving:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmAcross: break;
                        case Gestures.LeftArmForward:
                            pKinectState.LeftArmForward = true;
                            break;
                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;
                        case Gestures.LeftArmUp: break;
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case eModus.painting:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmAcross: break;
                        case Gestures.LeftArmForward:
                            pKinectState.LeftArmForward = true;
                            break;
                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;
                        case Gestures.LeftArmUp: break;
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        default: break;
                    }
                    break;
                // The main menu adds the four straight swipes to LeftArmOut and LeftHandUp and
                // ignores LeftArmForward.
                case eModus.mainmenu:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmAcross: break;
                        case Gestures.LeftArmForward: break;
                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;
                        case Gestures.LeftArmUp: break;
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        case Gestures.SwipeUp:
                            pKinectState.SwipeUp = true;
                            break;
                        case Gestures.SwipeDown:
                            pKinectState.SwipeDown = true;
                            break;
                        case Gestures.SwipeLeft:
                            pKinectState.SwipeLeft = true;
                            break;
                        case Gestures.SwipeRight:
                            pKinectState.SwipeRight = true;
                            break;
                        default:
                            break;
                    }
                    break;
                // The quick menu takes LeftArmForward, the up and down swipes and the four
                // diagonal swipes. Unlike the main menu, it drops the left and right swipes and
                // LeftHandUp.
                case eModus.quickmenu:

                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmUp:

                            break;

                        case Gestures.LeftArmForward:
                            pKinectState.LeftArmForward = true;
                            break;

                        case Gestures.LeftHandUp:
                            break;

                        case Gestures.SwipeUp:
                            pKinectState.SwipeUp = true;
                            break;

                        case Gestures.SwipeDown:
                            pKinectState.SwipeDown = true;
                            break;

                        case Gestures.SwipeLeft:
                            break;

                        case Gestures.SwipeRight:
                            break;

                        case Gestures.SwipeUpperLeft:
                            pKinectState.SwipeUpperLeft = true;
                            break;

                        case Gestures.SwipeUpperRight:
                            pKinectState.SwipeUpperRight = true;
                            break;

                        case Gestures.SwipeLowerLeft:
                            pKinectState.SwipeLowerLeft = true;
                            break;

                        case Gestures.SwipeLowerRight:
                            pKinectState.SwipeLowerRight = true;
                            break;
                        default:
                            break;
                    }
                    break;

                // Both camera modes share one branch through the empty case label falling through.
                case eModus.cameraModeOrbital:
                case eModus.cameraModeLook:

                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmAcross: break;

                        case Gestures.LeftArmForward:
                            pKinectState.LeftArmForward = true;
                            break;

                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;

                        case Gestures.LeftArmUp: break;

                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;

                        default: break;
                    }
                    break;

                case eModus.eraser:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmAcross: break;
                        case Gestures.LeftArmForward:
                            pKinectState.LeftArmForward = true;
                            break;
                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;
                        case Gestures.LeftArmUp: break;
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        default: break;
                    }
                    break;
                // These five modes share a menu set that has neither LeftArmForward nor the
                // diagonal swipes.
                case eModus.colormenu:
                case eModus.camera:
                case eModus.savemenu:
                case eModus.loadmenu:
                case eModus.preStart:
                    switch (g.Gesture)
                    {
                        case Gestures.LeftArmOut:
                            pKinectState.LeftArmOut = true;
                            break;
                        case Gestures.LeftHandUp:
                            pKinectState.LeftHandUp = true;
                            break;
                        case Gestures.SwipeDown:
                            pKinectState.SwipeDown = true;
                            break;
                        case Gestures.SwipeLeft:
                            pKinectState.SwipeLeft = true;
                            break;
                        case Gestures.SwipeRight:
                            pKinectState.SwipeRight = true;
                            break;
                        case Gestures.SwipeUp:
                            pKinectState.SwipeUp = true;
                            break;
                        default: break;
                    }
                    break;


                // Any other eModus value ignores every gesture.
                default: break;

            }

        }
        #endregion

        /// <summary>
        /// Kinect input has nothing to render, so Draw stays empty.
        /// </summary>
        override public void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
        }
        /// <summary>
        /// Needs InitKinect to have run first; otherwise pNui is null.
        /// </summary>
        public void Uninit()
        {
            // Only the runtime is released. IsRunning and IsTracking keep their values, so Update
            // may go on feeding the last stored joints to the detectors.
            pNui.Uninitialize();
        }
    }
}
