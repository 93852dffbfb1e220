/*
 * Drives the running application through the shared fixture and checks the results in captured
 * frames and in the static state of StateManager, Voxel and Application. Most tests first put the
 * program into a known mode with Reset, then feed gestures or mouse positions and assert the
 * resulting mode, brush values or pixel colours. The mouse-driven tests treat screen centre (512,
 * 384) as the cursor's world origin. StateManager, Voxel and Application keep static state that
 * outlives a single test, so tests set the mode they need rather than depending on run order. Some
 * tests build fresh menus with NewMenus after choosing the mode those menus should start under.
 */
using System.IO;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.Kinect;
using LorsaZo.Entwicklung.PolyVox;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace LorsaZo.Tests
{
    /// <summary>
    /// Die Aufgaben des Programms, in der laufenden Anwendung: Eingaben als Gesten und Mausbewegungen,
    /// Ergebnisse im gezeichneten Bild und in den Zuständen der Manager.
    /// </summary>
    [Collection("Program")]
    public class ProgramTests
    {
        /// <summary>
        /// Constructor-injected xUnit fixture for the "Program" collection, so every test here
        /// drives the same application instance.
        /// </summary>
        private readonly ProgramFixture p;

        public ProgramTests(ProgramFixture program)
        {
            p = program;
        }

        [Fact]
        public void StartReachesStageFiveAndDrawsTheScene()
        {
            // PolyvoxManager and CurrentProjekt are static on Application; the other three
            // managers belong to the running instance.
            Application app = p.App;
            Assert.NotNull(app.GrafikManager);
            Assert.NotNull(app.KinectManager);
            Assert.NotNull(app.InputManager);
            Assert.NotNull(Application.PolyvoxManager);
            Assert.NotNull(Application.CurrentProjekt);

            // The frames advanced here must outlast the 1.5 s splash fade, or the background
            // checks below would see the splash instead of LightGray.
            p.Frame(100); // Splash blendet in 1,5 s aus
            Color[] frame = p.Capture();
            Assert.Equal(Color.LightGray, ProgramFixture.At(frame, 300, 700));
            Assert.NotEqual(Color.LightGray, ProgramFixture.At(frame, 512, 384)); // Cursor
            Assert.NotEqual(Color.LightGray, ProgramFixture.At(frame, 25, 25)); // Modus-Symbol
            // Kinect-Symbol: "verbunden" (x 50, y 0 im Symbolblatt), da der Ersatz Bilder liefert
            Texture2D icons = ContentManager.loadContent<Texture2D>("textures/pic_info");
            // One texel is read from the icon sheet and compared with the screen pixel, so the
            // expectation follows the sheet's content instead of a fixed colour.
            Color[] connected = new Color[1];
            icons.GetData(0, new Rectangle(75, 25, 1, 1), connected, 0, 1);
            Assert.Equal(connected[0], ProgramFixture.At(frame, 25, 75));
        }

        [Fact]
        public void SphereShowsInBrushColourAndDensityZeroErasesIt()
        {
            p.Reset(eModus.moving);
            Voxel.SetColor(Color.Red);
            Application.PolyvoxManager.SetSphereAt(new Vector3(15, 0, 0), 4);
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(p.Capture(), 15, 0)));

            // With density zero the same sphere call clears voxels, so repeating the earlier
            // centre and radius returns the pixel to background.
            Voxel.SetDensity((byte)0);
            Application.PolyvoxManager.SetSphereAt(new Vector3(15, 0, 0), 4);
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(p.Capture(), 15, 0));
        }

        [Fact]
        public void CalibrationSwitchesToMovingWhenTheLeftHandComesDown()
        {
            p.Reset(eModus.calibration);
            p.Gesture(Gestures.LeftHandUp);
            // The gesture alone leaves the mode unchanged; only the following Frame applies the
            // switch, which is why the test advances one frame before checking again.
            Assert.Equal(eModus.calibration, StateManager.CurrMode);
            p.Frame();
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            // After calibration the hand-up toggle from moving is set to lead to painting.
            Assert.Equal(eModus.painting, StateManager.MoveChangeMode);
        }

        [Fact]
        public void MovingMovesTheCursorWithoutPaintingAndHandUpReturns()
        {
            p.Reset(eModus.eraser);
            // From eraser, hand up switches to moving and remembers eraser, so the second press at
            // the end returns to it.
            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.moving, StateManager.CurrMode);

            // Offset (+20, -10) from the screen centre becomes cursor (20, 10, 0): screen y grows
            // downward while world y grows upward.
            p.MouseTo(512 + 20, 384 - 10);
            Assert.Equal(new Vector3(20, 10, 0), p.App.GrafikManager.Cursor.Position);
            // The midpoint of the cursor's path stays background, showing that moving mode draws
            // nothing.
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(p.Capture(), 10, 5));

            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.eraser, StateManager.CurrMode);
        }

        [Fact]
        public void PaintingDrawsALineAndTheEraserRemovesIt()
        {
            p.Reset(eModus.painting);
            Voxel.SetColor(Color.Red);
            p.MouseTo(512 + 20, 384);
            Color[] frame = p.Capture();
            // The cursor went from (0, 0) to (20, 0), so (5, 0) and (15, 0) both lie on the
            // painted line.
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(frame, 5, 0)));
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(frame, 15, 0)));

            // Hauptmenü > Modus > Radieren
            p.Press(Gestures.LeftArmOut, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeRight);
            // The second Press picks the eraser entry in the submenu; choosing it sets the brush
            // density to zero, as the next assertions show.
            p.Press(Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeRight);
            Assert.Equal(eModus.eraser, StateManager.CurrMode);
            Assert.Equal(0, Voxel.CurrentVoxel.getDensity());

            // Moving back over the same segment with density zero clears both sample points.
            p.MouseTo(512, 384);
            frame = p.Capture();
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(frame, 5, 0));
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(frame, 15, 0));
        }

        [Fact]
        public void CameraModesMovePositionOrTargetAndHandUpTogglesThem()
        {
            p.Reset(eModus.cameraModeOrbital);
            p.MouseTo(512 + 10, 384);
            // Orbital mode moves the camera position while LookAt stays at the origin; look mode
            // below does the reverse.
            Assert.NotEqual(new Vector3(0, 0, 75), p.App.GrafikManager.Camera.Position);
            Assert.Equal(Vector3.Zero, p.App.GrafikManager.Camera.LookAt);

            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.cameraModeLook, StateManager.CurrMode);
            Vector3 position = p.App.GrafikManager.Camera.Position;
            p.MouseTo(512, 384);
            Assert.Equal(position, p.App.GrafikManager.Camera.Position);
            Assert.NotEqual(Vector3.Zero, p.App.GrafikManager.Camera.LookAt);

            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.cameraModeOrbital, StateManager.CurrMode);
        }

        [Fact]
        public void MainMenuOpensLayersShapesNewProjectAndCloses()
        {
            p.Reset(eModus.moving);
            Voxel.SetColor(Color.Red);
            p.Press(Gestures.LeftArmOut);
            Assert.Equal(eModus.mainmenu, StateManager.CurrMode);
            Assert.True(p.App.GrafikManager.MainMenu.Visible);

            // Formen > Kugel: Kugel mit Radius 10 * Pinseldicke um den Cursor
            StateManager.LastDensity = 1;
            p.Press(Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeRight, Gestures.SwipeDown, Gestures.SwipeRight);
            Assert.Equal("Kugel", p.App.GrafikManager.MainMenu.SelectedItem.SelectedItem.Text);
            // Menü schließen, damit die Kugel frei zu sehen ist
            p.Press(Gestures.LeftArmOut);
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(p.Capture(), 7, 0)));

            // Projekt öffnen und zurück: Ab/Auf wählen wieder in der ersten Ebene; dann Projekt > Neu
            p.Press(Gestures.LeftArmOut, Gestures.SwipeRight, Gestures.SwipeLeft, Gestures.SwipeDown);
            Assert.Equal(1, p.App.GrafikManager.MainMenu.SelectedIndex);
            // Up returns to Projekt, Right enters it, Down and Right choose Neu, and LeftArmOut
            // closes the menu, after which the sphere is gone.
            p.Press(Gestures.SwipeUp, Gestures.SwipeRight, Gestures.SwipeDown, Gestures.SwipeRight, Gestures.LeftArmOut);
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(p.Capture(), 7, 0));
        }

        [Fact]
        public void QuickMenuPerformsTheChosenButtonOnRelease()
        {
            p.Reset(eModus.painting);
            p.Gesture(Gestures.LeftArmForward);
            Assert.Equal(eModus.quickmenu, StateManager.CurrMode);
            // Holding the arm while swiping picks the camera button, but the action waits: the
            // mode is still quickmenu until a frame passes without the gesture.
            p.Gesture(Gestures.LeftArmForward, Gestures.SwipeUpperRight); // Kamera
            p.Gesture(Gestures.LeftArmForward);
            Assert.Equal(eModus.quickmenu, StateManager.CurrMode);

            p.Frame();
            Assert.Equal(eModus.cameraModeOrbital, StateManager.CurrMode);

            // Ein Schnellmenü ohne Einträge lässt sich zeigen
            StateManager.ChangeState(eModus.painting);
            // A freshly built quick menu has no entries; showing it keeps SelectedIndex at -1.
            QuickMenu empty = p.NewMenus().QuickMenu;
            empty.Visible = true;
            Assert.Equal(-1, empty.SelectedIndex);
        }

        [Fact]
        public void ColourMenuSetsTheChosenPaletteColourAsBrush()
        {
            p.Reset(eModus.painting);
            // Schnellmenü > Farbpalette
            p.Gesture(Gestures.LeftArmForward);
            p.Gesture(Gestures.LeftArmForward, Gestures.SwipeLowerRight);
            // The chosen quick-menu action only runs on a later frame, so two frames pass before
            // the colour menu is active.
            p.Frame(2);
            Assert.Equal(eModus.colormenu, StateManager.CurrMode);

            // 21 Farben in 8 Zeilen zu 3 Spalten: Zeile 1, Spalte 1 ist Palettenfarbe 4
            p.Press(Gestures.SwipeRight, Gestures.SwipeDown, Gestures.LeftHandUp);
            Assert.Equal(4, Voxel.CurrentVoxel.getMaterial());
            Assert.Equal(eModus.painting, StateManager.CurrMode);
        }

        [Fact]
        public void ScreenshotFromTheMainMenuWritesAPng()
        {
            p.Reset(eModus.moving);
            // Four downs select the screenshot entry; after it runs the program is back in moving
            // mode.
            p.Press(Gestures.LeftArmOut, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeRight);
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            string[] files = Directory.GetFiles(p.Screenshots, "Screen*.png");
            // Exactly one PNG must exist, and the file is deleted below so later runs start
            // without it.
            Assert.Single(files);
            Assert.True(new FileInfo(files[0]).Length > 0);
            File.Delete(files[0]);
        }

        [Fact]
        public void SavedDrawingComesBackWhenLoaded()
        {
            // Ein Linienzug (die zweite Linie beginnt am Ende der ersten), dann eine Kugel
            p.Reset(eModus.painting);
            Voxel.SetColor(Color.Red);
            p.MouseTo(512 + 20, 384);
            // Target (20, 10) continues from (20, 0), so the second line runs up from the end of
            // the first; its midpoint (20, 5) is checked after loading.
            p.MouseTo(512 + 20, 384 - 10);
            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            Application.PolyvoxManager.SetSphereAt(new Vector3(-15, 0, 0), 4);

            // Hauptmenü > Projekt > Speichern, dann NEW wählen
            p.Press(Gestures.LeftArmOut, Gestures.SwipeRight, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeDown, Gestures.SwipeRight);
            Assert.Equal(eModus.savemenu, StateManager.CurrMode);
            // In the save menu the initial field is NEW, so confirming it saves under a new name
            // and leaves the menu.
            p.Press(Gestures.LeftHandUp);
            Assert.Equal(eModus.moving, StateManager.CurrMode);

            // Projekt > Neu leert die Zeichnung
            p.Press(Gestures.LeftArmOut, Gestures.SwipeRight, Gestures.SwipeDown, Gestures.SwipeRight, Gestures.LeftArmOut);
            Assert.Equal(Color.LightGray, ProgramFixture.AtWorld(p.Capture(), -15, 0));

            // Das Lademenü liest die Projekte beim Start: ein neu gebautes zeigt das gespeicherte zuerst
            StateManager.ChangeState(eModus.loadmenu);
            ContainerManager menus = p.NewMenus();
            // Loading replaces the empty drawing: the sphere at (-15, 0) and the midpoints of both
            // lines are red again.
            menus.ProjectMenu.ChooseToLoad();
            Assert.Equal(eModus.moving, StateManager.CurrMode);
            Color[] frame = p.Capture();
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(frame, -15, 0)));
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(frame, 10, 0)));
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(frame, 20, 5)));

            // Ein Name, den es nicht gibt, lässt die Zeichnung, wie sie ist
            SaveLoad.LoadGameFile("fehlt");
            Assert.True(ProgramFixture.IsRed(ProgramFixture.AtWorld(p.Capture(), -15, 0)));

            // Neun Projekte: NEW ist das zehnte Feld (Zeile 4, Spalte 1 bei 8 Zeilen), erreicht
            // über die leeren Zeilen 5 bis 7; das neue Projekt überschreibt kein altes
            string folder = Path.Combine(p.Root, "SavedGames", "LorsaZo");
            // Eight empty files plus the saved project give nine entries, so NEW is the tenth
            // field.
            for (int i = 1; i <= 8; i++)
                File.WriteAllText(Path.Combine(folder, "X" + i + ".sav"), "");
            StateManager.ChangeState(eModus.savemenu);
            ProjectMenu projects = p.NewMenus().ProjectMenu;
            projects.Up();
            projects.Right();
            projects.ChooseToSave();
            // Ten files means the save added a new file instead of replacing one of the nine.
            Assert.Equal(10, Directory.GetFiles(folder, "*.sav").Length);
            foreach (string file in Directory.GetFiles(folder))
                File.Delete(file);
            // A static bubble-menu button is built with a hover texture.
            Assert.NotNull(new Button("Projekt", ButtonType.PBubbleMenuStatic, 0).HoverTexture);
        }
    }
}
