/*
 * Checks the rules the program's features rest on, mostly by calling StateManager, menu and
 * control members directly instead of through gestures: mode history, menu selection bounds and
 * wrap-around, control layout, fading and re-parenting, container mouse handling, and the timing
 * of the fade transition. Several tests build fresh menus with NewMenus and advance them with
 * ProgramFixture.Tick, leaving the application's own menus alone. Where no public member exposes a
 * state, a private field is read by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Grafik;
using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.Kinect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace LorsaZo.Tests
{
    /// <summary>
    /// Regeln, auf denen die Aufgaben ruhen: Zustandswechsel, Grenzen der Menünavigation, das Ausblenden.
    /// </summary>
    [Collection("Program")]
    public class RulesTests
    {
        /// <summary>
        /// Shared fixture injected for the "Program" collection; it gives access to the same
        /// running application as ProgramTests.
        /// </summary>
        private readonly ProgramFixture p;

        public RulesTests(ProgramFixture program)
        {
            p = program;
        }

        [Fact]
        public void ReturnToPrevStateSwapsCurrentAndPreviousMode()
        {
            StateManager.ChangeState(eModus.painting);
            StateManager.ChangeState(eModus.mainmenu);
            Assert.Equal(eModus.painting, StateManager.PrevMode);

            // After painting then mainmenu, returning swaps the pair: painting becomes current and
            // mainmenu becomes previous.
            StateManager.ReturnToPrevState();
            Assert.Equal(eModus.painting, StateManager.CurrMode);
            Assert.Equal(eModus.mainmenu, StateManager.PrevMode);
        }

        [Fact]
        public void MainMenuSelectionStopsAtBothEndsAndBackStaysAtTheRoot()
        {
            p.Reset(eModus.moving);
            // Up at index 0 stays at 0, and Left at the root does not leave the menu.
            p.Press(Gestures.LeftArmOut, Gestures.SwipeUp, Gestures.SwipeLeft);
            PainectMenu menu = p.App.GrafikManager.MainMenu;
            Assert.Equal(0, menu.SelectedIndex);

            // Seven downs are more than needed, so the selection must stop at the last entry
            // instead of wrapping.
            for (int i = 0; i < 7; i++)
                p.Press(Gestures.SwipeDown);
            Assert.Equal(menu.SubItems.Count - 1, menu.SelectedIndex);
            p.Press(Gestures.LeftArmOut);
        }

        private static bool Highlighted(Control menu, string button)
        {
            Control b = menu.Controls.toArray.First(c => c.Name == button);
            // Reads the button's private hover flag; First throws if no control has the given
            // name.
            return (bool)typeof(Button).GetField("pHoverEffectActive", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
        }

        [Fact]
        public void MainMenuJumpFirstClearsTheRootSelection()
        {
            ContainerManager menus = p.NewMenus();
            PainectMenu menu = menus.MainMenu;
            menu.SubItems.Add(new MenuItem("A", delegate { }, menu));
            menu.SubItems.Add(new MenuItem("B", delegate { }, menu));
            StateManager.ChangeState(eModus.mainmenu);
            menu.Visible = true;
            menu.Next();
            // Ticks let the hover state settle before the private flag is read.
            ProgramFixture.Tick(menus, 400);
            Assert.True(Highlighted(menu, "P1"));

            // JumpFirst resets the root selection to -1 and clears the highlight on the first
            // entry.
            menu.JumpFirst();
            ProgramFixture.Tick(menus, 400);
            Assert.Equal(-1, menu.SelectedIndex);
            Assert.False(Highlighted(menu, "P1"));
        }

        [Fact]
        public void ColourMenuWrapsPastTheLastFilledRow()
        {
            // 21 Farben in 8 Zeilen: 7 volle Zeilen, die achte ist leer
            ColorMenu menu = p.App.GrafikManager.ColorMenu;
            StateManager.ChangeState(eModus.colormenu);
            Color first = menu.Choose();
            StateManager.ChangeState(eModus.colormenu);
            // Rows 0 to 6 are full; six downs reach row 6, and the seventh skips empty row 7 and
            // wraps to row 0, back to the first colour.
            for (int i = 0; i < 7; i++)
                menu.Down();
            Assert.Equal(first, menu.Choose());

            // 19 Farben zu 3 Spalten: Zeile 6 hat nur eine Farbe, Zeile 7 keine (Steuerelemente
            // gleichen Namens stehen nur einmal in einem Behälter)
            Color[] palette = ColorMenu.GetColorsFromPalette().Take(19).ToArray();
            ContainerManager menus = p.NewMenus();
            // The application's colour menu is removed first, because the container keeps only one
            // control of a given name.
            menus.Controls.Remove(menus.ColorMenu);
            ColorMenu small = new ColorMenu(menus, palette, 8);
            // Up from row 0 wraps to row 6, the last filled row, whose only colour is index 6 * 3
            // + 0 = 18.
            small.Up();
            small.Left();
            Assert.Equal(palette[18], small.Choose());
            small.Down();
            small.Right();
            small.Up();
            // Down wraps to row 0, Right moves to column 1, and Up finds no column 1 in row 6, so
            // it lands on row 5: 5 * 3 + 1 = 16.
            Assert.Equal(palette[16], small.Choose());
        }

        [Fact]
        public void ControlsKeepPlaceParentAndVisibilityThroughMovesAndFades()
        {
            ContainerManager menus = p.NewMenus();
            StateManager.ChangeState(eModus.mainmenu);
            Control probe = new Control("Probe", new Texture2D(p.App.GraphicsDevice, 40, 20));
            probe.Parent = menus;
            probe.Location = new Point(100, 50);
            ProgramFixture.Tick(menus, 10);

            // AutoSize: eine Textur anderer Größe lässt das Steuerelement an seinem Ort
            probe.Texture = new Texture2D(p.App.GraphicsDevice, 60, 30);
            // Location stays (100, 50) while the size follows the new 60 x 30 texture.
            Assert.Equal(new Rectangle(100, 50, 60, 30), probe.Bounds);

            // Ganz außerhalb des sichtbaren Bereichs wird nichts gezeichnet
            probe.Location = new Point(5000, 5000);
            ProgramFixture.Tick(menus, 10);
            SpriteBatch batch = new SpriteBatch(p.App.GraphicsDevice);
            batch.Begin();
            // Only checks that drawing a control far outside the view completes; nothing is
            // asserted.
            probe.Draw(new GameTime(), batch);
            batch.End();
            probe.Location = new Point(100, 50);
            ProgramFixture.Tick(menus, 10);

            // Ein zweites Ausblenden während des Ausblendens hält es, ein Einblenden kehrt es um
            probe.Visible = false;
            ProgramFixture.Tick(menus, 100);
            // Hiding again during the fade does not restart it, and after 400 ms the control is
            // hidden.
            probe.Visible = false;
            ProgramFixture.Tick(menus, 400);
            Assert.False(probe.Visible);
            probe.Visible = true;
            ProgramFixture.Tick(menus, 400);
            probe.Visible = false;
            ProgramFixture.Tick(menus, 100);
            // Showing during the fade-out reverses it, so the control ends visible.
            probe.Visible = true;
            ProgramFixture.Tick(menus, 400);
            Assert.True(probe.Visible);

            // Ein Steuerelement wechselt den Behälter
            Control other = new Control("Other");
            other.Parent = menus;
            // Moving probe under other also puts it in other's Controls, which then holds exactly
            // one control.
            probe.Parent = other;
            Assert.Same(other, probe.Parent);
            Assert.Equal(1, other.Controls.Count);
        }

        [Fact]
        public void ContainerMouseFollowsAbsoluteAndRelativeMovesAndIgnoresEmptyPresses()
        {
            ContainerManager menus = p.NewMenus();
            // Noch ohne Update hat kein Menü sichtbare Grenzen: Drücken und Loslassen gehen ins Leere
            menus.PerformMouseDown();
            menus.PerformMouseUp();

            Control probe = new Control("Probe");
            probe.Parent = menus;
            probe.Location = new Point(100, 100);
            ProgramFixture.Tick(menus, 10);
            menus.PerformMouseMoveTo(new Vector2(110, 110));
            Assert.True(probe.MouseHovers);
            // A relative move by zero keeps the pointer where the absolute move put it, so the
            // hover stays.
            menus.PerformMouseMove(Vector2.Zero);
            Assert.True(probe.MouseHovers);
        }

        [Fact]
        public void SplashFadeRunsItsDurationQuadratically()
        {
            TextureAlphaFadeTransition fade = new TextureAlphaFadeTransition(1.0f, 0.0f, TimeSpan.FromMilliseconds(1500).Ticks);
            fade.Interpolation = TransitionInterpolation.Quadratic;
            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            // Update before Begin does not advance the fade, so the value stays at its start of 1.
            Assert.Equal(1.0f, fade.Merged); // vor Begin bleibt der Splash deckend

            fade.Begin();
            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            // Half the duration with quadratic interpolation gives 1 - 0.5² = 0.75.
            Assert.Equal(0.75f, fade.Merged, 3);
            Assert.False(fade.Finished);

            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            // The second 750 ms reaches the full 1500 ms, so the fade is finished and holds its
            // end value 0.
            Assert.True(fade.Finished);
            Assert.Equal(0.0f, fade.Merged);

            // Zwischen zwei Teilwerten beginnt und endet der Übergang bei den eingestellten Werten
            foreach (TransitionInterpolation interpolation in new[] { TransitionInterpolation.Quadratic, TransitionInterpolation.SquareRoot })
            {
                TextureAlphaFadeTransition part = new TextureAlphaFadeTransition(0.25f, 0.75f, 1000);
                part.Interpolation = interpolation;
                part.Begin();
                // Durations here are raw ticks; zero elapsed gives the start value and 1000 ticks
                // the end value, for both interpolations.
                part.Update(0);
                Assert.Equal(0.25f, part.Merged);
                part.Update(1000);
                Assert.Equal(0.75f, part.Merged);
            }
        }
    }
}
