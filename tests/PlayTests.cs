/*
 * Writes games to the device with SavedGame, plays each through Driver, and checks what their
 * sentences do in play: movement, scores and victory, sounds and rumble, and switching maps.
 * Object rows are x, y, width, height and solid. Sentences are given as raw rows and checked only
 * by their effects.
 */
extern alias Game;

using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game::Xbox_360_Test_One;
using GamePad = Game::Microsoft.Xna.Framework.Input.GamePad;

namespace Xbox_360_Test_One.Tests
{
    /// <summary>
    /// Games put on the device, played from menu 2: their sentences run on the pad's input.
    /// </summary>
    public class PlayTests
    {
        [Fact]
        public void APadTriggerMovesAnObjectThroughUnsolidOnesUpToASolidOne()
        {
            using (Driver d = new Driver())
            {
                // Objects sit at x 0, 300 and 600, each 150 wide; the middle one is not solid.
                new SavedGame().Map(new[] { new[] { 0, 0, 150, 150, 1 }, new[] { 300, 0, 150, 150, 0 }, new[] { 600, 0, 150, 150, 1 } },
                    new[] { 19, 0, 0, 0, 0, 0, 13, 0, 0, 0 }).Write(d.Container, "Mover");
                d.Play("Mover");
                d.Frame(10);
                Assert.Equal(0, d.World.gMap[0].gObject[0].getPosX());

                // Ten frames with H held move object 0 by 50.
                d.Hold(Keys.H);
                d.Frame(10);
                Assert.Equal(50, d.World.gMap[0].gObject[0].getPosX());
                d.Frame(100);
                d.Release();
                d.Frame();
                // It passes the unsolid object and stops at 450, where its right edge, 450 + 150,
                // meets the solid object at 600, which does not move.
                Assert.Equal(450, d.World.gMap[0].gObject[0].getPosX());
                Assert.Equal(600, d.World.gMap[0].gObject[2].getPosX());
            }
        }

        [Fact]
        public void TimersCollisionsAndScoreComparesLeadToVictoryAndItsPhrase()
        {
            using (Driver d = new Driver())
            {
                // Objects 0 and 1 touch, since 0 + 150 reaches 150, while object 2 at 400 stays
                // clear of object 1's edge at 300.
                new SavedGame().Map(new[] { new[] { 0, 0, 150, 150, 1 }, new[] { 150, 0, 150, 150, 1 }, new[] { 400, 0, 150, 150, 1 } },
                    new[] { 31, 50, 0, 0, 0, 0, 27, 0, 0, 0 },
                    new[] { 1, 0, 0, 3, 1, 0, 27, 1, 0, 0 },
                    new[] { 1, 0, 0, 3, 2, 0, 27, 2, 0, 0 },
                    new[] { 7, 0, 0, 0, 3, 0, 1, 0, 0, 0 },
                    new[] { 2, 0, 0, 0, 0, 0, 3, 1, 0, 0 }).Write(d.Container, "Winner", "", "You win");
                d.Play("Winner");
                Assert.Equal(0, d.World.getVictoryState());
                d.Until(() => d.Get<bool>("phraseActive"));
                Assert.Equal(1, d.World.getVictoryState());
                // Phrase index 1 is the second phrase written, You win.
                Assert.Equal(1, d.Get<int>("selectedPhrase"));
                Assert.True(d.World.getGlobalScore(0) > 3);
                Assert.True(d.World.getGlobalScore(1) > d.World.getGlobalScore(0));
                Assert.Equal(0, d.World.getGlobalScore(2));
            }
        }

        [Fact]
        public void SoundsPlayAndStopAndRumbleGoesToThePad()
        {
            using (Driver d = new Driver())
            {
                new SavedGame().Map(new int[0][],
                    new[] { 32, 0, 0, 0, 0, 0, 42, 5, 0, 0 },
                    new[] { 20, 0, 0, 0, 0, 0, 44, 5, 0, 0 },
                    new[] { 23, 0, 0, 0, 0, 0, 46, 0, 0, 0 }).Write(d.Container, "Noisy");
                d.Play("Noisy");
                d.Frame();
                // Sound slot 5 plays after one frame, and A stops it.
                SoundEffectInstance sound = d.Get<SoundEffectInstance[]>("soundEngineInstance")[5];
                Assert.Equal(SoundState.Playing, sound.State);
                d.Press(Keys.A);
                Assert.Equal(SoundState.Stopped, sound.State);

                // The pad's rumble is read from GamePad's private static vibration field. Y sets
                // pad 0 to full, and it is back at zero five frames later.
                Vector2[] vibration = (Vector2[])typeof(GamePad).GetField("vibration", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(Vector2.Zero, vibration[0]);
                d.Press(Keys.Y);
                Assert.Equal(Vector2.One, vibration[0]);
                d.Frame(5);
                Assert.Equal(Vector2.Zero, vibration[0]);
            }
        }

        [Fact]
        public void GotoMapRunsTheOtherMapsSentences()
        {
            using (Driver d = new Driver())
            {
                new SavedGame()
                    .Map(new int[0][], new[] { 20, 0, 0, 0, 0, 0, 36, 1, 0, 0 })
                    .Map(new int[0][], new[] { 32, 0, 0, 0, 0, 0, 3, 1, 0, 0 })
                    .Write(d.Container, "Mapped", "", "Map one");
                d.Play("Mapped");
                // Three frames on map 0 show no phrase; A moves play to map 1, whose sentence
                // makes a phrase active.
                d.Frame(3);
                Assert.Equal(0, d.World.getCurrentMap());
                Assert.False(d.Get<bool>("phraseActive"));
                d.Press(Keys.A);
                Assert.Equal(1, d.World.getCurrentMap());
                Assert.True(d.Get<bool>("phraseActive"));
            }
        }
    }
}
