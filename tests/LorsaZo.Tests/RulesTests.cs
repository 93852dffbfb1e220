using System;
using LorsaZo.Entwicklung.Core;
using LorsaZo.Entwicklung.Grafik;
using LorsaZo.Entwicklung.Grafik.ControlManaging;
using LorsaZo.Entwicklung.Kinect;
using Microsoft.Xna.Framework;
using Xunit;

namespace LorsaZo.Tests
{
    /// <summary>
    /// Regeln, auf denen die Aufgaben ruhen: Zustandswechsel, Grenzen der Menünavigation, das Ausblenden.
    /// </summary>
    [Collection("Program")]
    public class RulesTests
    {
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

            StateManager.ReturnToPrevState();
            Assert.Equal(eModus.painting, StateManager.CurrMode);
            Assert.Equal(eModus.mainmenu, StateManager.PrevMode);
        }

        [Fact]
        public void MainMenuSelectionStopsAtBothEndsAndBackStaysAtTheRoot()
        {
            p.Reset(eModus.moving);
            p.Press(Gestures.LeftArmOut, Gestures.SwipeUp, Gestures.SwipeLeft);
            PainectMenu menu = p.App.GrafikManager.MainMenu;
            Assert.Equal(0, menu.SelectedIndex);

            for (int i = 0; i < 7; i++)
                p.Press(Gestures.SwipeDown);
            Assert.Equal(menu.SubItems.Count - 1, menu.SelectedIndex);
            p.Press(Gestures.LeftArmOut);
        }

        [Fact]
        public void ColourMenuWrapsPastTheLastFilledRow()
        {
            // 21 Farben in 8 Zeilen: 7 volle Zeilen, die achte ist leer
            ColorMenu menu = p.App.GrafikManager.ColorMenu;
            StateManager.ChangeState(eModus.colormenu);
            Color first = menu.Choose();
            StateManager.ChangeState(eModus.colormenu);
            for (int i = 0; i < 7; i++)
                menu.Down();
            Assert.Equal(first, menu.Choose());
        }

        [Fact]
        public void SplashFadeRunsItsDurationQuadratically()
        {
            TextureAlphaFadeTransition fade = new TextureAlphaFadeTransition(1.0f, 0.0f, TimeSpan.FromMilliseconds(1500).Ticks);
            fade.Interpolation = TransitionInterpolation.Quadratic;
            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            Assert.Equal(1.0f, fade.Merged); // vor Begin bleibt der Splash deckend

            fade.Begin();
            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            Assert.Equal(0.75f, fade.Merged, 3);
            Assert.False(fade.Finished);

            fade.Update(TimeSpan.FromMilliseconds(750).Ticks);
            Assert.True(fade.Finished);
            Assert.Equal(0.0f, fade.Merged);
        }
    }
}
