#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Grafik;
using LorsaZo.Entwicklung.Kinect;
using LorsaZo.Entwicklung.PolyVox;
using System.IO;
using Color = Microsoft.Xna.Framework.Color;
#endregion

namespace LorsaZo
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Application : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Startup stage counter. Each init method bumps it by one, so Update runs exactly one init
        /// step per frame: 1 graphics, 2 Kinect, 3 input, 4 voxels and project. At 5 the
        /// application is running.
        /// </summary>
        private int pState = 0;
        private Texture2D pSplash;
        #region Debug
        /// <summary>
        /// Set by TakeScreenshot. Draw then sends the next full frame into the render target,
        /// writes it as a PNG and clears the flag again.
        /// </summary>
        private bool takeScreen = false;
        private RenderTarget2D render;
        #endregion
        #region Fields
        /// <summary>
        /// Static, so code outside Application can read and replace the open project through the
        /// static property.
        /// </summary>
        private static Projekt pCurrentProjekt = null;
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private TextureAlphaFadeTransition pFade;

        //Manager
        private GraphicsManager pGrafikManager;
        private KinectManager pKinectManager;
        /// <summary>
        /// Static, like the project, so the voxel manager can be reached without a reference to the
        /// Application instance.
        /// </summary>
        private static PolyvoxManager pPolyvoxManager;
        private InputManager pInputManager;
        #endregion

        #region Properties

        public static Projekt CurrentProjekt
        {
            get { return pCurrentProjekt; }
            set { pCurrentProjekt = value; }
        }

        public GraphicsManager GrafikManager
        {
            get { return pGrafikManager; }
        }

        public KinectManager KinectManager
        {
            get { return pKinectManager; }
        }

        public static PolyvoxManager PolyvoxManager
        {
            get { return pPolyvoxManager; }
        }

        public InputManager InputManager
        {
            get { return pInputManager; }
        }

        public void TakeScreenshot()
        {
            takeScreen = true;
        }
        #endregion

        //Konstruktor
        public Application()
        {
            IsMouseVisible = true;
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            //Set resolution to 1024x768
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            // Applies the 1024x768 back buffer in the constructor, so the viewport used for the
            // screenshot target in LoadContent already has this size.
            graphics.ApplyChanges();

            // Splash fade goes from alpha 1 to 0 over 1500 ms. TimeSpan ticks are 100 ns, so this
            // is 15,000,000 ticks, matching the ElapsedGameTime ticks passed in Update.
            pFade = new TextureAlphaFadeTransition(1.0f, 0.0f, new TimeSpan(0, 0, 0, 0, 1500).Ticks);
            pFade.Interpolation = TransitionInterpolation.Quadratic;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            
        }



        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Depth test with LessEqual and depth writes on, set once for the 3D scene. Draw saves
            // and restores this state around SpriteBatch, because SpriteBatch changes it.
            DepthStencilState tState = new DepthStencilState();
            tState.DepthBufferEnable = true;
            tState.DepthBufferWriteEnable = true;
            tState.DepthBufferFunction = CompareFunction.LessEqual;
            GraphicsDevice.DepthStencilState = tState;

            // Off-screen target the size of the viewport, with a 24-bit depth buffer so the 3D
            // scene still depth-tests while a screenshot is being drawn.
            render = new RenderTarget2D(GraphicsDevice, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height,
                false, SurfaceFormat.Color, DepthFormat.Depth24);

            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Must run before the splash texture is loaded, since that load goes through
            // ContentManager. It also moves pState from 0 to 1.
            initContentManager();

            pSplash = ContentManager.loadContent<Texture2D>("textures/Splashscreen");
        }

        #region Initialisierungsmethoden
        private void initProject()
        {
            CurrentProjekt = new Projekt("NEW");
        }

        private void initContentManager()
        {
            ContentManager.init(Content);
            pState++;
        }

        private void initGrafikManager()
        {
            pGrafikManager = new GraphicsManager(this, spriteBatch, graphics);
            pState++;
        }

        /// <summary>
        /// A missing device is not fatal. InvalidOperationException is caught, the status is set to
        /// disconnected, IsRunning stays unset, and pState still advances so startup continues
        /// without Kinect.
        /// </summary>
        private void initKinectManager()
        {
            pKinectManager = new KinectManager(this);
            try
            {
                pKinectManager.InitKinect();
                pKinectManager.IsRunning = true;

                StatusInfo.SetKinectDataStatus(eKinectStatus.connected);
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Runtime initialization failed. Please make sure Kinect device is plugged in.", ex);
                StatusInfo.SetKinectDataStatus(eKinectStatus.disconnected);
            }
            pState++;
        }

        /// <summary>
        /// Sets the start brush to density 3 and black, and stores the same choice as the last
        /// state (color index 0) so both stay in step.
        /// </summary>
        private void initPolyVoxManager()
        {
            pPolyvoxManager = new PolyvoxManager(this);

            Voxel.SetDensity(3);
            StateManager.LastDensity = 3;
            Voxel.SetColor(Color.Black);
            StateManager.LastColor = 0;
            pState++;
        }

        private void initInputManager()
        {
            pInputManager = new InputManager(this);
            pState++;
        }
        #endregion

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            // Audioaufnahme is leider recht speziell beim Runterfahren, daher muss sie zur Sicherheit beendet werden.
            pInputManager.StopRecording();

            //Kinect beenden
            if (pKinectManager.IsRunning)
                pKinectManager.Uninit();

            //Hack bis Anwendung so konzipiert ist, dass der Thread besser getimt werden kann
            // Busy-waits until the save thread reports it is done, so shutdown does not cut off a
            // save in progress.
            while(SaveLoad.Working) { } //Speichern im Moment nicht immer möglich, da kein bestehendes Savefile auf Festplatte
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Only at stage 5 do the managers update. Before that, each frame performs the next
            // init step, so the managers are never used before they exist.
            if (pState == 5)
            {
                pGrafikManager.Update(gameTime);
                
                if (pKinectManager.IsTracking)
                    pKinectManager.Update(gameTime);

                pInputManager.Update(gameTime);
            }
            else if (pState == 4)
            {
                // Project and voxel setup come last. The splash fade starts only here, so the
                // splash stays fully opaque while the slower steps run.
                initPolyVoxManager();
                initProject();
                pFade.Begin();
            }
            else if (pState == 3)
                initInputManager();
            else if (pState == 2)
                initKinectManager();
            else if (pState == 1)
                initGrafikManager();

            // The fade advances every frame, whatever the stage. Before Begin it leaves the splash
            // at full alpha.
            pFade.Update(gameTime.ElapsedGameTime.Ticks);

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Nothing but the splash is drawn until startup has reached stage 5.
            if (pState == 5)
            {
                #region Screenshot
                if (takeScreen)
                    GraphicsDevice.SetRenderTarget(render);
                #endregion

                GraphicsDevice.Clear(Color.LightGray);

                pGrafikManager.Draw(gameTime);
                pPolyvoxManager.Draw(gameTime);

                // SpriteBatch changes rasterizer and depth state. Saving and restoring them keeps
                // the next frame's 3D draw working.
                DepthStencilState originalDepthState = graphics.GraphicsDevice.DepthStencilState;
                RasterizerState originalRState = graphics.GraphicsDevice.RasterizerState;
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                pGrafikManager.DrawSpriteBatch(gameTime, spriteBatch);
                spriteBatch.End();
                graphics.GraphicsDevice.RasterizerState = originalRState;
                graphics.GraphicsDevice.DepthStencilState = originalDepthState;

                #region Screenshot
                if (takeScreen)
                {
                    GraphicsDevice.SetRenderTarget(null);
                    // Time stamp without zero padding, e.g. 2_5_3_9_7_1 for the date parts in
                    // order. Two screenshots in the same second therefore get the same name.
                    string t = "" + System.DateTime.Now.Year + "_" + System.DateTime.Now.Month + "_" + System.DateTime.Now.Day + "_" + System.DateTime.Now.Hour + "_" + System.DateTime.Now.Minute + "_" + System.DateTime.Now.Second;
                    // Create replaces an existing file of the same name; the stream is closed even
                    // if writing fails. The path is relative to the working directory.
                    using (FileStream s = new FileStream("../../../../LorsaZoContent/screenshots/Screen" + t + ".png", FileMode.Create))
                    {
                        render.SaveAsPng(s, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height);
                        s.Flush();
                    }
                    this.takeScreen = false;
                }
                #endregion
            }

            // Splash is drawn over everything until the fade finishes. Its color is scaled by the
            // current fade alpha.
            if (!pFade.Finished)
            {
                DepthStencilState originalDepthState = graphics.GraphicsDevice.DepthStencilState;
                RasterizerState originalRState = graphics.GraphicsDevice.RasterizerState;
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                spriteBatch.Draw(pSplash, GraphicsDevice.Viewport.TitleSafeArea, Color.White * pFade.Merged);
                spriteBatch.End();
                graphics.GraphicsDevice.RasterizerState = originalRState;
                graphics.GraphicsDevice.DepthStencilState = originalDepthState;
            }

            base.Draw(gameTime);
        }
    }
}
