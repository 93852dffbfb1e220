/*
 * Polls keyboard, mouse and a Kinect state once per frame and turns them into mode changes, camera
 * and cursor movement, voxel drawing and menu navigation. Update first shifts the current states
 * into the previous ones, then takes the Kinect state either live from the KinectManager or,
 * during playback, from a record file; while recording, each live state is also appended to that
 * file. Keyboard keys can then force Kinect gesture flags on, and the mouse delta plus the +/-
 * keys form a translation vector. Finally a switch on StateManager.CurrMode compares previous and
 * current Kinect flags to react to gestures. StartRecording/StopRecording and
 * StartPlaying/StopPlaying open and close the one shared stream.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LorsaZo.Entwicklung.Core;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


using LorsaZo.Entwicklung.Kinect;
using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.PolyVox;

namespace LorsaZo.Entwicklung.Core
{
    /// <summary>
    /// Diese Klasse ist Verantwortlich für die Eingabe der Maus und der Tastatur.
    /// </summary>
	public class InputManager : BaseManager
    {
        #region Fields
        /// <summary>
        /// True between StartRecording and StopRecording; while set, Update serializes each live
        /// Kinect state into pStream.
        /// </summary>
        private bool pRecording;
        /// <summary>
        /// True between StartPlaying and StopPlaying; while set, Update reads the Kinect state from
        /// pStream instead of from the KinectManager.
        /// </summary>
        private bool pPlaying;

        /// <summary>
        /// Writes and reads KinectState objects to and from pStream, one object per frame.
        /// </summary>
        private BinaryFormatter pBFormatter;
        /// <summary>
        /// The open record file, shared by recording and playback; it stays null until one of them
        /// starts.
        /// </summary>
        private Stream pStream;
        #endregion





        #region Fields
        /// <summary>
        /// Mouse state of the frame before; its difference to pCurrMouseState gives the cursor and
        /// camera movement.
        /// </summary>
        private MouseState pPrevMouseState;
        private MouseState pCurrMouseState;

        /// <summary>
        /// Kept beside the current keyboard state so KeyPressed can detect a key changing between
        /// two frames.
        /// </summary>
        private KeyboardState pPrevKeyboardState;
        private KeyboardState pCurrKeyboardState;

        /// <summary>
        /// Kinect state of the previous frame; the gesture handling compares it with the current
        /// one so most reactions fire only on the frame a flag changes.
        /// </summary>
        private KinectState pPrevKinectState;
        private KinectState pCurrKinectState;


        public KinectState CurrKinectState
        {
            get { return pCurrKinectState; }
        }


        public KinectState PrevKinectState
        {
            get { return pPrevKinectState; }
        }
        
        #endregion

        #region Constructors
        /// <summary>
        /// Fills the current states so the first Update already has real values to shift into the
        /// previous ones. pParent.KinectManager must exist before this manager is created.
        /// </summary>
        public InputManager(Application game)
            : base(game)
        {
            pCurrKeyboardState = Keyboard.GetState();
            pCurrMouseState = Mouse.GetState();

            pCurrKinectState = pParent.KinectManager.KinectState;

            pBFormatter = new BinaryFormatter();
        }

        #endregion

        #region Methods

        #region Logic

        /// <summary>
        /// Runs once per frame. The order matters: states are shifted to previous first, so every
        /// comparison below sees last frame against this frame.
        /// </summary>
        public override void Update(GameTime _gameTime)
        {
            pPrevKeyboardState = pCurrKeyboardState;
            pPrevMouseState = pCurrMouseState;
            pPrevKinectState = pCurrKinectState;

            pCurrKeyboardState = Keyboard.GetState();
            pCurrMouseState = Mouse.GetState();
            

            // Recording happens only in this live branch, so playback frames are never written
            // back into a record.
            if (!pPlaying)
            {
                pCurrKinectState = pParent.KinectManager.KinectState;

                if (pRecording)
                {
                    pBFormatter.Serialize(pStream, pCurrKinectState);
                }
            }
            else
            {
                try
                {
                    // Each call reads the next serialized state, so playback advances one recorded
                    // state per Update; its speed follows the frame rate, not the timing of the
                    // recording.
                    pCurrKinectState = (KinectState)pBFormatter.Deserialize(pStream);
                }
                catch (SerializationException e)
                {
                    // Reading past the last object raises a SerializationException, which ends
                    // playback and closes the file.
                    Console.WriteLine("Streaming beendet ");
                    pStream.Close();
                    StopPlaying();
                    e.ToString();
                }
                catch { }
            }


            // The debug keys below set flags on the current Kinect state after it was read, so
            // they work in live, recording and playback mode alike; a recording already holds the
            // state serialized before they were applied.
            try
            {
                // DEBUG //
                if (pCurrKeyboardState.IsKeyDown(Keys.O))
                {
                    pCurrKinectState.LeftArmOut = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.U))
                {
                    pCurrKinectState.LeftHandUp = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.F))
                {
                    pCurrKinectState.LeftArmForward = true;
                }
                // Escape exits the application directly, in every mode.
                if (pCurrKeyboardState.IsKeyDown(Keys.Escape))
                {
                    pParent.Exit();
                }
                // The number pad stands in for the eight swipe directions, laid out like the keys:
                // 4 left, 6 right, 8 up, 2 down, 7, 9, 1 and 3 the diagonals.
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad4))
                {
                    pCurrKinectState.SwipeLeft = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad7))
                {
                    pCurrKinectState.SwipeUpperLeft = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad1))
                {
                    pCurrKinectState.SwipeLowerLeft = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad6))
                {
                    pCurrKinectState.SwipeRight = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad9))
                {
                    pCurrKinectState.SwipeUpperRight = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad3))
                {
                    pCurrKinectState.SwipeLowerRight = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad8))
                {
                    pCurrKinectState.SwipeUp = true;
                }
                if (pCurrKeyboardState.IsKeyDown(Keys.NumPad2))
                {
                    pCurrKinectState.SwipeDown = true;
                }

                // Mouse movement is negated: moving the mouse from X=100 to X=110 gives
                // translation.X = -10. Z stays 0 unless + or - is held.
                Microsoft.Xna.Framework.Vector3 translation = new Microsoft.Xna.Framework.Vector3(-(pCurrMouseState.X - pPrevMouseState.X), -(pCurrMouseState.Y - pPrevMouseState.Y), 0);

                if (pCurrKeyboardState.IsKeyDown(Keys.Add))
                {
                    translation.Z = 1;
                }
                // Checked after Add, so holding both keys gives Z = -1.
                if (pCurrKeyboardState.IsKeyDown(Keys.Subtract))
                {
                    translation.Z = -1;
                }

                // Each mode reacts to its own gestures. Most checks use rising edges (flag false
                // last frame, true now), so a held pose fires once; LeftArmForward and the quick
                // menu swipes are checked as levels and act on every frame they hold.
                switch (StateManager.CurrMode)
                {
                    case eModus.calibration:
                        // Calibration ends on the falling edge: when the left hand goes down again
                        // after being up, the mode becomes moving, set to return to painting
                        // afterwards.
                        if (pPrevKinectState.LeftHandUp && !pCurrKinectState.LeftHandUp)
                        {
                            StateManager.MoveChangeMode = eModus.painting;
                            StateManager.ChangeState(eModus.moving);
                        }
                        break;

                    case eModus.cameraModeOrbital:
                    case eModus.cameraModeLook:
                        // LeftHandUp -> Kamera wechseln
                        if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Toggles between the orbital and the look-at camera.
                            if (StateManager.CurrMode == eModus.cameraModeOrbital)
                            {
                                StateManager.ChangeState(eModus.cameraModeLook);
                            }
                            else
                            {
                                StateManager.ChangeState(eModus.cameraModeOrbital);
                            }
                        }

                        // LeftArmOut -> Hauptmenu
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            // The right hand's position is stored as the origin against which
                            // HandGestures.LookFor measures later swipes.
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.mainmenu);
                        }
                        else if (pCurrKinectState.LeftArmForward)
                        {
                            // LeftArmForward is a level check, so the quick menu is entered on any
                            // frame the arm is forward and no arm-out edge occurred.
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.quickmenu);
                        }

                        // Kamera bewegen
                        if (StateManager.CurrMode == eModus.cameraModeOrbital)
                        {
                            // CurrMode is read again here, after the ChangeState calls above, so
                            // whether the camera moves depends on the mode those calls left in
                            // place. The delta passes through applyToPlane before it reaches the
                            // camera.
                            pParent.GrafikManager.Camera.MoveOrbital(pParent.GrafikManager.Camera.applyToPlane(translation));
                        }
                        else if (StateManager.CurrMode == eModus.cameraModeLook)
                        {
                            pParent.GrafikManager.Camera.MoveLookAtTarget(pParent.GrafikManager.Camera.applyToPlane(translation));
                        }
                        break;

                    case eModus.moving:
                        // The else-if chain gives the main menu priority, and at most one mode
                        // switch happens per frame.
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.mainmenu);
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Returns to the mode stored in MoveChangeMode by whichever mode
                            // entered moving; in this method that is painting or eraser.
                            StateManager.ChangeState(StateManager.MoveChangeMode);
                        }
                        else if (pCurrKinectState.LeftArmForward)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.quickmenu);
                        }

                        // Position bewegen
                        pParent.GrafikManager.Cursor.Move(pParent.GrafikManager.Camera.applyToPlane(translation));
                        break;

                    case eModus.painting:
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.mainmenu);
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Remembers painting so the LeftHandUp edge in moving mode comes back
                            // here.
                            StateManager.MoveChangeMode = eModus.painting;
                            StateManager.ChangeState(eModus.moving);
                        }
                        else if (pCurrKinectState.LeftArmForward)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.quickmenu);
                        }

                        // Position bewegen
                        pParent.GrafikManager.Cursor.Move(pParent.GrafikManager.Camera.applyToPlane(translation));

                        // Cursor.Move has just stored the old position as PrevPosition, so the
                        // line spans exactly this frame's step; e.g. a cursor at (0,0,0) moved by
                        // (2,0,0) gives a line from (0,0,0) to (2,0,0). The cursor moves and draws
                        // even on a frame that also switched mode.
                        LorsaZo.Application.PolyvoxManager.DrawLine(pParent.GrafikManager.Cursor.PrevPosition, pParent.GrafikManager.Cursor.Position);
                        break;

                    case eModus.eraser:
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.mainmenu);
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Same pattern as painting, but moving mode will come back to eraser.
                            StateManager.MoveChangeMode = eModus.eraser;
                            StateManager.ChangeState(eModus.moving);
                        }
                        else if (pCurrKinectState.LeftArmForward)
                        {
                            StateManager.ReferencePoint = pCurrKinectState.RightHand;
                            StateManager.ChangeState(eModus.quickmenu);
                        }

                        // Position bewegen
                        pParent.GrafikManager.Cursor.Move(pParent.GrafikManager.Camera.applyToPlane(translation));

                        // Calls DrawLine with the same arguments as in painting.
                        LorsaZo.Application.PolyvoxManager.DrawLine(pParent.GrafikManager.Cursor.PrevPosition, pParent.GrafikManager.Cursor.Position);
                        break;

                    case eModus.mainmenu:
                        // A second LeftArmOut edge closes the menu again, the same gesture that
                        // opened it.
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReturnToPrevState();
                        }
                        else if (!pPrevKinectState.SwipeLeft && pCurrKinectState.SwipeLeft)
                        {
                            pParent.GrafikManager.MainMenu.LayerBackward();
                        }
                        else if (!pPrevKinectState.SwipeRight && pCurrKinectState.SwipeRight || !pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Swiping right or raising the left hand both trigger the selected
                            // entry.
                            pParent.GrafikManager.MainMenu.PerformAction();
                        }
                        else if (!pPrevKinectState.SwipeUp && pCurrKinectState.SwipeUp)
                        {
                            pParent.GrafikManager.MainMenu.Previous();
                        }
                        else if (!pPrevKinectState.SwipeDown && pCurrKinectState.SwipeDown)
                        {
                            pParent.GrafikManager.MainMenu.Next();
                        }
                        break;

                    case eModus.quickmenu:
                        // The quick menu stays open only while the arm is held forward; lowering
                        // it performs the current choice and leaves the menu.
                        if (!pCurrKinectState.LeftArmForward)
                        {
                            pParent.GrafikManager.QuickMenu.PerformAction();
                            StateManager.ReturnToPrevState();
                        }
                        else
                        {
                            // Upper and lower choices are two separate chains, so one frame can
                            // apply an upper and then a lower choice; within each chain the
                            // diagonals win over the straight swipe.
                            if (pCurrKinectState.SwipeUpperLeft)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseTopLeft();
                            }
                            else if (pCurrKinectState.SwipeUpperRight)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseTopRight();
                            }
                            else if (pCurrKinectState.SwipeUp)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseTop();
                            }

                            if (pCurrKinectState.SwipeLowerLeft)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseBottomLeft();
                            }
                            else if (pCurrKinectState.SwipeLowerRight)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseBottomRight();
                            }
                            else if (pCurrKinectState.SwipeDown)
                            {
                                pParent.GrafikManager.QuickMenu.ChooseBottom();
                            }
                        }
                        break;

                    case eModus.colormenu:
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReturnToPrevState();
                        }
                        else if (!pPrevKinectState.SwipeLeft && pCurrKinectState.SwipeLeft)
                        {
                            pParent.GrafikManager.ColorMenu.Left();
                        }
                        else if (!pPrevKinectState.SwipeRight && pCurrKinectState.SwipeRight)
                        {
                            pParent.GrafikManager.ColorMenu.Right();
                        }
                        else if (!pPrevKinectState.SwipeUp && pCurrKinectState.SwipeUp)
                        {
                            pParent.GrafikManager.ColorMenu.Up();
                        }
                        else if (!pPrevKinectState.SwipeDown && pCurrKinectState.SwipeDown)
                        {
                            pParent.GrafikManager.ColorMenu.Down();
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            // Raising the left hand takes the selected colour from the colour menu
                            // and sets it as the voxel colour.
                            Voxel.SetColor(pParent.GrafikManager.ColorMenu.Choose());
                        }
                        break;

                    // Save and load menus share the same ProjectMenu navigation and differ only in
                    // the final choice.
                    case eModus.savemenu:
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReturnToPrevState();
                        }
                        else if (!pPrevKinectState.SwipeLeft && pCurrKinectState.SwipeLeft)
                        {
                            pParent.GrafikManager.ProjectMenu.Left();
                        }
                        else if (!pPrevKinectState.SwipeRight && pCurrKinectState.SwipeRight)
                        {
                            pParent.GrafikManager.ProjectMenu.Right();
                        }
                        else if (!pPrevKinectState.SwipeUp && pCurrKinectState.SwipeUp)
                        {
                            pParent.GrafikManager.ProjectMenu.Up();
                        }
                        else if (!pPrevKinectState.SwipeDown && pCurrKinectState.SwipeDown)
                        {
                            pParent.GrafikManager.ProjectMenu.Down();
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            pParent.GrafikManager.ProjectMenu.ChooseToSave();
                        }
                        break;

                    case eModus.loadmenu:
                        if (!pPrevKinectState.LeftArmOut && pCurrKinectState.LeftArmOut)
                        {
                            StateManager.ReturnToPrevState();
                        }
                        else if (!pPrevKinectState.SwipeLeft && pCurrKinectState.SwipeLeft)
                        {
                            pParent.GrafikManager.ProjectMenu.Left();
                        }
                        else if (!pPrevKinectState.SwipeRight && pCurrKinectState.SwipeRight)
                        {
                            pParent.GrafikManager.ProjectMenu.Right();
                        }
                        else if (!pPrevKinectState.SwipeUp && pCurrKinectState.SwipeUp)
                        {
                            pParent.GrafikManager.ProjectMenu.Up();
                        }
                        else if (!pPrevKinectState.SwipeDown && pCurrKinectState.SwipeDown)
                        {
                            pParent.GrafikManager.ProjectMenu.Down();
                        }
                        else if (!pPrevKinectState.LeftHandUp && pCurrKinectState.LeftHandUp)
                        {
                            pParent.GrafikManager.ProjectMenu.ChooseToLoad();
                        }
                        break;
                }
            }
            catch (NullReferenceException e)
            {
                // A null reference anywhere in the steps above is printed, and the rest of this
                // frame's input handling is skipped.
                System.Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Shorthand for the overload with this frame's and last frame's keyboard state.
        /// </summary>
        private bool KeyPressed(Keys Key)
        {
            return KeyPressed(pCurrKeyboardState, pPrevKeyboardState, Key);

        }

        private bool KeyPressed(KeyboardState Current, KeyboardState Previous, Keys Key)
        {
            // True only on the frame the key is released: up now, down in the previous frame.
            return (Current.IsKeyUp(Key) && Previous.IsKeyDown(Key));
        }
        #endregion

        public override void Draw(GameTime _gameTime)
        {
        }



        /// <summary>
        /// Creates or overwrites Filename.rdf in the records folder, resolved relative to the
        /// working directory, and from then on appends one Kinect state per Update. Throws
        /// ObvorioException if a recording is already running.
        /// </summary>
        public void StartRecording(string Filename)
        {
            if (!pRecording)
            {
                pStream = File.Open("../../../../LorsaZoContent/records/" + Filename + ".rdf", FileMode.Create);
                pRecording = true;
            }
            else
            {
                throw new ObvorioException("Already Recording");
            }
            
        }
        /// <summary>
        /// Closing the stream flushes the written states; when not recording, nothing happens.
        /// </summary>
        public void StopRecording()
        {
            if (pRecording)
            {
                pStream.Close();
                pRecording = false;
            }
        }

        /// <summary>
        /// Resets the Kinect data status through the parameterless SetKinectDataStatus and closes
        /// the stream if playback was running. Update also calls it at the end of a record, after
        /// already closing the stream.
        /// </summary>
        public void StopPlaying()
        {
            LorsaZo.Entwicklung.Core.StatusInfo.SetKinectDataStatus();
            if (pPlaying)
                pStream.Close();
            pPlaying = false;
        }
        /// <summary>
        /// Opens an existing record with FileMode.Open, so a missing file throws before pPlaying is
        /// set; from the next Update on, Kinect states come from the file.
        /// </summary>
        public void StartPlaying(string _recordName)
        {
            LorsaZo.Entwicklung.Core.StatusInfo.SetKinectDataStatus(eKinectStatus.playback);
            pStream = File.Open("../../../../LorsaZoContent/records/" + _recordName + ".rdf", FileMode.Open);
            
            pPlaying = true;
        }

        /// <summary>
        /// Writes the current project and the PolyVox volume record through SaveLoad.
        /// </summary>
        private void SaveGame(string filename)
        {
            SaveLoad.SaveGameFile(filename, Application.CurrentProjekt, Application.PolyvoxManager.VolumeRecord);
        }
        /// <summary>
        /// Hands loading entirely to SaveLoad.
        /// </summary>
        private void LoadGame(string filename)
        {
            SaveLoad.LoadGameFile(filename);
        }
        #endregion
    }


}
