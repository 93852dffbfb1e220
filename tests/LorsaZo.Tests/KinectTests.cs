using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Kinect;
using LorsaZo.Entwicklung.Kinect.GestureEvents;
using Microsoft.Xna.Framework;
using Xunit;

namespace LorsaZo.Tests
{
    /// <summary>
    /// Gesten aus Gelenkpositionen (in Bildpunkten, y nach unten, wie KinectManager sie übergibt),
    /// KinectManager mit Bildern des Kinect-Ersatzes, und das ganze Programm über Kinect-Bilder gesteuert.
    /// </summary>
    [Collection("Program")]
    public class KinectTests
    {
        /// <summary>
        /// Subscribes before the recognizer is fed, so every event raised by the next LookFor call
        /// lands in the returned list, in order.
        /// </summary>
        private static List<Gestures> Collect(GestureEvent source)
        {
            List<Gestures> seen = new List<Gestures>();
            source.GestureEventHandler += (s, e) => seen.Add(e.Gesture);
            return seen;
        }

        // Schulter bei (200, 100, 600); Ellbogen und Hand je Pose
        [Theory]
        [InlineData(190, 150, 600, 190, 20, 600, Gestures.LeftHandUp)]
        [InlineData(130, 100, 600, 60, 100, 600, Gestures.LeftArmOut)]
        [InlineData(200, 100, 530, 200, 100, 460, Gestures.LeftArmForward)]
        [InlineData(200, 50, 600, 200, 0, 600, Gestures.LeftArmUp)]
        [InlineData(195, 190, 600, 195, 280, 600, Gestures.None)]
        public void LeftArmPoseRaisesItsGesture(float ex, float ey, float ez, float hx, float hy, float hz, Gestures expected)
        {
            LeftArmGestures arm = new LeftArmGestures();
            List<Gestures> seen = Collect(arm);
            // The shoulder stays at (200, 100, 600) in pixels with y growing downward, so a
            // smaller y is higher and a smaller z is nearer the sensor; e.g. hand at y 20 above
            // elbow at 150 gives LeftHandUp.
            arm.LookFor(new Vector3(200, 100, 600), new Vector3(ex, ey, ez), new Vector3(hx, hy, hz));
            // Each pose must raise exactly one event, its own gesture, and the None row must raise
            // nothing.
            Assert.Equal(expected == Gestures.None ? new Gestures[0] : new[] { expected }, seen);
        }

        // Spiegelbild: der rechte Arm geht nach rechts
        [Theory]
        [InlineData(210, 150, 600, 210, 20, 600, Gestures.RightHandUp)]
        [InlineData(270, 100, 600, 340, 100, 600, Gestures.RightArmOut)]
        [InlineData(130, 100, 600, 60, 100, 600, Gestures.None)]
        [InlineData(200, 100, 530, 200, 100, 460, Gestures.RightArmForward)]
        [InlineData(200, 50, 600, 200, 0, 600, Gestures.RightArmUp)]
        public void RightArmPoseRaisesItsGesture(float ex, float ey, float ez, float hx, float hy, float hz, Gestures expected)
        {
            RightArmGestures arm = new RightArmGestures();
            List<Gestures> seen = Collect(arm);
            // The poses are mirrored, and the arm pointing to smaller x (130, 60), which is
            // LeftArmOut for the left arm, raises nothing here.
            arm.LookFor(new Vector3(200, 100, 600), new Vector3(ex, ey, ez), new Vector3(hx, hy, hz));
            Assert.Equal(expected == Gestures.None ? new Gestures[0] : new[] { expected }, seen);
        }

        // Bezugspunkt (300, 300), Ellbogen darunter; die Hand weicht um 100 Bildpunkte ab
        [Theory]
        [InlineData(-100, 0, Gestures.SwipeLeft)]
        [InlineData(100, 0, Gestures.SwipeRight)]
        [InlineData(0, -100, Gestures.SwipeUp)]
        [InlineData(0, 100, Gestures.SwipeDown)]
        [InlineData(-100, -100, Gestures.SwipeUpperLeft)]
        [InlineData(100, -100, Gestures.SwipeUpperRight)]
        [InlineData(-100, 100, Gestures.SwipeLowerLeft)]
        [InlineData(100, 100, Gestures.SwipeLowerRight)]
        [InlineData(10, 10, Gestures.None)]
        public void HandAwayFromTheReferenceRaisesItsSwipe(float dx, float dy, Gestures expected)
        {
            // ReferencePoint is static, so each case sets it again; the swipe follows from the
            // hand's offset from it, 100 pixels per axis, while an offset of (10, 10) raises
            // nothing.
            StateManager.ReferencePoint = new Vector3(300, 300, 600);
            HandGestures hand = new HandGestures();
            List<Gestures> seen = Collect(hand);
            hand.LookFor(new Vector3(300 + dx, 300 + dy, 600), new Vector3(300, 400, 600), 0.4f);
            Assert.Equal(expected == Gestures.None ? new Gestures[0] : new[] { expected }, seen);
        }

        /// <summary>
        /// Writes each pose line count times, in the given order, to a fresh temp file and returns
        /// its path; the caller must delete the file.
        /// </summary>
        private static string Frames(params (string pose, int count)[] parts)
        {
            StringBuilder text = new StringBuilder();
            foreach (var part in parts)
                for (int i = 0; i < part.count; i++)
                    text.AppendLine(part.pose);
            string file = Path.Combine(Path.GetTempPath(), "lorsazo-frames-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, text.ToString());
            return file;
        }

        /// <summary>
        /// Joints are in sensor units with y upward: the left hand reaches out to x -0.7 at
        /// shoulder height while the right arm hangs down.
        /// </summary>
        private const string LeftArmOut = "ShoulderLeft=-0.2,0.4,2 ElbowLeft=-0.45,0.4,2 HandLeft=-0.7,0.4,2 "
            + "ShoulderRight=0.2,0.4,2 ElbowRight=0.25,0.1,2 HandRight=0.25,-0.2,2";
        private const string LeftHandUp = "ShoulderLeft=-0.2,0.4,2 ElbowLeft=-0.25,0.2,2 HandLeft=-0.25,0.7,2 "
            + "ShoulderRight=0.2,0.4,2 ElbowRight=0.25,0.1,2 HandRight=0.25,-0.2,2";
        private const string RightHandDown = "ShoulderLeft=-0.2,0.4,2 ElbowLeft=-0.25,0.1,2 HandLeft=-0.25,-0.2,2 "
            + "ShoulderRight=0.2,0.4,2 ElbowRight=0.25,0.1,2 HandRight=0.25,-0.6,2";

        [Fact]
        public void KinectManagerTurnsSensorFramesIntoFlagsForTheCurrentMode()
        {
            // Keeps the previous value so it can be put back afterwards for the other tests.
            string old = Environment.GetEnvironmentVariable("LORSAZO_KINECT_FRAMES");
            string file = Frames((LeftArmOut, 1));
            Environment.SetEnvironmentVariable("LORSAZO_KINECT_FRAMES", file);
            KinectManager kinect = new KinectManager(null);
            try
            {
                kinect.InitKinect();
                // Tracking may begin after InitKinect returns, so this polls up to 100 times at 20
                // ms, about two seconds.
                for (int i = 0; i < 100 && !kinect.IsTracking; i++)
                    Thread.Sleep(20);
                Assert.True(kinect.IsTracking);

                StateManager.ChangeState(eModus.painting);
                kinect.Update(new GameTime());
                KinectState state = kinect.KinectState;
                Assert.True(state.LeftArmOut);
                // The right hand (0.25, -0.2, 2) maps to pixels as ((x + 0.9)·640/1.8, (0.9 −
                // y)·480/1.8, z·300), about (408.9, 293.3, 600), so y is flipped to point down.
                Vector3 pixels = new Vector3(0.25f + 0.9f, 0.9f + 0.2f, 2) * new Vector3(640 / 1.8f, 480 / 1.8f, 300);
                Assert.True(Vector3.Distance(pixels, state.RightHand) < 0.01f);
                // Reading KinectState clears the flags, so a second read straight afterwards shows
                // LeftArmOut false.
                Assert.False(kinect.KinectState.LeftArmOut); // einmal gelesen, dann zurückgesetzt

                StateManager.ChangeState(eModus.calibration); // hier zählt nur die gehobene Hand
                kinect.Update(new GameTime());
                Assert.False(kinect.KinectState.LeftArmOut);
            }
            finally
            {
                kinect.Uninit();
                Environment.SetEnvironmentVariable("LORSAZO_KINECT_FRAMES", old);
                File.Delete(file);
            }

            // Eine Hand, die nie sicher erkannt wird: keine Verfolgung, Update bleibt ruhig
            file = Frames((RightHandDown.Replace("HandLeft=-0.25,-0.2,2 ", ""), 1));
            Environment.SetEnvironmentVariable("LORSAZO_KINECT_FRAMES", file);
            kinect = new KinectManager(null);
            try
            {
                kinect.InitKinect();
                Thread.Sleep(300);
                Assert.False(kinect.IsTracking);
                kinect.Update(new GameTime());
            }
            finally
            {
                kinect.Uninit();
                Environment.SetEnvironmentVariable("LORSAZO_KINECT_FRAMES", old);
                File.Delete(file);
            }
        }

        [Fact]
        public void KinectStateCopiesAndStoresAllEighteenGestures()
        {
            // A KinectState can be built three ways, and each must keep the swipe flags: the copy
            // constructor, a round trip through SerializationInfo, and a bool array of 18 entries
            // indexed by the Gestures value.
            KinectState state = new KinectState();
            state.SwipeLowerLeft = true;
            state.SwipeLowerRight = true;
            Assert.True(new KinectState(state).SwipeLowerRight);

            SerializationInfo info = new SerializationInfo(typeof(KinectState), new FormatterConverter());
            state.GetObjectData(info, new StreamingContext());
            Assert.True(new KinectState(info, new StreamingContext()).SwipeLowerLeft);

            bool[] flags = new bool[18];
            flags[(int)Gestures.SwipeLowerRight] = true;
            Assert.True(new KinectState(flags, Vector3.Zero, Vector3.Zero).SwipeLowerRight);
        }

        [Fact]
        public void ProgramRunsFromKinectFramesAndExitsFromTheMainMenu()
        {
            // Kalibrieren (Hand hoch, runter), Hauptmenü (Arm raus), fünfmal nach unten zu
            // "Programm beenden", Hand hoch führt es aus
            List<(string, int)> parts = new List<(string, int)>
            {
                (ProgramFixture.Neutral, 240), (LeftHandUp, 15), (ProgramFixture.Neutral, 15), (LeftArmOut, 15), (ProgramFixture.Neutral, 15)
            };
            // Each step down is held 10 frames and then followed by 10 neutral frames, so it is
            // let go before the next one.
            for (int i = 0; i < 5; i++)
            {
                parts.Add((RightHandDown, 10));
                parts.Add((ProgramFixture.Neutral, 10));
            }
            parts.Add((LeftHandUp, 15));
            string file = Frames(parts.ToArray());

            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lorsazo-home-" + Guid.NewGuid().ToString("N"))).FullName;
            // Starts the built program as a separate process from the test output folder, reading
            // the generated frames in place of a sensor.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "LorsaZo.dll");
            start.WorkingDirectory = AppContext.BaseDirectory;
            start.Environment["LORSAZO_KINECT_FRAMES"] = file;
            start.Environment["HOME"] = home;
            using (Process program = Process.Start(start))
            {
                // Waits at most 60 s and kills a hung process. The frames file and home folder are
                // removed before the asserts, so a failure leaves nothing behind. Exit code 0
                // means the program ended through its menu entry.
                bool exited = program.WaitForExit(60000);
                if (!exited)
                    program.Kill();
                File.Delete(file);
                Directory.Delete(home, true);
                Assert.True(exited);
                Assert.Equal(0, program.ExitCode);
            }
        }
    }
}
