namespace LorsaZo.Entwicklung.Kinect {
    /// <summary>
    /// This enum defines possible gestures.
    /// </summary>
    public enum Gestures {
        RightArmOut,
        RightArmAcross,
        RightArmForward,
        RightArmUp,
        RightHandUp,
        LeftArmOut,
        LeftArmAcross,
        LeftArmForward,
        LeftArmUp,
        LeftHandUp,
        
        SwipeLeft,
        SwipeRight,
        SwipeUp,
        SwipeDown,

        SwipeUpperLeft,
        SwipeUpperRight,
        SwipeLowerLeft,
        SwipeLowerRight,

        // None can never be detected and is just a dummy for initializing the detection process.
        None
    }
}
