extern alias Game;

using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game::Xbox_360_Test_One;
using Guide = Game::Microsoft.Xna.Framework.GamerServices.Guide;

namespace Xbox_360_Test_One.Tests
{
    /// <summary>
    /// Each test builds its own Driver in a using block, so the Game is disposed and its storage
    /// folder deleted even when an assertion fails partway through.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Indexes into the map the world is on now, so after a map switch the same index names
        /// another map's object.
        /// </summary>
        private static gameObject obj(Driver d, int index)
        {
            return d.World.gMap[d.World.getCurrentMap()].gObject[index];
        }

        /// <summary>
        /// Steps the ID selector's word with the left stick, waiting out the stick's repeat.
        /// </summary>
        private static void step(Driver d, Keys direction, int times)
        {
            for (int i = 0; i < times; i++)
            {
                // Press lasts three frames (one held, two released), so step(d, Down, 2) runs
                // 25+3+25+3+25 = 81 frames; the idle frames let each press count as a new step
                // rather than a held stick.
                d.Frame(25);
                d.Press(direction);
            }
            d.Frame(25);
        }

        /// <summary>
        /// Clicking the middle of the map in mode 0 picks the tile under the pointer and enters
        /// tile mode 1.
        /// </summary>
        [Fact]
        public void TilesAreSelectedAndGivenAnImageFromThePicker()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Tiles");
                // the help text is drawn over the bottom panel, at the same depth
                Assert.True(d.WhiteIn(new Rectangle(50, 560, 1150, 120)) > 0);
                d.Click(640, 360);
                Assert.Equal(1, d.Editor.getEditorMode());
                Assert.Equal(new Microsoft.Xna.Framework.Vector2(4, 2), d.Editor.getCurrentTile());
                // Holding the right trigger (D3) while pressing A adds the tile under the pointer
                // to the selection instead of replacing it, giving two selected tiles.
                d.PointAt(790, 360);
                d.Press(Keys.D3, Keys.A);
                Assert.Equal(2, d.Get<int>("tileListAmount"));

                // Y opens the image picker; the click at (970, 450) scrolls it so it starts at
                // image 7, and the first cell then gives image 7 to every selected tile and closes
                // the picker.
                d.Press(Keys.Y);
                Assert.True(d.Get<bool>("imageMenu"));
                d.Click(970, 450);
                Assert.Equal(7, d.Get<int>("firstImage"));
                d.Click(370, 165);
                Assert.False(d.Get<bool>("imageMenu"));
                Texture2D[] images = d.Get<Texture2D[]>("gameTex");
                foreach (gameTile tile in new[] { d.World.gMap[0].gTile[4, 2], d.World.gMap[0].gTile[5, 2] })
                {
                    Assert.Equal(7, tile.getTexIdent());
                    Assert.Same(images[7], tile.getTexture());
                }
                // Tile (6, 2) was never selected, so it must keep image 0.
                Assert.Equal(0, d.World.gMap[0].gTile[6, 2].getTexIdent());
            }
        }

        [Fact]
        public void ObjectsAreAddedMovedResizedLayeredImagedCopiedAndDeleted()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Objects");
                // This button adds an object to map 0 and switches to object mode 2; X then moves
                // the selected object to the pointer, so its position matches the pointer exactly.
                d.Click(85, 465);
                Assert.Equal(1, d.World.gMap[0].getObjectCount());
                Assert.Equal(2, d.Editor.getEditorMode());
                d.PointAt(700, 300);
                d.Press(Keys.X);
                Assert.Equal(d.Pointer, obj(d, 0).getPos());

                // A second object is added and selected; a click on object 0 selects it alone, and
                // right trigger with A at (565, 300) adds the other to the selection.
                d.Click(85, 465);
                Assert.Equal(1, d.Editor.getCurrentObject());
                d.Click(775, 375);
                Assert.Equal(0, d.Editor.getCurrentObject());
                d.PointAt(565, 300);
                d.Press(Keys.D3, Keys.A);
                Assert.Equal(2, d.Get<int>("objListAmount"));

                // Left trigger (D1) with the right stick resizes: one step right and one down take
                // the 150x150 size a new object is saved with (see the save test) to 160x160.
                d.Press(Keys.D1, Keys.L);
                d.Press(Keys.D1, Keys.K);
                Assert.Equal(new Microsoft.Xna.Framework.Vector2(160, 160), obj(d, 0).getSize());
                // Right shoulder raises the layer and left lowers it: 0 + 1 + 1 - 1 = 1.
                d.Press(Keys.E);
                d.Press(Keys.E);
                d.Press(Keys.Q);
                Assert.Equal(1, obj(d, 0).getLayer());
                // The left stick click toggles the solid state of the selected object, here to 0.
                d.Press(Keys.C);
                Assert.Equal(0, obj(d, 0).getSolidState());

                d.Press(Keys.Y);
                // The picker cell at (565, 165) sets image 2 on both selected objects at once.
                d.Click(565, 165);
                Assert.Equal(2, obj(d, 0).getTexIdent());
                Assert.Equal(2, obj(d, 1).getTexIdent());

                // Copying duplicates both selected objects (2 to 4), each copy offset by (50, 50)
                // and keeping the solid state; deleting removes the selection, leaving the two
                // copies, and drops back to mode 0.
                d.Click(145, 465);
                Assert.Equal(4, d.World.gMap[0].getObjectCount());
                Assert.Equal(obj(d, 0).getPos() + new Microsoft.Xna.Framework.Vector2(50, 50), obj(d, 2).getPos());
                Assert.Equal(0, obj(d, 2).getSolidState());
                d.Click(205, 465);
                Assert.Equal(2, d.World.gMap[0].getObjectCount());
                Assert.Equal(0, d.Editor.getEditorMode());
            }
        }

        [Fact]
        public void MapsAreResizedAddedCopiedDeletedAndSwitched()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Maps");
                // In map-size mode 6 the D-pad right and left change width and down changes
                // height: width 20 + 1 + 1 - 1 = 21, height 20 + 1 = 21.
                d.Click(85, 240);
                Assert.Equal(6, d.Editor.getEditorMode());
                d.Press(Keys.H);
                d.Press(Keys.H);
                d.Press(Keys.F);
                d.Press(Keys.G);
                Assert.Equal(21, d.World.gMap[0].getTileSizeW());
                Assert.Equal(21, d.World.gMap[0].getTileSizeH());

                // The map menu adds a map, then copies the current map 0, so the copy at index 2
                // carries its width of 21 and its two sentences.
                d.Click(85, 300);
                d.Click(70, 585);
                Assert.Equal(2, d.World.getMapCount());
                d.Click(85, 300);
                d.Click(70, 660);
                Assert.Equal(3, d.World.getMapCount());
                Assert.Equal(21, d.World.gMap[2].getTileSizeW());
                Assert.Equal(2, d.World.gMap[2].getLogicCount());

                // D-pad up moves to the next map; after deleting map 1 the world falls back to map
                // 0 and the copy shifts to index 1.
                d.Press(Keys.T);
                Assert.Equal(1, d.World.getCurrentMap());
                d.Click(85, 360);
                d.Click(70, 585);
                Assert.Equal(2, d.World.getMapCount());
                Assert.Equal(0, d.World.getCurrentMap());
                Assert.Equal(21, d.World.gMap[1].getTileSizeW());
                // A second up press on the last map stays there (0 to 1, then 1), and down goes
                // back to 0.
                d.Press(Keys.T);
                d.Press(Keys.T);
                Assert.Equal(1, d.World.getCurrentMap());
                d.Press(Keys.G);
                Assert.Equal(0, d.World.getCurrentMap());
            }
        }

        [Fact]
        public void GlobalSentencesAreAddedEditedGivenPhrasesCopiedDeletedAndScrolled()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Global");
                gameMap map = d.World.gMap[0];
                // Global sentence mode 8; adding a sentence makes three on the map, the new one at
                // index 2.
                d.Click(85, 390);
                Assert.Equal(8, d.Editor.getEditorMode());
                d.Click(130, 600);
                Assert.Equal(3, map.getLogicCount());

                // Clicking a word column opens the ID selector; two down steps then A stores ID 2
                // in word 0 and closes the selector.
                d.Click(205, 240);
                Assert.True(d.Get<bool>("idSelectorMenu"));
                step(d, Keys.Down, 2);
                d.Press(Keys.A);
                Assert.False(d.Get<bool>("idSelectorMenu"));
                Assert.Equal(2, map.gLogic[2].getLogicId(0));

                d.Click(955, 240);
                step(d, Keys.Down, 3);
                d.Press(Keys.A);
                Assert.Equal(3, map.gLogic[2].getLogicId(6));
                d.Click(1195, 240);
                step(d, Keys.Down, 2);
                Console.SetIn(new StringReader("Hello there\n"));
                d.Press(Keys.A);
                d.Until(() => d.World.getGamePhrase(2) == "Hello there");
                Assert.Equal(2, map.gLogic[2].getLogicId(7));

                // X copies the sentence with all its IDs; pointing at the first row and pressing Y
                // deletes it, so the former second sentence moves up and its word 0 is 32.
                d.Press(Keys.X);
                Assert.Equal(4, map.getLogicCount());
                Assert.Equal(map.gLogic[2].getLogicIdGroup(), map.gLogic[3].getLogicIdGroup());
                d.PointAt(205, 150);
                d.Press(Keys.Y);
                Assert.Equal(3, map.getLogicCount());
                Assert.Equal(32, map.gLogic[0].getLogicId(0));

                // These buttons scroll the sentence list by one row down and back up; the last one
                // leaves for mode 0.
                d.Click(250, 600);
                Assert.Equal(1, d.Get<int>("firstLogicSentence"));
                d.Click(175, 600);
                Assert.Equal(0, d.Get<int>("firstLogicSentence"));
                d.Click(1120, 600);
                Assert.Equal(0, d.Editor.getEditorMode());
            }
        }

        [Fact]
        public void ASecondAOnTheSelectedObjectEditsItsOwnSentences()
        {
            using (Driver d = new Driver())
            {
                // Two objects are added; clicking the already selected one again opens its own
                // sentences in mode 10.
                d.ToEditor("Local");
                d.Click(85, 465);
                d.Click(85, 465);
                d.Click(565, 300);
                Assert.Equal(10, d.Editor.getEditorMode());
                d.Click(130, 600);
                Assert.Equal(1, obj(d, 1).getLogicCount());
                Assert.Equal(1, obj(d, 1).gLogic[0].getLogicId(1));

                d.Click(955, 150);
                step(d, Keys.Down, 1);
                d.Press(Keys.A);
                // The change lands only in object 1's sentence: object 0 has none and the map
                // keeps its two.
                Assert.Equal(1, obj(d, 1).gLogic[0].getLogicId(6));
                Assert.Equal(0, obj(d, 0).getLogicCount());
                Assert.Equal(2, d.World.gMap[0].getLogicCount());
            }
        }

        [Fact]
        public void SavingIsRefusedInTrialAndWhenPaidWritesTheGameThatLoadsBackTheSame()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Saved");
                d.Click(85, 465);
                d.PointAt(700, 300);
                d.Press(Keys.X);
                d.Press(Keys.E);
                d.World.setGamePhrase(9, "kept");
                string file = Path.Combine(d.Container, "Saved");

                // While Guide.IsTrialMode is true the save is refused with error 6 and no file is
                // written.
                d.Click(85, 120);
                Assert.Equal(6, d.Get<int>("errorMsg"));
                Assert.False(File.Exists(file));

                Guide.SimulateTrialMode = false;
                // a save asked for while the guide is up waits for it to close
                using (AnonymousPipeServerStream keys = new AnonymousPipeServerStream(PipeDirection.Out))
                {
                    Console.SetIn(new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, keys.ClientSafePipeHandle)));
                    Guide.BeginShowKeyboardInput(PlayerIndex.One, "", "", "", null, null);
                    d.Click(85, 120);
                    d.Frame(5);
                    Assert.False(File.Exists(file));
                    // Writing a newline byte completes the line, the guide closes, and the waiting
                    // save goes through with message 5.
                    keys.Write(new byte[] { 10 }, 0, 1);
                    d.Until(() => File.Exists(file));
                }
                Assert.Equal(5, d.Get<int>("errorMsg"));
                string[] lines = File.ReadAllLines(file);
                // The file starts with the name, one map and its 20x20 size; after 405 lines (5
                // header plus 400 for 20x20 tiles) come the object's eleven lines and then a
                // sentence's ten.
                Assert.Equal(new[] { "Saved", "1", "20", "20", "1" }, lines.Take(5));
                Assert.Equal(new[] { "700", "300", "150", "150", "28", "1", "0", "1", "1", "1", "2" }, lines.Skip(405).Take(11));
                Assert.Equal(new[] { 24, 0, 0, 0, 0, 0, 39, 0, 0, 0 }.Select(v => v.ToString()), lines.Skip(416).Take(10));
                Assert.Equal(5 + 400 + 10 + 1 + 20 + 1024, lines.Length);

                // The world is cloned before quitting so the loaded game can be compared against
                // it.
                gameWorld saved = d.World.Clone();
                d.Click(85, 75);
                Assert.Equal(1, d.Menu);
                // Menu 3 with the saved file and this button loads it back into the editor, state
                // 4.
                d.Click(250, 370);
                d.SelectFile("Saved");
                d.Click(337, 337);
                Assert.Equal(4, d.State);
                Assert.Equal(saved.gMap[0].getObjectCount(), d.World.gMap[0].getObjectCount());
                Assert.Equal(saved.gMap[0].gObject[0].getPos(), obj(d, 0).getPos());
                Assert.Equal(1, obj(d, 0).getLayer());
                Assert.Equal(saved.gMap[0].gLogic[1].getLogicIdGroup(), d.World.gMap[0].gLogic[1].getLogicIdGroup());
                Assert.Equal("kept", d.World.getGamePhrase(9));
                Assert.Equal(saved.getGamePhrase(1), d.World.getGamePhrase(1));
            }
        }

        [Fact]
        public void TestModeRunsTheMapAndEveryWayOutRestoresTheWorld()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Tested");
                d.Click(85, 465);
                // A third sentence is written straight into the map so that test mode has logic to
                // run.
                d.World.gMap[0].gLogic[2].setLogicIdGroup(new[] { 33, 0, 0, 0, 0, 0, 13, 0, 0, 0 });
                d.World.gMap[0].setLogicCount(3);
                float x = obj(d, 0).getPos().X;

                // Three ways out are tried: A, X and both shoulders held together, the Big Button
                // (Home), and Start (Enter).
                Keys[][] exits = { new[] { Keys.A, Keys.X, Keys.Q, Keys.E }, new[] { Keys.Home }, new[] { Keys.Enter } };
                foreach (Keys[] exit in exits)
                {
                    d.Click(175, 75);
                    d.Until(() => d.State == 5);
                    d.Frame(3);
                    // After three frames of test mode the object has moved right and a phrase
                    // shows.
                    Assert.True(obj(d, 0).getPos().X > x);
                    Assert.True(d.Get<bool>("phraseActive"));
                    d.Press(exit);
                    Assert.Equal(4, d.State);
                    // Leaving test mode must put the object's position and the sentence count back
                    // as they were before the run.
                    Assert.Equal(x, obj(d, 0).getPos().X);
                    Assert.Equal(3, d.World.gMap[0].getLogicCount());
                }
            }
        }

        [Fact]
        public void HelpPagesTurnAndQuitReturnsToMenu1()
        {
            using (Driver d = new Driver())
            {
                d.ToEditor("Helped");
                // This button opens help; D-pad right turns to page 1, and B closes it.
                d.Click(85, 180);
                Assert.True(d.Get<bool>("helpMenuState"));
                d.Press(Keys.H);
                Assert.Equal(1, d.Get<int>("helpMenu"));
                d.Press(Keys.B);
                Assert.False(d.Get<bool>("helpMenuState"));
                // Back (Escape) reopens help at page 0, and a second Back closes it.
                d.Press(Keys.Escape);
                Assert.True(d.Get<bool>("helpMenuState"));
                Assert.Equal(0, d.Get<int>("helpMenu"));
                d.Press(Keys.Escape);
                Assert.False(d.Get<bool>("helpMenuState"));

                // Quitting returns to menu 1 in state 0, and map 0 then has no sentences.
                d.Click(85, 75);
                Assert.Equal(0, d.State);
                Assert.Equal(1, d.Menu);
                Assert.Equal(0, d.World.gMap[0].getLogicCount());
            }
        }
    }
}
