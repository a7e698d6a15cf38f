/*
 * Starts a driver and follows it from the splash, with help shown and sound slot 8 playing,
 * through the fade to the title and into menu 1.
 */
extern alias Game;

using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Xbox_360_Test_One.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashScreensFadeToTheTitleAndStartOpensMenu1()
        {
            using (Driver d = new Driver())
            {
                Assert.Equal(2, d.State);
                Assert.Equal(SoundState.Playing, d.Get<SoundEffectInstance[]>("soundEngineInstance")[8].State);
                Assert.True(d.Get<bool>("helpMenuState"));
                d.Press(Keys.B);
                Assert.False(d.Get<bool>("helpMenuState"));

                d.Frame(100);
                Assert.Equal(2, d.State);
                Assert.Equal(220, d.Get<byte>("splashColor"));
                // The fade is at color 220 after 100 frames, and state 0 arrives within 700 more,
                // with the splash timer at 600.
                d.Until(() => d.State == 0, 700);
                Assert.Equal(600, d.Get<int>("splashTimer"));
                Assert.Equal(0, d.Menu);

                d.Press(Keys.Enter);
                d.Until(() => d.Menu == 1);
                Assert.True(Directory.Exists(d.Container));
            }
        }
    }
}
