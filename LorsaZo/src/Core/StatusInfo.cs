using System;



namespace LorsaZo.Entwicklung.Core
{
    public class StatusInfo
    {
        // Buttonhalter für die status icons
        private static Microsoft.Xna.Framework.Graphics.Texture2D pics;
        
        // Zieldimension, auf fhd feste Größe
        private static Microsoft.Xna.Framework.Rectangle pDestRect1 = new Microsoft.Xna.Framework.Rectangle(0, 0, 50, 50);
        private static Microsoft.Xna.Framework.Rectangle pDestRect2 = new Microsoft.Xna.Framework.Rectangle(0, 50, 50, 50);

        // Quelldimension
        private static Microsoft.Xna.Framework.Rectangle pSourceRect1 = new Microsoft.Xna.Framework.Rectangle(0, 300, 50, 50);
        private static Microsoft.Xna.Framework.Rectangle pSourceRect2 = new Microsoft.Xna.Framework.Rectangle(50, 150, 50, 50);
        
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
                batch.Draw(pics, pDestRect1, pSourceRect1, Microsoft.Xna.Framework.Color.White);
                batch.Draw(pics, pDestRect2, pSourceRect2, Microsoft.Xna.Framework.Color.White);
            }
            catch (ArgumentNullException ex)
            {
                Console.WriteLine(ex.Message);
                init();
            }
        }

        // icons setzen und ändern
        public static void SetKinectDataStatus()
        {
            pSourceRect2.Y = 150;
        }
        public static void SetKinectDataStatus(eKinectStatus _status)
        {
            switch (_status)
            {
                case eKinectStatus.connected:
                    pSourceRect2.Y = 0;
                    break;
                case eKinectStatus.disconnected:
                    pSourceRect2.Y = 100;
                    break;
                case eKinectStatus.playback:
                    pSourceRect2.Y = 50;
                    break;
            }
        }
        public static void SetModusStatus()
        {
            pSourceRect1.Y = 300;
        }
        public static void SetModusStatus(eModus _status)
        {
            switch (_status)
            {
                case eModus.calibration:
                    pSourceRect1.Y = 0;
                    break;
                case eModus.painting:
                    pSourceRect1.Y = 50;
                    break;
                case eModus.moving:
                    pSourceRect1.Y = 100;
                    break;
                case eModus.eraser:
                    pSourceRect1.Y = 150;
                    break;
                case eModus.cameraModeOrbital:
                    pSourceRect1.Y = 200;
                    break;
                case eModus.cameraModeLook:
                    pSourceRect1.Y = 250;
                    break;
            }
        }
    }
}
