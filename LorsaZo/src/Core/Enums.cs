using System.Linq;

namespace LorsaZo.Entwicklung.Core {
    /// <summary>
    /// This enum defines the status of the Kinect-Sensor.
    /// </summary>
    public enum eKinectStatus {
        /// <summary>
        /// Is currently connected
        /// </summary>
        connected, 

        /// <summary>
        /// Is currently disconnected.
        /// </summary>
        disconnected, 

        /// <summary>
        /// Is currently playing back from file.
        /// </summary>
        playback
    };

    /// <summary>
    /// This enum defines the current mode.
    /// </summary>
    public enum eModus {
        /// <summary>
        /// Modes from calibration to preStart are application states.
        /// </summary>
        calibration,
        painting,
        moving,
        mainmenu,
        quickmenu,
        camera,
        eraser,
        colormenu,
        savemenu,
        loadmenu,
        preStart,
        // Camera Modes
        cameraModeOrbital,
        cameraModeLook,
    };
}
