/*
 * Runs the actions of game-logic sentences and holds the helpers those actions and the menus use.
 * logicAction reads an action code from sentence[6], an argument from sentence[7] and the owning
 * object's index from sentence[1]. It acts on the objects of the current map through
 * world.gMap[world.getCurrentMap()], on global scores, on sounds, or on shared fields such as
 * logicAnd, gotoMap, selectedPhrase, phraseActive, allowInput and rumbleTimer. moveObject adds the
 * solid-object collision test to movement, and playSound and stopSound guard sound calls by the
 * instance's current state. displayHelp, displayPhrase and the draw actions each wrap their own
 * sprite batch in Begin and End, while updateAnimation and handleVideo keep counters and video
 * state across calls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox_360_Test_One
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Carries out one sentence's action, chosen by the code in sentence[6]. Most actions take
        /// their target from sentence[7], which is an object index, global score slot, phrase, map
        /// or sound number depending on the case. The draw, random-score, spawn and texture cases
        /// also use sentence[1] as the object the sentence belongs to. Every index is used as it
        /// stands, with no range check here.
        /// </summary>
        private void logicAction(int[] sentence)
        {
            // While logicAnd is false, this call performs no action. An S5_AND code keeps the flag
            // false. Any other code sets it back to true, so the next call runs normally. For
            // example, with the flag false, a MOVEUP sentence is skipped but re-arms the flag, and
            // an AND sentence after it is also skipped with the flag left false.
            if (!logicAnd)
            {
                if (sentence[6] != S5_AND)
                {
                    logicAnd = true;
                }
                return;
            }

            // The order of the cases does not matter; only the action code does. Codes with no
            // case here, such as S5_AND, fall through and do nothing.
            switch (sentence[6])
            {
                // Each move is a fixed 5-pixel step. Screen Y grows downward, so "up" subtracts
                // from Y. moveObject may refuse the step if the object is solid and would overlap
                // another solid object.
                case S5_MOVEUP:
                    /* Up One Step */
                    moveObject(sentence[7], 0, -5);
                    break;
                case S5_MOVEDOWN:
                    /* Down One Step */
                    moveObject(sentence[7], 0, 5);
                    break;
                case S5_MOVELEFT:
                    /* Left One Step */
                    moveObject(sentence[7], -5, 0);
                    break;
                case S5_MOVERIGHT:
                    /* Right One Step */
                    moveObject(sentence[7], 5, 0);
                    break;
                // Puts the centre of object sentence[7] at the centre of a 1280x720 view, the same
                // size displayHelp fills. For example, an object at (1000, 500) of size 64x64
                // gives camera X = 1000 + 32 - 640 = 392 and camera Y = 500 + 32 - 360 = 172.
                // Sizes are floats, so the half-size is not rounded before the sum is stored.
                case S5_CAMERAON:
                    /* Camera Move to Object */
                    camera.X = world.gMap[world.getCurrentMap()].gObject[sentence[7]].getPosX() + world.gMap[world.getCurrentMap()].gObject[sentence[7]].getSize().X / 2 - 640;
                    camera.Y = world.gMap[world.getCurrentMap()].gObject[sentence[7]].getPosY() + world.gMap[world.getCurrentMap()].gObject[sentence[7]].getSize().Y / 2 - 360;
                    break;
                // Only records which phrase to show and raises the flag. displayPhrase later draws
                // world.getGamePhrase(selectedPhrase) in a fixed box.
                case S5_DISPLAYPHRASE:
                    /* Play Display Phrase */
                    selectedPhrase = sentence[7];
                    phraseActive = true;
                    break;
                // Each draw case opens and closes its own sprite batch, so it can run from inside
                // the logic pass. The text is drawn only for the frame in which the sentence runs.
                // "Above" draws 30 pixels above the owning object; "On" draws at the object's own
                // top-left corner.
                case S5_PHRASEABOVE:
                    /* Display Object Phrase (Above) */
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    // Screen position is world position minus camera. For example, an owner at
                    // (500, 400) with the camera at (392, 172) draws at (108, 198), and the
                    // "above" cases then subtract 30 more from Y.
                    spriteBatch.DrawString(font, world.getGamePhrase(sentence[7]), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y - 30), Color.White);
                    spriteBatch.End();
                    break;
                case S5_PHRASEON:
                    /* Display Object Phrase (On)*/
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    spriteBatch.DrawString(font, world.getGamePhrase(sentence[7]), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y), Color.White);
                    spriteBatch.End();
                    break;
                // Shows global score slot sentence[7] as text at the owning object (sentence[1]).
                // The slot number and the place it is drawn come from different fields.
                case S5_GLOBALSCOREON:
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    spriteBatch.DrawString(font, world.getGlobalScore(sentence[7]).ToString(), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y), Color.White);
                    spriteBatch.End();
                    break;
                case S5_GLOBALSCOREABOVE:
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    spriteBatch.DrawString(font, world.getGlobalScore(sentence[7]).ToString(), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y - 30), Color.White);
                    spriteBatch.End();
                    break;
                // The score shown belongs to object sentence[7], but it is drawn at object
                // sentence[1]. One object can therefore display another object's score.
                case S5_LOCALSCOREON:
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    spriteBatch.DrawString(font, world.gMap[world.getCurrentMap()].gObject[sentence[7]].getScore().ToString(), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y), Color.White);
                    spriteBatch.End();
                    break;
                case S5_LOCALSCOREABOVE:
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
                    spriteBatch.DrawString(font, world.gMap[world.getCurrentMap()].gObject[sentence[7]].getScore().ToString(), new Vector2(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - camera.X, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - camera.Y - 30), Color.White);
                    spriteBatch.End();
                    break;
                // STATE_TEST is test play from the editor, which returns to the editor. STATE_PLAY
                // is a loaded game, which goes back to menu 1. Any other state leaves this action
                // with no effect.
                case S5_ENDGAME:
                    /* End Game - Go To Main Menu */
                    if (gameState == STATE_TEST)
                    {
                        /* Editor */
                        endTestEditor();
                    }
                    else if (gameState == STATE_PLAY)
                    {
                        /* Game */
                        unloadGame();
                        // The loaded game is released first. The menu index and state are then
                        // switched so the next frame runs as menu 1.
                        menuUI.setCurMenu(1);
                        gameState = STATE_MENU;
                    }
                    break;
                // Read-modify-write on one global slot. Add and minus step by exactly 1 each time
                // the sentence runs, with no clamping at either end.
                case S5_GLOBALADDSCORE:
                    /* Global Score ++ */
                    world.setGlobalScore(sentence[7], world.getGlobalScore(sentence[7]) + 1);
                    break;
                case S5_GLOBALMINUSSCORE:
                    /* Global Score -- */
                    world.setGlobalScore(sentence[7], world.getGlobalScore(sentence[7]) - 1);
                    break;
                // Resets the slot to 0. sentence[7] picks the slot; it is not a value to set.
                case S5_GLOBALSETSCORE:
                    /* Global Set Score */
                    world.setGlobalScore(sentence[7], 0);
                    break;
                // Same step-by-one pattern as the global cases, applied to the score of object
                // sentence[7] on the current map.
                case S5_LOCALADDSCORE:
                    /* Object Score ++ */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setScore(world.gMap[world.getCurrentMap()].gObject[sentence[7]].getScore() + 1);
                    break;
                case S5_LOCALMINUSSCORE:
                    /* Object Score -- */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setScore(world.gMap[world.getCurrentMap()].gObject[sentence[7]].getScore() - 1);
                    break;
                // Sets the object's score to 0; sentence[7] selects the object, as in the add and
                // minus cases.
                case S5_LOCALSETSCORE:
                    /* Object Set Score */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setScore(0);
                    break;
                // Unlike the plain local cases, the random ones change the owning object
                // (sentence[1]) and use sentence[7] as the exclusive upper bound. Random.Next(0,
                // n) returns 0 to n-1, so 10 adds 0 through 9. A bound of 0 always gives 0, and a
                // negative bound makes Random.Next throw.
                case S5_LOCALADDRAND:
                    /* Object Score[RANDOM] ++ */
                    world.gMap[world.getCurrentMap()].gObject[sentence[1]].setScore(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getScore() + rand.Next(0, sentence[7]));
                    break;
                case S5_LOCALMINUSRAND:
                    /* Object Score[RANDOM] -- */
                    world.gMap[world.getCurrentMap()].gObject[sentence[1]].setScore(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getScore() - rand.Next(0, sentence[7]));
                    break;
                // Replaces the owner's score with a value from 0 to sentence[7]-1 instead of
                // adding to it.
                case S5_LOCALSETRAND:
                    /* Object Set Score[RANDOM] */
                    world.gMap[world.getCurrentMap()].gObject[sentence[1]].setScore(rand.Next(0, sentence[7]));

                    break;
                // Moves object sentence[7] next to the owner, leaving a 10-pixel gap. Only the
                // owner's size is used, and the moved object's own size is ignored. For example,
                // an owner at (200, 300) sized 32x48 puts the target's top-left at (200, 300 - 48
                // - 10) = (200, 242). These moves go through setPos, so they skip moveObject's
                // collision test.
                case S5_SPAWNUP:
                    /* Move object north by self */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setPos(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX(), world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() - world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y - 10);
                    break;
                case S5_SPAWNDOWN:
                    /* Move object south by self */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setPos(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX(), world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY() + world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().Y + 10);
                    break;
                // Left and right use the owner's width: an owner at X 200 and 32 wide places the
                // target's left edge at 158 for left and 242 for right, with the owner's Y
                // unchanged.
                case S5_SPAWNLEFT:
                    /* Move object west by self */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setPos(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() - world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X - 10, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY());
                    break;
                case S5_SPAWNRIGHT:
                    /* Move object east by self */
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setPos(world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosX() + world.gMap[world.getCurrentMap()].gObject[sentence[1]].getSize().X + 10, world.gMap[world.getCurrentMap()].gObject[sentence[1]].getPosY());
                    break;
                // Only stores the requested map index in gotoMap; this method does not switch maps
                // itself.
                case S5_GOTOMAP:
                    gotoMap = sentence[7];
                    break;
                // The map index comes from a value rather than from the sentence: the score of
                // object sentence[7] here, or global slot sentence[7] in the next case. The map
                // reached therefore depends on what that score holds at run time.
                case S5_LOCALGOTOMAP:
                    gotoMap = world.gMap[world.getCurrentMap()].gObject[sentence[7]].getScore();
                    break;
                case S5_GLOBALGOTOMAP:
                    gotoMap = world.getGlobalScore(sentence[7]);
                    break;
                // Kill and revive write 0 and 1 to the life state of object sentence[7]. Show and
                // hide, and solid and unsolid, do the same for visibility and solidity.
                case S5_KILLOBJECT:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setLifeState(0);
                    break;
                case S5_REVIVEOBJECT:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setLifeState(1);

                    break;
                case S5_SHOWOBJECT:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setVisibleState(1);
                    break;
                case S5_HIDEOBJECT:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setVisibleState(0);
                    break;
                // Solid state is what moveObject tests. A mover is checked only when its state is
                // exactly 1, and it is blocked by any other object whose state is nonzero.
                case S5_OBJECTSOLID:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setSolidState(1);
                    break;
                case S5_OBJECTUNSOLID:
                    world.gMap[world.getCurrentMap()].gObject[sentence[7]].setSolidState(0);
                    break;
                // Both the stored texture id and the texture reference are set from the same
                // index, so the saved id and the drawn image stay in step. sentence[7] indexes
                // gameTex directly.
                case S5_CHANGEOBJTEX:
                    world.gMap[world.getCurrentMap()].gObject[sentence[1]].setTexIdent(sentence[7]);
                    world.gMap[world.getCurrentMap()].gObject[sentence[1]].objTex = gameTex[sentence[7]];
                    break;
                // Victory state 1 is set by win and 2 by lose; nothing here clears it.
                case S5_WIN:
                    world.setVictoryState(1);
                    break;
                case S5_LOSE:
                    world.setVictoryState(2);
                    break;
                // The play and loop cases differ only in the loop flag. playSound starts the sound
                // only if it is currently stopped, so repeated calls do not restart it.
                case S5_PLAYSOUND:
                    playSound(sentence[7], false);
                    break;
                case S5_PLAYLOOPEDSOUND:
                    playSound(sentence[7], true);

                    break;
                case S5_STOPSOUND:
                    stopSound(sentence[7]);
                    break;
                // Visits every sound index below SOUND_COUNT. stopSound ignores any that are not
                // playing, so this works the same as stopAllSounds.
                case S5_STOPALLSOUNDS:
                    for (int sound = 0; sound < SOUND_COUNT; sound++)
                    {
                        stopSound(sound);
                    }
                    break;
                // Only flips allowInput; the input handling that reads this flag is elsewhere.
                case S5_ALLOWINPUT:
                    /* Allow input to interact with objects */
                    allowInput = true;
                    break;
                case S5_ENDINPUT:
                    /* Stop input from interacting with objects */
                    allowInput = false;
                    break;
                // Walks the logic entries of object sentence[7], from 0 to its logic count, and
                // clears each executed flag. It does not touch the object that owns this sentence
                // unless sentence[7] names it.
                case S5_RESETLOGIC:
                    /* UNEXECUTE Sentences on Object */
                    for (int a = 0; a < world.gMap[world.getCurrentMap()].gObject[sentence[7]].getLogicCount(); a++)
                    {
                        world.gMap[world.getCurrentMap()].gObject[sentence[7]].gLogic[a].setExecuted(false);
                    }
                    break;
                // Assigns rather than adds, so a rumble that fires again while one is running
                // resets the timer to 4.
                case S5_RUMBLE:
                    rumbleTimer = 4;
                    break;
            }
        }


        /// <summary>
        /// Moves object obj by (x, y) on the current map, unless it is solid and the new rectangle
        /// would overlap another solid object. The test is all-or-nothing: a blocked step is
        /// dropped entirely, not shortened to fit.
        /// </summary>
        private void moveObject(int obj, int x, int y)
        {
            Rectangle objRect = new Rectangle();
            Rectangle col = new Rectangle();

            // The test rectangle is the object's proposed position, not its current one. Sizes are
            // floats cast to int, so a width of 31.9 counts as 31.
            objRect.X = world.gMap[world.getCurrentMap()].gObject[obj].getPosX() + x;
            objRect.Y = world.gMap[world.getCurrentMap()].gObject[obj].getPosY() + y;
            objRect.Width = (int)world.gMap[world.getCurrentMap()].gObject[obj].getSize().X;
            objRect.Height = (int)world.gMap[world.getCurrentMap()].gObject[obj].getSize().Y;

            // Non-solid movers skip the loop entirely and always move. Only a state of exactly 1
            // triggers the check.
            if (world.gMap[world.getCurrentMap()].gObject[obj].getSolidState() == 1)
            {
                for (int a = 0; a < world.gMap[world.getCurrentMap()].getObjectCount(); a++)
                {
                    // The mover is skipped so it cannot collide with itself. Any nonzero solid
                    // state on the other object counts as a blocker.
                    if (a != obj && world.gMap[world.getCurrentMap()].gObject[a].getSolidState() != 0)
                    {
                        col.X = world.gMap[world.getCurrentMap()].gObject[a].getPosX();
                        col.Y = world.gMap[world.getCurrentMap()].gObject[a].getPosY();
                        col.Width = (int)world.gMap[world.getCurrentMap()].gObject[a].getSize().X;
                        col.Height = (int)world.gMap[world.getCurrentMap()].gObject[a].getSize().Y;
                        // XNA's Rectangle.Intersects counts touching edges as no overlap. For
                        // example, a mover at X 100 that is 32 wide, next to a wall at X 137, can
                        // step to 105, since its right edge lands on 137. The next step to 110
                        // overlaps and is refused, leaving the mover flush against the wall.
                        if (objRect.Intersects(col))
                        {
                            /* Don't move */
                            return;
                        }
                    }
                }
            }
            // Reached only when no solid object blocked the step, or when the mover is not solid.
            world.gMap[world.getCurrentMap()].gObject[obj].movePos(x, y);

        }




        /// <summary>
        /// Draws one page of the help screen, chosen by helpMenu, inside a single sprite batch.
        /// Pages are 0 to 13. Each page is text, one large screenshot, or text with three
        /// thumbnails, and every page ends with the same footer.
        /// </summary>
        private void displayHelp()
        {
            Rectangle dest = new Rectangle();
            // Clamps helpMenu into 0 to 13 and writes the clamped value back. Input that steps
            // past either end stays on the first or last page instead of showing a blank page.
            if (helpMenu < 0)
            {
                helpMenu = 0;
            }
            else if (helpMenu > 13)
            {
                helpMenu = 13;
            }
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
            // The backdrop fills the whole 1280x720 screen before any page content, so each page
            // draws over the same background.
            dest.X = 0;
            dest.Y = 0;
            dest.Width = 1280;
            dest.Height = 720;
            spriteBatch.Draw(uiBack, dest, Color.White);
            // Text pages put a yellow heading at (120, 90) and white body text at (120, 150). Line
            // breaks are written into the strings, because DrawString does not wrap.
            if (helpMenu == 0)
            {
                spriteBatch.DrawString(font, "Welcome to Venatio Creo!", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Venatio Creo is a game development platform for non-programmers.\n"+
                    "The project was originally conceived as part of research into HCI, specifically in terms\nof how computer applications can be created and manipulated by individuals not in a\n"+
                    "computer science related field.\n\n"+
                    "The original Venatio Creo was created for the PC and tested extensively in an academic\nsetting where students were asked to design and create their own games within a short,\n"+
                    "fixed amount of time. Since the system required no written programming or scripting,\nit was found that within a couple days, rather complex games could be constructed with\n"+
                    "clear goals and creative controls. Overall, the project was a success.\n\n"+
                    "Venatio Creo for the Xbox 360 is an attempt to bring the fundamentals of the development\nprogram, along with the intuitive game logic system, to a more casual audience. Although"+
                    "\nthe system has been modified from the PC version slightly, the core flexibility of the toolkit\nremains intact."+
                    "\n\n",new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 1)
            {
                spriteBatch.DrawString(font, "Welcome to Venatio Creo!", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Please visit us online at http://www.gametoolkit.example for tutorials and new information,\nas well as to try the free PC version.\n\nThe next few menus will discuss the following:\n"+
                    "Games\nGames Editor\nLogic Editor\n\nFurther information, as well as in-depth explanations of the functions of Venatio Creo can\nbe found at http://www.gametoolkit.example.",
                    new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 2)
            {
                spriteBatch.DrawString(font, "Games", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Venatio Creo exists to empower users to quickly and successfully create their own"+
                    "\ngames without fighting with the hurdles of programming languages and creating their"+
                    "\nown media.\n\nThere is no set genres for Venatio Creo games either. Since the game logic"+
                    "\nused to create them is entirely generalized it is possible to create puzzle games, RPGs,"+
                    "\nshooters, brawlers, text adventures and almost any other genre.\n\nIn addition, it is also possible to create GUI elements for the player to navigate."+
                    "\nThe trick is careful planning ahead of a game project, so that you clearly have a goal, be it"+
                    "\ncreating a game clone or developing full scale RPGs. The key to making games with Venatio Creo"+
                    "\nis to have a solid plan, then implement the idea step-by-step, from graphics and layout, to logic"+
                    "\nand interaction.\n\nThis toolkit includes several example projects, and more are available for the PC version at\n"+
                    "http://www.gametoolkit.example.", new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 3)
            {
                // Screenshot pages draw at 1024x576, which keeps the 16:9 shape of 1280x720. X 128
                // centres the image horizontally, since (1280 - 1024) / 2 = 128.
                dest.X = 128;
                dest.Y = 40;
                dest.Width = 1024;
                dest.Height = 576;
                spriteBatch.Draw(ingame, dest, Color.White);
            }
            else if (helpMenu == 4)
            {
                spriteBatch.DrawString(font, "Game World Editor", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "The Game World Editor is the place where you create your game. This editor is\nsplit into several modes, such as tile editing, object editing, map properties and game logic\n"+
                    "creation. \n\nFirst, let's go over some terminology:\n\nGame World:\nThe Game World is the whole encompassing body of the components of your game.\n\nGame Maps:"+
                    "\nGame Maps are the levels of your game. They can contain objects, tiles and game logic.\n\nGame Tiles:"+
                    "\nGame Tiles are the pieces that form the background of a game map. Each tile posesses its'\nimage, giving the ability for maps to have complex and intricate backgrounds. All game objects exist\nabove these backgrounds.", new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 5)
            {
                spriteBatch.DrawString(font, "Game World Editor", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Game Objects:\nGame Objects are the entities that exist on a game map. They can be anything from"+
                "\ntrees, to NPCs, to clouds. They are totally generalized entities so that they may be anything."+
                "\n\nEach Game Object has several qualities that can be manipulated:\n\n"+
                "Position - The object's place in the world.\nSize - The actual visible size of the object.\nImage - The graphic representing the object.\nGame Logic - The functionality of the object."+
                "\nSolidity - The state that determines if an object is solid or pass-throughable.\nLife - The state that determines if an object is alive or dead. (Used for game logic)"+
                "\nVisibility - The state that determines if an object can be seen or not. (Used for game logic)"+
                "\nScore - Each object has a score value attached to it. This is an integer that can be manipulated"+
                "\ncompared against using game logic. In a sense, this makes each object a variable.", new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 6)
            {
                dest.X = 128;
                dest.Y = 40;
                dest.Width = 1024;
                dest.Height = 576;
                spriteBatch.Draw(editormain, dest, Color.White);
            }
            else if (helpMenu == 7)
            {
                spriteBatch.DrawString(font, "Game Logic Editor", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Game Logic refers to the set of commands that allow maps and objects"+
                "\nto perform functions during gameplay. Game Logic sentences are the grouping of these commands"+
                "\ninto a simple, readable format that should be immediately understandable to an observer.\n\nGame Logic acts at two separate levels: global logic and local logic.\n"+
                "\nGlobal Logic is game logic that is defined at a map level, each map may have up to 49"+
                "\nsentences. Local Logic is defined at the Object level, where each object may have 49 sentences."+
                "\n\nWhile in the Game Logic Editor, press the PLUS sign to add a new sentence. Manipulate the"+
                "\nsentences by pressing A on the different words. Once selected, you can pick a new word or"+
                "\nvalue for the sentence. Basically, whatever your sentence says, your game will do. There are"+
                "\nmany possible combinations so it is worth your time to check out the examples and experiment"+
                "\nto see what kind of games you can create.\n\nSentences are executed in the order of global logic to local logic in a linear order.", new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 8)
            {
                dest.X = 128;
                dest.Y = 40;
                dest.Width = 1024;
                dest.Height = 576;
                spriteBatch.Draw(logiceditor, dest, Color.White);
            }
            else if (helpMenu == 9)
            {
                dest.X = 128;
                dest.Y = 40;
                dest.Width = 1024;
                dest.Height = 576;
                spriteBatch.Draw(idselect, dest, Color.White);
            }
            else if (helpMenu == 10)
            {
                spriteBatch.DrawString(font, "Further information", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Global Score - Each game may have up to 50 global score values."+
                "\nThese fifty global scores are all integers and may be manipulated using game logic. The key"+
                "\ndifference between these values, and object's scores are that global scores will carry across"+
                "\nmaps where object score's will not. This will allow you to keep consistent information even"+
                "\nwhen you have a player changing maps.\n\nPhrases - Game phrases are text lines that can be displayed to the player through game logic."+
                "\nAs with global scores, these phrases also carry across maps, and can be displayed in several"+
                "\ndifferent formats. Each game may have 1024 phrases, and they are modifiable through the game"+
                "\nlogic editor during selection.\n\nRemember to save your game often as you work on it. Once closed,"+
                "\nVenatio Creo will not be able to restore any lost data. Additionally, games are saved to a"+
                "\nsystem wide file, so you will be able to access them from any gamer profile.\n\nFurther information is available at http://www.gametoolkit.example.\n", new Vector2(120, 150), Color.White);
            }
            else if (helpMenu == 11)
            {
                spriteBatch.DrawString(font, "Venatio Creo (PC)", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Venatio Creo for the PC is the original Venatio Creo Development Kit."+
                "\nFeatures include a complete WYSIWYG interface, similiar game logic system, menu creation"+
                "\neditor for games, custom game media and the ability to redistribute a game as a full stand"+
                "\nalone product. For more information, including a free download, please visit us at"+
                "\nhttp://www.gametoolkit.example!", new Vector2(120, 150), Color.White);

                // Three 300-wide thumbnails sit at X 120, 480 and 840, leaving 60 pixels between
                // each. The last one ends at 1140, matching the 120-pixel margin used on the left.
                dest.X = 120;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc1, dest, Color.White);

                dest.X = 480;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc2, dest, Color.White);

                dest.X = 840;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc3, dest, Color.White);
            }
            else if (helpMenu == 12)
            {
                spriteBatch.DrawString(font, "Venatio Creo 3D (PC)", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Venatio Creo 3D for the PC is the successor to the original Venatio Creo."+
                "\nUtilizing a similar system, users are able to quickly generate their own 3D games without"+
                "\nwriting a single line of programming code! Import your own media, models and sounds then"+
                "\nredistribute your game creation to anyone with a compatible PC. More information, as well"+
                "\nas the latest version, is available at http://www.gametoolkit.example!", new Vector2(120, 150), Color.White);

                dest.X = 120;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc3d1, dest, Color.White);

                dest.X = 480;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc3d2, dest, Color.White);

                dest.X = 840;
                dest.Y = 350;
                dest.Width = 300;
                dest.Height = 225;
                spriteBatch.Draw(vc3d3, dest, Color.White);
            }
            else if (helpMenu == 13)
            {
                spriteBatch.DrawString(font, "Venatio Creo (Xbox Live Indie Games)", new Vector2(120, 90), Color.Yellow);
                spriteBatch.DrawString(font, "Venatio Creo for the Xbox 360 is a fun, easy to use game creation toolkit." +
                "\nIt comes packed with sample projects that will teach you the basics of game design and " +
                "\ndevelopment using the Venatio Creo platform. As you develop your game, you can test and"+
                "\nplay it with up to four friends locally. Get more information and download it today at " +
                "\nhttp://www.gametoolkit.example or straight off the Xbox Live Indie Games Marketplace!", new Vector2(120, 150), Color.White);

                // The thumbnails on this page are 300x170 rather than 300x225. Y is 377 instead of
                // 350, so the shorter images stay vertically centred on the same band: 350 + 225/2
                // and 377 + 170/2 are both about 462.
                dest.X = 120;
                dest.Y = 377;
                dest.Width = 300;
                dest.Height = 170;
                spriteBatch.Draw(vc3601, dest, Color.White);

                dest.X = 480;
                dest.Y = 377;
                dest.Width = 300;
                dest.Height = 170;
                spriteBatch.Draw(vc3602, dest, Color.White);

                dest.X = 840;
                dest.Y = 377;
                dest.Width = 300;
                dest.Height = 170;
                spriteBatch.Draw(vc3603, dest, Color.White);

            }

            // The footer and page counter are drawn after the page content, on every page, before
            // the batch is closed.
            spriteBatch.DrawString(font, "Press LEFT and RIGHT on your D-PAD to change menus. BACK to exit.", new Vector2(120, 640), Color.Yellow);
            // Shows the clamped page index against the fixed last page, so page 5 reads "(5/13)".
            spriteBatch.DrawString(font, "(" + helpMenu.ToString() + "/13)", new Vector2(900, 640), Color.Coral);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the phrase chosen by selectedPhrase in a fixed box near the top of the screen.
        /// This method neither reads nor clears phraseActive.
        /// </summary>
        private void displayPhrase()
        {
            Rectangle dest = new Rectangle();

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
            // The 680-wide box at X 300 is centred on the 1280-wide screen, since 300 + 680 + 300
            // = 1280. The text is inset 10 pixels right and 5 pixels down, at (310, 175).
            dest.X = 300;
            dest.Y = 170;
            dest.Width = 680;
            dest.Height = 45;
            spriteBatch.Draw(opaqueBlur, dest, Color.White);
            spriteBatch.DrawString(font, world.getGamePhrase(selectedPhrase), new Vector2(310, 175), Color.White);
            spriteBatch.End();


        }

        /// <summary>
        /// Returns true only for texture ids 41 through 44 and id 60; every other id, including
        /// negative ones, returns false.
        /// </summary>
        private bool isAnimated(int texId)
        {
            if ((texId >= 41 && texId <= 44) || texId == 60)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Two-level counter: frameCount counts calls, and currentFrame picks the image.
        /// currentFrame advances on every eighth call, because frameCount goes from 7 to 8, fails
        /// the &gt; 7 test and resets to 0.
        /// </summary>
        private void updateAnimation()
        {
            frameCount++;
            if (frameCount > 7)
            {
                frameCount = 0;
                currentFrame++;
            }
            // currentFrame cycles 0 through 5, giving six frames. A full cycle therefore takes 6 x
            // 8 = 48 calls.
            if (currentFrame > 5)
            {
                currentFrame = 0;
            }
        }

        /// <summary>
        /// Starts sound number sound, looped or not. A sound that is already playing, or one that
        /// is paused, is left as it is rather than restarted or resumed.
        /// </summary>
        private void playSound(int sound, bool loop)
        {
            if (soundEngineInstance[sound].State == SoundState.Stopped)
            {
                // Looping is set to what this play asks for, so a sound once played looped plays
                // once when asked to.
                if (loop != soundEngineInstance[sound].IsLooped)
                {
                    soundEngineInstance[sound].IsLooped = loop;
                }
                soundEngineInstance[sound].Play();
            }
            
        }

        /// <summary>
        /// Only a playing sound is stopped; a paused one stays paused.
        /// </summary>
        private void stopSound(int sound)
        {
            if (soundEngineInstance[sound].State == SoundState.Playing)
            {
                soundEngineInstance[sound].Stop();
            }
        }

        /// <summary>
        /// Stops every sound index below SOUND_COUNT that is playing, with the same state check as
        /// stopSound.
        /// </summary>
        private void stopAllSounds()
        {
            for (int a = 0; a < SOUND_COUNT; a++)
            {
                if (soundEngineInstance[a].State == SoundState.Playing)
                {
                    soundEngineInstance[a].Stop();
                }
            }
        }

        /// <summary>
        /// Maps a sound index to the label shown for it. Indices 0 through 20 have names, and any
        /// other value returns the fallback text instead of throwing.
        /// </summary>
        private string getSFXName(int sound)
        {
            switch (sound)
            {
                case 0:
                    return "Boop";
                case 1:
                    return "Ding";
                case 2:
                    return "Water droplet";

                case 3:
                    return "Guitar Rift Up";
                case 4:
                    return "Short Ding";
                case 5:
                    return "Water droplet (deeper)";

                case 6:
                    return "Chair squeak";
                case 7:
                    return "Water droplet (short)";
                case 8:
                    return "Venatio Creo Intro";

                case 9:
                    return "Ding-Ding (low to high)";
                case 10:
                    return "Mouse click";
                case 11:
                    return "Dark Piano Musical (MUSIC)";

                case 12:
                    return "Battle Theme";
                case 13:
                    return "Big boop";
                case 14:
                    return "Secret found";

                case 15:
                    return "Traveling Piano Melody (MUSIC)";
                case 16:
                    return "Fleeing! (MUSIC IF LOOPED)";
                case 17:
                    return "Loud thud";

                case 18:
                    return "Fireball blast";
                case 19:
                    return "Hit!";
                case 20:
                    return "Tofu Hero Piano Theme (MUSIC)";
                default:
                    return "Invalid sound effect";
            }
        }


        /// <summary>
        /// Returns false only for ASCII digits and letters, that is 48 to 57, 65 to 90 and 97 to
        /// 122. Anything else is forbidden, including space, '_' (95), '-' and letters outside
        /// ASCII such as 'é'.
        /// </summary>
        private bool checkForForbiddenChar(char checkChar)
        {
            if (checkChar >= 48 && checkChar <= 57 || checkChar >= 65 && checkChar <= 90 || checkChar >= 97 && checkChar <= 122)
            {
                /* 0-9, A-Z, and a-z */
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Plays the intro video only while on the main menu (STATE_MENU). The full version uses
        /// menu 1, and trial mode uses menu 7; on any other screen the video is paused so it can
        /// resume where it left off.
        /// </summary>
        void handleVideo()
        {
            // && binds tighter than ||, so this reads: full version on menu 1, or trial on menu 7,
            // and in both cases only while gameState is STATE_MENU.
            if (!Guide.IsTrialMode && gameState == STATE_MENU && menuUI.getCurMenu() == 1 || Guide.IsTrialMode && gameState == STATE_MENU && menuUI.getCurMenu() == 7)
            {
                // showVideoInTrial is cleared after one use. The first time the trial reaches its
                // video menu, fullVideo is set once and not again.
                if (Guide.IsTrialMode && showVideoInTrial)
                {
                    showVideoInTrial = false;
                    fullVideo = true;
                }
                // Play is called only when the video is stopped, and a paused video resumes, so it
                // is not restarted every frame while it runs.
                if (videoPlayer.State == MediaState.Stopped)
                {
                    videoPlayer.Play(myVideoFile);
                }
                else if (videoPlayer.State == MediaState.Paused)
                {
                    videoPlayer.Resume();
                }
                return;
            }
            else
            {
                // In every other screen or state, a playing video is paused rather than stopped,
                // so handleVideo can resume it from the same point.
                if (videoPlayer.State == MediaState.Playing)
                {
                    videoPlayer.Pause();
                }
                // This test checks only the menu index, not gameState. fullVideo is cleared when
                // the current menu is the one the other mode uses for its video, which is menu 1
                // in trial and menu 7 in the full version.
                if ((menuUI.getCurMenu() == 1 && Guide.IsTrialMode) || (menuUI.getCurMenu() == 7 && !Guide.IsTrialMode))
                {
                    /* Not in game logo menu */
                    fullVideo = false;
                }
            }
        }
    }
}
