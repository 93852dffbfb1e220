using System;
using System.IO;
using System.Linq;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.Kinect;
using LorsaZo.Entwicklung.Kinect.GestureEvents;
using LorsaZo.Entwicklung.PolyVox;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorsaZo.Tests
{
    /// <summary>
    /// Eine Anwendung für alle Programmtests, Bild für Bild mit RunOneFrame. Der Kinect-Ersatz liefert
    /// eine ruhige Pose, damit KinectManager verfolgt; Gesten kommen als KinectState-Flags hinzu.
    /// Arbeitsordner, Speicherordner (HOME) und Screenshot-Ordner liegen in einem Temp-Ordner.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public const string Neutral = "ShoulderLeft=-0.2,0.4,2 ElbowLeft=-0.25,0.1,2 HandLeft=-0.25,-0.2,2 "
            + "ShoulderRight=0.2,0.4,2 ElbowRight=0.25,0.1,2 HandRight=0.25,-0.2,2";

        public Application App { get; private set; }
        public string Root { get; private set; }
        public string Screenshots { get { return Path.Combine(Root, "LorsaZoContent", "screenshots"); } }

        public ProgramFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "lorsazo-" + Guid.NewGuid().ToString("N"));
            string run = Path.Combine(Root, "bin", "x86", "Debug", "run");
            Directory.CreateDirectory(run);
            Directory.CreateDirectory(Screenshots);
            Environment.CurrentDirectory = run;
            Environment.SetEnvironmentVariable("HOME", Root);
            string frames = Path.Combine(Root, "frames.txt");
            File.WriteAllText(frames, Neutral);
            Environment.SetEnvironmentVariable("LORSAZO_KINECT_FRAMES", frames);

            App = new Application();
            // Ein Update je RunOneFrame: kein Nachholen verpasster Zeitschritte zwischen den Testschritten
            App.IsFixedTimeStep = false;
            for (int i = 0; i < 400 && !(App.InputManager != null && App.KinectManager.IsTracking); i++)
                App.RunOneFrame();
        }

        /// <summary>Ein Bild ohne Eingabe.</summary>
        public void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
                App.RunOneFrame();
        }

        /// <summary>Gesten, wie KinectManager sie meldet, für genau ein Bild (gehalten, wenn wiederholt).</summary>
        public void Gesture(params Gestures[] gestures)
        {
            foreach (Gestures g in gestures)
                App.KinectManager.enqueueGesture(this, new GestureEventArgs(g, StateManager.CurrMode));
            App.RunOneFrame();
        }

        /// <summary>Jede Geste für ein Bild, danach ein Bild ohne sie (losgelassen).</summary>
        public void Press(params Gestures[] gestures)
        {
            foreach (Gestures g in gestures)
            {
                Gesture(g);
                App.RunOneFrame();
            }
        }

        /// <summary>Neues Projekt, Kamera und Cursor im Ursprung, schwarzer dicker Pinsel, Modus gesetzt.</summary>
        public void Reset(eModus mode)
        {
            StateManager.ChangeState(eModus.preStart);
            MouseTo(512, 384);
            Application.CurrentProjekt = new Projekt("NEW");
            App.GrafikManager.Camera.Position = new Vector3(0, 0, 75);
            App.GrafikManager.Camera.LookAt = Vector3.Zero;
            App.GrafikManager.Cursor.SetTo(Vector3.Zero);
            Voxel.SetDensity(3);
            Voxel.SetColor(Color.Black);
            StateManager.ChangeState(mode);
            Frame();
        }

        /// <summary>Bildpunkt eines Weltpunkts in der Ebene z = 0 bei Startkamera (75 vor dem Ursprung, 45°).</summary>
        public static Color AtWorld(Color[] frame, float x, float y)
        {
            float scale = 384 / (75 * (float)Math.Tan(MathHelper.PiOver4 / 2));
            return At(frame, (int)(512 + x * scale), (int)(384 - y * scale));
        }

        /// <summary>Rot überwiegt deutlich: Pinselfarbe Rot (Palette 5) unter Beleuchtung.</summary>
        public static bool IsRed(Color c)
        {
            return c.R > 60 && c.R > 2 * c.G && c.R > 2 * c.B;
        }

        /// <summary>Ein neuer Menübehälter über dem Fenster, wie GraphicsManager ihn anlegt (liest die Projekte neu).</summary>
        public ContainerManager NewMenus()
        {
            return new ContainerManager(App.GraphicsDevice, App.Window, new SpriteBatch(App.GraphicsDevice));
        }

        /// <summary>Ein Update der Menüs mit der angegebenen vergangenen Zeit.</summary>
        public static void Tick(ContainerManager menus, int milliseconds)
        {
            menus.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds)));
        }

        /// <summary>Bewegt die Maus im Fenster und lässt ein Bild laufen.</summary>
        public void MouseTo(int x, int y)
        {
            Mouse.SetPosition(x, y);
            App.RunOneFrame();
        }

        /// <summary>Das nächste Bild über die Screenshot-Funktion des Programms.</summary>
        public Color[] Capture()
        {
            App.TakeScreenshot();
            App.RunOneFrame();
            string file = Directory.GetFiles(Screenshots, "*.png").Single();
            Texture2D tex;
            using (FileStream s = File.OpenRead(file))
                tex = Texture2D.FromStream(App.GraphicsDevice, s);
            File.Delete(file);
            Color[] data = new Color[tex.Width * tex.Height];
            tex.GetData(data);
            tex.Dispose();
            return data;
        }

        public static Color At(Color[] frame, int x, int y)
        {
            return frame[y * 1024 + x];
        }

        public void Dispose()
        {
            App.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
