/*
 * Drives the full game through Driver with clicks at screen points and key presses, and checks the
 * game's fields by name through Get and the loaded world through World. Most tests first reach
 * menu 1 with ToMenu1. Each test makes its own Driver in a using block, so it starts from a new
 * game.
 */
extern alias Game;

using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using Game::Xbox_360_Test_One;
using Guide = Game::Microsoft.Xna.Framework.GamerServices.Guide;
using VideoPlayer = Game::Microsoft.Xna.Framework.Media.VideoPlayer;

namespace Xbox_360_Test_One.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// The thirteen demos expected on the device after ToMenu1. The folder and the list are
        /// both compared sorted, since neither order is checked.
        /// </summary>
        private static readonly string[] demos = { "VC-AkiNoToki", "VC-RpgDemo", "VC-TownDemo", "VC-HudDemo", "VC-CutsceneDemo", "VC-PlatformDemo", "VC-ScrollerDemo", "VC-ShooterDemo", "VC-MenuDemo", "VC-CrateDemo", "VC-PaddlesDemo", "VC-BreakDemo", "VC-TextDemo" };

        /// <summary>
        /// The name array can have more slots than are filled, so only the first fileNameCounter
        /// entries count as listed.
        /// </summary>
        private static string[] listed(Driver d)
        {
            return d.Get<string[]>("fileNameList").Take(d.Get<int>("fileNameCounter")).ToArray();
        }

        [Fact]
        public void SelectingTheDeviceCopiesTheDemosAndListsThem()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                Assert.Equal(demos.OrderBy(n => n), Directory.GetFiles(d.Container).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(demos.OrderBy(n => n), listed(d).OrderBy(n => n));
                // 10 is the code the storage test sees once the device is dropped, so here the
                // device is still held.
                Assert.NotEqual(10, d.Get<int>("errorMsg"));
            }
        }

        [Fact]
        public void PlayingADemoRunsItsLogicUntilTheEndGameActionOrTheBigButton()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                // Menu 1's top-left button opens menu 2. In its list y 295 selects file 1, and the
                // button at 337,337 starts the selected game in state 1.
                d.Click(250, 260);
                Assert.Equal(2, d.Menu);
                d.Click(890, 295);
                Assert.Equal(1, d.Get<int>("selectedFile"));
                d.Click(337, 337);
                Assert.Equal(1, d.State);
                Assert.Equal(listed(d)[1], d.World.getGameName());
                d.Frame();
                Assert.True(d.Get<bool>("phraseActive"));
                Assert.Equal("Press START to quit the game", d.World.getGamePhrase(d.Get<int>("selectedPhrase")).Trim());

                // Enter leaves play for state 0 on menu 1, the same place the Home press below
                // reaches.
                d.Press(Keys.Enter);
                Assert.Equal(0, d.State);
                Assert.Equal(1, d.Menu);

                d.Click(250, 260);
                d.Click(337, 337);
                Assert.Equal(1, d.State);
                d.Press(Keys.Home);
                Assert.Equal(0, d.State);
                Assert.Equal(1, d.Menu);
                // After leaving play, map 0 of the world holds no sentences.
                Assert.Equal(0, d.World.gMap[0].getLogicCount());
            }
        }

        [Fact]
        public void CreatingAGameTakesItsNameFromTheKeyboardAndOpensTheEditor()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                d.Click(250, 370);
                Assert.Equal(3, d.Menu);
                // The name prompt's answer comes from console input, one line per prompt, and
                // Until waits frames until the editor, state 4, is open.
                Console.SetIn(new StringReader("Hero1\n"));
                d.Click(337, 407);
                d.Until(() => d.State == 4);
                Assert.Equal("Hero1", d.World.getGameName());
                Assert.Equal(2, d.World.gMap[0].getLogicCount());
            }
        }

        [Fact]
        public void GameNamesMustBeLettersAndDigitsAndATakenNameWarns()
        {
            using (Driver d = new Driver())
            {
                Directory.CreateDirectory(d.Container);
                File.WriteAllText(Path.Combine(d.Container, "Taken"), "");
                d.ToMenu1();
                d.Click(250, 370);

                // Three answers in order: a name with a space, which gives error 25 and stays in
                // state 0; an empty one; then the taken name.
                StringReader input = new StringReader("My Game\n\nTaken\n");
                Console.SetIn(input);
                d.Click(337, 407);
                d.Until(() => d.Get<int>("errorMsg") == 25);
                Assert.Equal(0, d.State);
                d.Click(337, 407);
                // Waits until the empty answer has been read, leaving Taken next in the input, and
                // the keyboard request is done; the empty name opens nothing and the name stays at
                // default.
                d.Until(() => input.Peek() == 'T' && d.Get<IAsyncResult>("keyboardResult") == null);
                d.Frame();
                Assert.Equal(0, d.State);
                Assert.Equal("default", d.World.getGameName());
                d.Click(337, 407);
                d.Until(() => d.State == 4);
                // A taken name still opens the editor, with error 30 left set as the warning.
                Assert.Equal(30, d.Get<int>("errorMsg"));
                Assert.Equal("Taken", d.World.getGameName());
            }
        }

        [Fact]
        public void ContinueEditingLoadsTheSelectedGameIntoTheEditor()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                // On menu 3, y 325 selects file 2, and 337,337 opens it in the editor instead of
                // playing it.
                d.Click(250, 370);
                d.Click(890, 325);
                d.Click(337, 337);
                Assert.Equal(4, d.State);
                Assert.Equal(listed(d)[2], d.World.getGameName());
                Assert.Equal(2, d.World.gMap[0].getLogicCount());
            }
        }

        [Fact]
        public void DeletingAGameRemovesItFromTheDeviceAndTheScrolledList()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                d.Click(250, 260);
                // The arrow at 830,600 scrolls the list so firstFile is 1, and y 535 then selects
                // file 10.
                d.Click(830, 600);
                Assert.Equal(1, d.Get<int>("firstFile"));
                d.Click(890, 535);
                Assert.Equal(10, d.Get<int>("selectedFile"));
                string doomed = listed(d)[10];

                // The button at 990,600 deletes the selected file; a frame runs before the device
                // and list are checked.
                d.Click(990, 600);
                d.Frame();
                Assert.False(File.Exists(Path.Combine(d.Container, doomed)));
                // Thirteen demos less the deleted one leave 12, the list is back at its top, and
                // the arrow at 770,600 does not move it above 0.
                Assert.Equal(12, d.Get<int>("fileNameCounter"));
                Assert.DoesNotContain(doomed, listed(d));
                Assert.Equal(0, d.Get<int>("firstFile"));
                d.Click(770, 600);
                Assert.Equal(0, d.Get<int>("firstFile"));
            }
        }

        [Fact]
        public void ChangingThePulledDeviceDropsRequestsAndShowsTheStorageError()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                // B backs out to menu 0; a demo is then removed so that the return to menu 1 with
                // Enter can be seen copying it back.
                d.Press(Keys.B);
                Assert.Equal(0, d.Menu);
                File.Delete(Path.Combine(d.Container, "VC-TextDemo"));
                d.Press(Keys.Enter);
                d.Until(() => d.Menu == 1);
                Assert.True(File.Exists(Path.Combine(d.Container, "VC-TextDemo")));

                d.Click(250, 260);
                // Removing the storage folder under an open menu 2 gives error 9 after one frame;
                // asking to play then drops the device and the request, shows error 10 and returns
                // to menu 0.
                Directory.Delete(d.Storage, true);
                d.Frame();
                Assert.Equal(9, d.Get<int>("errorMsg"));
                d.Click(337, 337);
                Assert.Equal(0, d.Menu);
                Assert.Equal(10, d.Get<int>("errorMsg"));
                Assert.False(d.Get<bool>("GameLoadPlayRequested"));
                Assert.Null(d.Get<object>("gameDevice"));
                Assert.Equal(0, d.State);
            }
        }

        [Fact]
        public void BackOnTheTitleAndTheDoorOnMenu7Exit()
        {
            using (Driver d = new Driver())
            {
                int exits = 0;
                d.Game.Exiting += (s, e) => exits++;
                d.ToMenu1();
                d.Click(250, 480);
                Assert.Equal(7, d.Menu);
                // B closes the tutorial video that the first visit opens, as the trial test shows;
                // the door at 772,337 then exits.
                d.Press(Keys.B);
                d.Click(772, 337);
                Assert.Equal(1, exits);
            }
            using (Driver d = new Driver())
            {
                int exits = 0;
                d.Game.Exiting += (s, e) => exits++;
                // A new driver opens with help shown, so this B closes it, as the start test
                // shows; one exit is counted after A and Escape.
                d.Press(Keys.B);
                d.Press(Keys.A);
                d.Press(Keys.Escape);
                Assert.Equal(1, exits);
            }
        }

        [Fact]
        public void HelpPagesTurnWithTheDPadAndCreditsReturn()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                d.Click(780, 260);
                Assert.True(d.Get<bool>("helpMenuState"));
                // H pages help forward and F pages back, so two H presses reach page 2.
                d.Press(Keys.H);
                d.Press(Keys.H);
                Assert.Equal(2, d.Get<int>("helpMenu"));
                d.Press(Keys.F);
                Assert.Equal(1, d.Get<int>("helpMenu"));
                d.Press(Keys.B);
                Assert.False(d.Get<bool>("helpMenuState"));

                d.Click(780, 370);
                Assert.Equal(6, d.Menu);
                d.Click(97, 577);
                Assert.Equal(1, d.Menu);
            }
        }

        [Fact]
        public void TheTrialTutorialPlaysFullScreenOnTheFirstVisitToMenu7()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                d.Click(250, 480);
                VideoPlayer player = d.Get<VideoPlayer>("videoPlayer");
                Assert.True(d.Get<bool>("fullVideo"));
                Assert.Equal(MediaState.Playing, player.State);
                d.Press(Keys.B);
                Assert.False(d.Get<bool>("fullVideo"));
                Assert.Equal(7, d.Menu);

                d.Click(640, 535);
                Assert.True(d.Get<bool>("fullVideo"));
                d.Press(Keys.B);
                // Leaving menu 7 with 517,337 pauses the video, and the second visit resumes it
                // without full screen.
                d.Click(517, 337);
                Assert.Equal(1, d.Menu);
                Assert.Equal(MediaState.Paused, player.State);
                d.Click(250, 480);
                Assert.False(d.Get<bool>("fullVideo"));
                Assert.Equal(MediaState.Playing, player.State);
            }
        }

        [Fact]
        public void BuyingEndsOnTheSignInMessageAndStaysInTrial()
        {
            using (Driver d = new Driver())
            {
                d.ToMenu1();
                // X asks to buy; it ends on error 20, and Guide still reports trial mode.
                d.Press(Keys.X);
                Assert.Equal(20, d.Get<int>("errorMsg"));
                Assert.True(Guide.IsTrialMode);
            }
        }
    }
}
