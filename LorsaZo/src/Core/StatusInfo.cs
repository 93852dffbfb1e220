/*
 * Draws two 50x50 status icons in the top-left corner, the current mode above the Kinect state,
 * both cut from one texture sheet. The setters only move the Y of a source rectangle to pick a
 * different 50-pixel cell, so the next DrawStatus shows the change. The texture is loaded lazily:
 * the first draw without it throws ArgumentNullException, which is logged and triggers the load,
 * so the icons appear from the following frame.
 */
using System;



namespace LorsaZo.Entwicklung.Core
{
    public class StatusInfo
    {
        // Buttonhalter für die status icons
        private static Microsoft.Xna.Framework.Graphics.Texture2D pics;
        
        // Zieldimension, auf fhd feste Größe
        private static Microsoft.Xna.Framework.Rectangle pModeDestRect = new Microsoft.Xna.Framework.Rectangle(0, 0, 50, 50);
        /// <summary>
        /// Placed directly below the mode icon at y = 50.
        /// </summary>
        private static Microsoft.Xna.Framework.Rectangle pKinectDestRect = new Microsoft.Xna.Framework.Rectangle(0, 50, 50, 50);

        // Quelldimension
        private static Microsoft.Xna.Framework.Rectangle pModeSourceRect = new Microsoft.Xna.Framework.Rectangle(0, 300, 50, 50);
        /// <summary>
        /// Mode cells sit in column x = 0 and Kinect cells in column x = 50 of the sheet.
        /// </summary>
        private static Microsoft.Xna.Framework.Rectangle pKinectSourceRect = new Microsoft.Xna.Framework.Rectangle(50, 150, 50, 50);
        
        // Loadmethode
        private static void init()
        {
            pics = Entwicklung.Core.ContentManager.loadContent<Microsoft.Xna.Framework.Graphics.Texture2D>("textures/pic_info");
        }

        // Zeichenmethode
        public static void DrawStatus(Microsoft.Xna.Framework.Graphics.SpriteBatch batch)
        {
            try
            {
                batch.Draw(pics, pModeDestRect, pModeSourceRect, Microsoft.Xna.Framework.Color.White);
                batch.Draw(pics, pKinectDestRect, pKinectSourceRect, Microsoft.Xna.Framework.Color.White);
            }
            catch (ArgumentNullException ex)
            {
                Console.WriteLine(ex.Message);
                // Assigns the texture so later draws succeed; any exception from the load
                // propagates out of DrawStatus.
                init();
            }
        }

        // icons setzen und ändern
        public static void SetKinectDataStatus()
        {
            // Resets the Kinect icon to the cell at y = 150, the same cell it starts with.
            pKinectSourceRect.Y = 150;
        }
        public static void SetKinectDataStatus(eKinectStatus _status)
        {
            // Any status without a case leaves the current icon unchanged.
            switch (_status)
            {
                case eKinectStatus.connected:
                    pKinectSourceRect.Y = 0;
                    break;
                case eKinectStatus.disconnected:
                    pKinectSourceRect.Y = 100;
                    break;
                case eKinectStatus.playback:
                    pKinectSourceRect.Y = 50;
                    break;
            }
        }
        public static void SetModusStatus()
        {
            // Resets the mode icon to the initial cell at y = 300.
            pModeSourceRect.Y = 300;
        }
        public static void SetModusStatus(eModus _status)
        {
            // Cells are 50 pixels apart in the order of the cases, calibration at 0 up to
            // cameraModeLook at 250; a mode without a case keeps the previous icon.
            switch (_status)
            {
                case eModus.calibration:
                    pModeSourceRect.Y = 0;
                    break;
                case eModus.painting:
                    pModeSourceRect.Y = 50;
                    break;
                case eModus.moving:
                    pModeSourceRect.Y = 100;
                    break;
                case eModus.eraser:
                    pModeSourceRect.Y = 150;
                    break;
                case eModus.cameraModeOrbital:
                    pModeSourceRect.Y = 200;
                    break;
                case eModus.cameraModeLook:
                    pModeSourceRect.Y = 250;
                    break;
            }
        }
    }
}
