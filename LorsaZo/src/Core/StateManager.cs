/*
 * Keeps the application's current and previous mode in static state, along with shared values for
 * the move reference point, last colour and density, and the camera and move sub-modes. Every mode
 * change goes through one of four methods, each of which also updates the mode icon through
 * StatusInfo.SetModusStatus. The plain variants record the mode being left as the previous one;
 * the KeepPrevMode variants leave the previous mode alone.
 */
namespace LorsaZo.Entwicklung.Core
{
    public class StateManager
    {
        // Aktueller Programmzustand
        public static eModus CurrMode
        {
            get
            {
                return pCurrMode;
            }
        }

        // Letzter Programmzustand; wird bei einem rücksprung wieder gesetzt/ermöglicht das rücksetzen
        public static eModus PrevMode
        {
            get
            {
                return pPrevMode;
            }
            set
            {
                pPrevMode = value;
            }
        }

        // Zustandsvariablen
        private static eModus pPrevMode = eModus.painting;
        /// <summary>
        /// Starts at the enum's default value, while the previous mode starts as painting.
        /// </summary>
        private static eModus pCurrMode;

        // zugriff auf Globale Referenzvariable für "verschiebung"
        private static Microsoft.Xna.Framework.Vector3 pReferencePoint;
        public static Microsoft.Xna.Framework.Vector3 ReferencePoint
        {
            get
            {
                return pReferencePoint;
            }
            set
            {
                pReferencePoint = value;
            }
        }

        // Für Wiederholung der Aktion; beim Drücken "links" in der Voxel-Steuerung
        private static byte pLastColor;
        public static byte LastColor
        {
            get
            {
                return pLastColor;
            }
            set
            {
                pLastColor = value;
            }
        }
        private static byte pLastDensity;
        public static byte LastDensity
        {
            get
            {
                return pLastDensity;
            }
            set
            {
                pLastDensity = value;
            }
        }

        private static eModus pCameraNavMode;
        public static eModus CameraNavMode
        {
            get
            {
                return pCameraNavMode;
            }
            set
            {
                pCameraNavMode = value;
            }
        }
        private static eModus pMoveChangeMode;
        public static eModus MoveChangeMode
        {
            get
            {
                return pMoveChangeMode;
            }
            set
            {
                pMoveChangeMode = value;
            }
        }

        
        // Wechsel in den gewünschten Zustand
        public static void ChangeState(eModus eState)
        {
            // Zurschritt setzen
            pPrevMode = pCurrMode;
            pCurrMode = eState;
            // Status updaten
            StatusInfo.SetModusStatus(eState);
        }
        public static void ChangeStateKeepPrevMode(eModus eState)
        {
            // Leaves PrevMode as it was, so ReturnToPrevState still goes back to the mode stored
            // before this call.
            pCurrMode = eState;
            // Status updaten
            StatusInfo.SetModusStatus(eState);
        }

        // Rücksprung
        public static void ReturnToPrevState()
        {
            // Swaps rather than copies, so two calls in a row toggle between the same two modes:
            // after ChangeState(moving) from painting, one return gives painting with previous
            // moving, and the next gives moving again.
            eModus temp = pCurrMode;
            pCurrMode = pPrevMode;
            pPrevMode = temp;
            // Status updaten
            StatusInfo.SetModusStatus(pCurrMode);
        }
        public static void ReturnToPrevStateKeepPrevMode()
        {
            // Copies without swapping, so current and previous end up equal and a further return
            // does not change the mode.
            pCurrMode = pPrevMode;

            // Status updaten
            StatusInfo.SetModusStatus(pCurrMode);
        }
    }
}
