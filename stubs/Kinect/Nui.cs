// Plain stand-in for the Kinect sensor SDK (Microsoft.Research.Kinect.Nui): the skeleton types
// the program uses. There is no device; see Runtime.cs for where the frames come from.
using System;

namespace Microsoft.Research.Kinect.Nui
{
    [Flags]
    public enum RuntimeOptions
    {
        None = 0,
        UseSkeletalTracking = 1
    }

    public enum SkeletonTrackingState
    {
        NotTracked,
        PositionOnly,
        Tracked
    }

    /// <summary>The sensor's 20 skeleton joints.</summary>
    public enum JointID
    {
        HipCenter,
        Spine,
        ShoulderCenter,
        Head,
        ShoulderLeft,
        ElbowLeft,
        WristLeft,
        HandLeft,
        ShoulderRight,
        ElbowRight,
        WristRight,
        HandRight,
        HipLeft,
        KneeLeft,
        AnkleLeft,
        FootLeft,
        HipRight,
        KneeRight,
        AnkleRight,
        FootRight
    }

    /// <summary>A position in metres; W is the confidence (1 = known, 0 = not seen).</summary>
    public struct Vector
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float W { get; set; }
    }

    public struct Joint
    {
        public JointID ID { get; set; }
        public Vector Position { get; set; }
    }

    /// <summary>The joints of one skeleton, one per JointID.</summary>
    public class JointsCollection
    {
        private readonly Joint[] pJoints;

        public JointsCollection(Joint[] joints)
        {
            pJoints = joints;
        }

        public Joint this[JointID id]
        {
            get { return pJoints[(int)id]; }
        }
    }

    public class SkeletonData
    {
        public SkeletonTrackingState TrackingState { get; set; }
        public JointsCollection Joints { get; set; }
    }

    public class SkeletonFrame
    {
        public SkeletonData[] Skeletons { get; set; }
    }

    public class SkeletonFrameReadyEventArgs : EventArgs
    {
        public SkeletonFrame SkeletonFrame { get; set; }
    }

    public struct TransformSmoothParameters
    {
        public float Smoothing { get; set; }
        public float Correction { get; set; }
        public float Prediction { get; set; }
        public float JitterRadius { get; set; }
        public float MaxDeviationRadius { get; set; }
    }

    /// <summary>Smoothing settings are kept but have no effect on the frames.</summary>
    public class SkeletonEngine
    {
        public bool TransformSmooth { get; set; }
        public TransformSmoothParameters SmoothParameters { get; set; }
    }
}
