// Plain stand-in for the Kinect sensor SDK's Runtime (Microsoft.Research.Kinect.Nui). There is no
// device: without the environment variable LORSAZO_KINECT_FRAMES, Initialize throws
// InvalidOperationException as with an unplugged sensor. If the variable names a text file of
// skeleton frames, Initialize reads it and a background thread raises SkeletonFrameReady with
// those frames about 30 times a second until Uninitialize; after the last frame it keeps sending
// the last one.
//
// Frame file: one frame a line; blank lines and lines starting with '#' are skipped. A line holds
// whitespace-separated entries JointName=x,y,z (JointID names, metres, invariant culture), e.g.
//   HandLeft=-0.3,0.5,2.0 HandRight=0.3,0.5,2.0
// Each frame has one tracked skeleton; listed joints get W = 1, unlisted joints W = 0.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Microsoft.Research.Kinect.Nui
{
    public class Runtime
    {
        public const string FramesVariable = "LORSAZO_KINECT_FRAMES";
        private const double FrameMilliseconds = 1000.0 / 30.0;

        private readonly SkeletonEngine pSkeletonEngine = new SkeletonEngine();
        private List<Joint[]> pFrames;
        private Thread pThread;
        private ManualResetEvent pStop;

        public event EventHandler<SkeletonFrameReadyEventArgs> SkeletonFrameReady;

        public SkeletonEngine SkeletonEngine { get { return pSkeletonEngine; } }

        public void Initialize(RuntimeOptions options)
        {
            string path = Environment.GetEnvironmentVariable(FramesVariable);
            if (string.IsNullOrEmpty(path))
            {
                throw new InvalidOperationException(
                    "No Kinect sensor (set " + FramesVariable + " to a file of skeleton frames to replay one).");
            }

            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Cannot read Kinect frame file '" + path + "': " + ex.Message, ex);
            }

            List<Joint[]> frames = new List<Joint[]>();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                frames.Add(ParseFrame(line, path, i + 1));
            }
            if (frames.Count == 0)
            {
                throw new InvalidOperationException("Kinect frame file '" + path + "' holds no frames.");
            }

            Uninitialize();
            pFrames = frames;
            pStop = new ManualResetEvent(false);
            pThread = new Thread(SendFrames);
            pThread.IsBackground = true;
            pThread.Name = "Kinect stand-in frames";
            pThread.Start();
        }

        public void Uninitialize()
        {
            if (pThread == null)
            {
                return;
            }
            pStop.Set();
            if (Thread.CurrentThread != pThread)
            {
                pThread.Join();
            }
            pThread = null;
        }

        private static Joint[] ParseFrame(string line, string path, int lineNumber)
        {
            Joint[] joints = new Joint[20];
            for (int j = 0; j < joints.Length; j++)
            {
                joints[j].ID = (JointID)j;
            }

            string[] entries = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            foreach (string entry in entries)
            {
                JointID id;
                Vector position;
                if (!TryParseEntry(entry, out id, out position))
                {
                    throw new InvalidOperationException(string.Format(
                        "Kinect frame file '{0}', line {1}: bad entry '{2}' (expected JointName=x,y,z): {3}",
                        path, lineNumber, entry, line));
                }
                joints[(int)id].Position = position;
            }
            return joints;
        }

        /// <summary>Reads one "JointName=x,y,z" entry; the position gets W = 1.</summary>
        private static bool TryParseEntry(string entry, out JointID id, out Vector position)
        {
            id = default(JointID);
            position = new Vector { W = 1 };
            int eq = entry.IndexOf('=');
            if (eq <= 0)
            {
                return false;
            }
            string name = entry.Substring(0, eq);
            string[] xyz = entry.Substring(eq + 1).Split(',');
            float x, y, z;
            // Names only; Enum.TryParse alone would also take numbers.
            if (Array.IndexOf(Enum.GetNames(typeof(JointID)), name) < 0 || !Enum.TryParse(name, out id)
                || xyz.Length != 3
                || !TryParseFloat(xyz[0], out x) || !TryParseFloat(xyz[1], out y) || !TryParseFloat(xyz[2], out z))
            {
                return false;
            }
            position.X = x;
            position.Y = y;
            position.Z = z;
            return true;
        }

        private static bool TryParseFloat(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private void SendFrames()
        {
            ManualResetEvent stop = pStop;
            List<Joint[]> frames = pFrames;
            Stopwatch clock = Stopwatch.StartNew();
            for (long n = 0; ; n++)
            {
                // Frame n is due (n + 1) * 33.3 ms after start, so the rate does not drift.
                int wait = (int)Math.Max(0, (n + 1) * FrameMilliseconds - clock.Elapsed.TotalMilliseconds);
                if (stop.WaitOne(wait))
                {
                    return;
                }

                Joint[] joints = (Joint[])frames[(int)Math.Min(n, frames.Count - 1)].Clone();
                SkeletonData skeleton = new SkeletonData
                {
                    TrackingState = SkeletonTrackingState.Tracked,
                    Joints = new JointsCollection(joints)
                };
                SkeletonFrameReadyEventArgs args = new SkeletonFrameReadyEventArgs
                {
                    SkeletonFrame = new SkeletonFrame { Skeletons = new SkeletonData[] { skeleton } }
                };

                EventHandler<SkeletonFrameReadyEventArgs> handler = SkeletonFrameReady;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }
    }
}
