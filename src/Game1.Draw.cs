/*
 * Draws one frame for every game state. Each Draw call first applies map-change and test-mode
 * requests that are held as flags, then clears the screen to black and picks a drawing routine
 * from gameState: splash, menu, play, editor or test. Play and test also run updateGameLogic from
 * inside Draw, and the help overlay, the phrase and the error display are drawn on top afterwards.
 * The splash timeline and the editor grid fader move one step per call, so their timing is counted
 * in frames. Each drawing routine opens and closes its own spriteBatch pass with the same
 * SpriteScale matrix.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;


namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// checkDrawTime runs before the state dispatch, so a change it makes is drawn in the same
        /// frame. For example, entering test mode sets gameState to STATE_TEST, and this call then
        /// draws the test view. The overlays come after the main scene so they appear above it, and
        /// base.Draw runs last.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            //Go through master function calls based on variables.
            checkDrawTime();

            //Black background.
            GraphicsDevice.Clear(ClearOptions.Target | ClearOptions.DepthBuffer, Color.Black, 1.0f, 0);

            if (gameState == STATE_MENU)
            {
                displayMainMenu();
            }
            else if (gameState == STATE_PLAY)
            {
                displayGameMode();
                // Game logic is advanced after this frame's scene is drawn, so the picture shows
                // the state from before this update.
                updateGameLogic();
            }
            else if (gameState == STATE_SPLASH)
            {
                displaySplashScreens();
            }
            else if(gameState == STATE_EDIT)
            {
                // The grid fader moves one step before the editor is drawn, so the editor uses
                // this frame's fader value.
                editorFadeControl();
                displayGameEditor();
            }
            else if(gameState == STATE_TEST)
            {
                displayTestEditor();
                updateGameLogic();
            }

            if (helpMenuState)
            {
                displayHelp();
            }

            // The phrase overlay is drawn only while playing or testing, even if phraseActive is
            // set in another state.
            if ((gameState == STATE_PLAY) || (gameState == STATE_TEST))
            {
                if (phraseActive)
                {
                    displayPhrase();
                }
            }

            // The error display is called in every state, after all other drawing, so it sits on
            // top.
            displayError();

            base.Draw(gameTime);
        }

        /// <summary>
        /// The map flags are requests set elsewhere and act when non-zero. gotoMap is the exception
        /// and uses -1 for no request. Each handler clears its own flag, so it runs once. They are
        /// checked in a fixed order, so if several are set, all of them apply within one call, one
        /// after another.
        /// </summary>
        private void checkDrawTime()
        {
            // Each map change first sets the editor mode to EDITOR_NONE, then clears its own flag so
            // it runs only once.
            if (addMap != 0)
            {
                editor.setEditorMode(EDITOR_NONE);
                world.addMap();
                addMap = 0;
            }
            if (copyMap != 0)
            {
                editor.setEditorMode(EDITOR_NONE);
                world.copyMap(world.getCurrentMap());
                copyMap = 0;
            }
            if (deleteMap != 0)
            {
                editor.setEditorMode(EDITOR_NONE);
                world.deleteMap(world.getCurrentMap());
                // After a delete the view goes back to map 0 and the camera to the origin.
                world.setCurrentMap(0);
                camera.X = 0.0f;
                camera.Y = 0.0f;
                deleteMap = 0;
            }
            if (nextMap != 0)
            {
                editor.setEditorMode(EDITOR_NONE);
                // The index passed is the current map plus one, with no range check in this
                // method.
                world.setCurrentMap(world.getCurrentMap() + 1);
                camera.X = 0.0f;
                camera.Y = 0.0f;
                nextMap = 0;
            }
            if (prevMap != 0)
            {
                editor.setEditorMode(EDITOR_NONE);
                world.setCurrentMap(world.getCurrentMap() - 1);
                camera.X = 0.0f;
                camera.Y = 0.0f;
                prevMap = 0;
            }
            // A value outside 0..getMapCount()-1 is dropped but still reset to -1. With 3 maps, a
            // request for 3 is ignored.
            if (gotoMap != -1)
            {
                if ((gotoMap >= 0) && (gotoMap < world.getMapCount()))
                {
                    world.setCurrentMap(gotoMap);
                }
                gotoMap = -1;
            }

            // This check comes before the one for 1, so a request of 1 takes two Draw calls. The
            // first call resets rumbleTimer and sets the value to 2, and the second call enters
            // test mode.
            if (enterTestMode == 2)
            {
                editor.setEditorMode(EDITOR_NONE);
                // The editor's camera position and map are saved here, and a clone of the world is
                // kept, so the test run can change world and still be undone on exit.
                editor.setCamPos(new Vector2(camera.X, camera.Y));
                editor.setLastMap(world.getCurrentMap());
                worldBackup = world.Clone();
                gameState = STATE_TEST;
                enterTestMode = 0;
                errorTimer = 0;
            }

            if (enterTestMode == 1)
            {
                rumbleTimer = 0;
                enterTestMode = 2;
            }

            // Exit needs worldBackup to have been set by entering test mode first. It restores a
            // clone of the backup, so the backup stays unchanged for the next test run. It also
            // restores the saved map and camera, stops sounds and moves the mouse pointer to the
            // centre of the viewport.
            if (exitTestMode != 0)
            {
                world = worldBackup.Clone();
                allowInput = true;
                world.setCurrentMap(editor.getLastMap());
                camera.X = editor.getCamPos().X;
                camera.Y = editor.getCamPos().Y;
                stopAllSounds();
                gameState = STATE_EDIT;
                exitTestMode = 0;
                errorTimer = 0;
                mousePointer.setPos(graphics.GraphicsDevice.Viewport.Width / 2, graphics.GraphicsDevice.Viewport.Height / 2);
            }
        }

        /// <summary>
        /// splashTimer counts frames. From 1 to 74 the first image fades in by 4 per frame. It
        /// holds until 224 and fades out from 225 to 299. The second image fades in from 300 to
        /// 374, holds, and fades out from 525 to 599. At 600 the state switches to the menu.
        /// </summary>
        private void displaySplashScreens()
        {
            //Check if splash screens should pass.
            splashTimer = splashTimer + 1;

            if (splashTimer > 0 && splashTimer < 75)
            {
                splashColor = (byte)(splashColor + 4);
            }
            else if (splashTimer >= 225 && splashTimer < 300)
            {
                splashColor = (byte)(splashColor - 4);
            }
            else if (splashTimer >= 300 && splashTimer < 375)
            {
                splashColor = (byte)(splashColor + 4);
            }
            else if (splashTimer >= 525 && splashTimer < 600)
            {
                splashColor = (byte)(splashColor - 4);
            }

            // The clamp keeps splashColor between 5 and 220. With steps of 4, 220 + 4 = 224 and 5
            // - 4 = 1, so the byte casts never wrap once the value is in that range. Starting from
            // 5, the value reaches 220 after 54 frames: 5 + 216 = 221, clamped to 220.
            if (splashColor > 220)
            {
                splashColor = 220;
            }
            else if (splashColor < 5)
            {
                splashColor = 5;
            }


            //Draw the background
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);

            if (splashTimer < 300)
            {
                spriteBatch.Draw(splash0,
                    new Rectangle(0, 0, 1280, 720),
                    new Color(splashColor, splashColor, splashColor));
            }
            else if (splashTimer >= 300 && splashTimer < 600)
            {
                spriteBatch.Draw(splash1,
                    new Rectangle(0, 0, 1280, 720),
                    new Color(splashColor, splashColor, splashColor));

            }
            else
            {
                // From frame 600 nothing is drawn. The state only changes, and End below still
                // closes the Begin.
                gameState = STATE_MENU;
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draws the current menu's background stretched to the viewport, then up to 30 buttons and
        /// 11 text labels. Trial, purchase and video overlays, the pointer and the file list for
        /// menus 2 and 3 come after.
        /// </summary>
        private void displayMainMenu()
        {
            Rectangle tempRect = new Rectangle();

            //Draw the background
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);

            tempRect.X = 0;
            tempRect.Y = 0;
            tempRect.Width = this.graphics.GraphicsDevice.Viewport.Width;
            tempRect.Height = this.graphics.GraphicsDevice.Viewport.Height;

            spriteBatch.Draw(menuUI.uiMenu[menuUI.getCurMenu()].backTex, tempRect, Color.White);

            for (int i = 0; i < 30; i++)
            {
                // A button slot whose getFunc1() is 99 is treated as empty and is not drawn.
                if (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getFunc1() != 99)
                {
                    // A hovered button moves 10 pixels up and left and grows by 10, so its right
                    // and bottom edges stay put. A button at (100,200), 80x40, is drawn at
                    // (90,190), 80x40 when hovered. Slot 0 is never enlarged.
                    if ((i == buttonHovered) && (i != 0))
                    {
                        //Button is being hovered over.
                        //Draw it bigger.
                        tempRect.X = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getPosX() - 10;
                        tempRect.Y = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getPosY() - 10;
                        tempRect.Width = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getSizeX() + 10;
                        tempRect.Height = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getSizeY() + 10;
                    }
                    else
                    {
                        //Draw it normal.
                        tempRect.X = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getPosX();
                        tempRect.Y = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getPosY();
                        tempRect.Width = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getSizeX();
                        tempRect.Height = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].getSizeY();
                    }

                    spriteBatch.Draw(menuUI.uiMenu[menuUI.getCurMenu()].uiButton[i].buttonTex, tempRect, Color.White);
                }
            }

            for (int i = 0; i < 11; i++)
            {
                // An empty string marks an unused text slot.
                if (menuUI.uiMenu[menuUI.getCurMenu()].uiText[i].getString() != "")
                {
                    tempRect.X = menuUI.uiMenu[menuUI.getCurMenu()].uiText[i].getPosX();
                    tempRect.Y = menuUI.uiMenu[menuUI.getCurMenu()].uiText[i].getPosY();
                    spriteBatch.DrawString(font, menuUI.uiMenu[menuUI.getCurMenu()].uiText[i].getString(), new Vector2(tempRect.X, tempRect.Y), Color.White);
                }
            }

            // The trial label appears only on menu 1.
            if ((Guide.IsTrialMode) && (menuUI.getCurMenu() != 0))
            {
                if (menuUI.getCurMenu() == 1)
                {
                    spriteBatch.DrawString(font, "(Trial Mode)", new Vector2(100.0f, 630.0f), Color.Yellow);
                }
            }

            if (menuUI.getCurMenu() == 1)
            {
                spriteBatch.Draw(cB, new Rectangle(830, 630, 28, 28), Color.White);
            }

            // In trial mode the purchase banner shows on menu 1 and the video preview on menu 7.
            // In the full version the preview shows on menu 1, at different positions. The preview
            // is drawn only while the video plays, at one of three sizes picked by fullVideo and
            // by whether button 10 is hovered.
            if (Guide.IsTrialMode)
            {
                //Trial mode reminder.
                if (menuUI.getCurMenu() == 1)
                {
                    spriteBatch.Draw(purchaseBanner, new Rectangle(650, 440, 400, 150), Color.White);
                }
                else if (menuUI.getCurMenu() == 7)
                {
                    //Video preview.
                    if (videoPlayer.State == MediaState.Playing)
                    {
                        if (fullVideo == false)
                        {
                            // Hovering button 10 shows a larger preview with an enlarge prompt.
                            if (buttonHovered == 10)
                            {
                                //Show larger version
                                spriteBatch.Draw(opaqueBlur, new Rectangle(530, 450, 220, 170), Color.White);

                                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(535, 455, 210, 160), Color.White);

                                spriteBatch.Draw(opaqueBlur, new Rectangle(575, 525, 144, 33), Color.White);
                                // The leading spaces leave room for the cA button icon, drawn
                                // almost at the start of the text.
                                spriteBatch.DrawString(font, "      Enlarge", new Vector2(580.0f, 525.0f), Color.White);
                                spriteBatch.Draw(cA, new Rectangle(585, 525, 28, 28), Color.White);
                            }
                            else
                            {
                                //Show normal size
                                spriteBatch.Draw(opaqueBlur, new Rectangle(535, 455, 210, 160), Color.White);

                                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(540, 460, 200, 150), Color.White);
                            }
                        }
                        else
                        {
                            //Show fullscreen version
                            spriteBatch.Draw(opaqueBlur, new Rectangle(0, 0, 1280, 720), Color.White);

                            spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(320, 124, 640, 480), Color.White);

                            // The spaces inside the text leave a gap where the cB icon is drawn at
                            // x 780.
                            spriteBatch.DrawString(font, "Ellelia Dramevel Platform Montage. (Press      to Cancel)", new Vector2(355.0f, 84.0f), Color.White);
                            spriteBatch.DrawString(font, "         Try it free at http://www.platform-montage.example!", new Vector2(355.0f, 620.0f), Color.White);
                            spriteBatch.Draw(cB, new Rectangle(780, 84, 28, 28), Color.White);
                        }
                    }
                }
            }
            else
            {
                if (menuUI.getCurMenu() == 1)
                {
                    //Video preview.
                    if (videoPlayer.State == MediaState.Playing)
                    {
                        if (fullVideo == false)
                        {
                            if (buttonHovered == 10)
                            {
                                //Show larger version
                                spriteBatch.Draw(opaqueBlur, new Rectangle(735, 425, 230, 180), Color.White);

                                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(740, 430, 220, 170), Color.White);

                                spriteBatch.Draw(opaqueBlur, new Rectangle(785, 510, 144, 33), Color.White);
                                // The leading spaces leave room for the cA icon drawn at x 795.
                                spriteBatch.DrawString(font, "      Enlarge", new Vector2(790.0f, 510.0f), Color.White);
                                spriteBatch.Draw(cA, new Rectangle(795, 510, 28, 28), Color.White);
                            }
                            else
                            {
                                //Show normal size
                                spriteBatch.Draw(opaqueBlur, new Rectangle(745, 435, 210, 160), Color.White);

                                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(750, 440, 200, 150), Color.White);
                            }
                        }
                        else
                        {
                            //Show fullscreen version
                            spriteBatch.Draw(opaqueBlur, new Rectangle(0, 0, 1280, 720), Color.White);

                            spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(320, 124, 640, 480), Color.White);

                            // The spaces in the text leave a gap for the cB icon drawn at x 780.
                            spriteBatch.DrawString(font, "Ellelia Dramevel Platform Montage. (Press      to Cancel)", new Vector2(355.0f, 84.0f), Color.White);
                            spriteBatch.DrawString(font, "         Try it free at http://www.platform-montage.example!", new Vector2(355.0f, 620.0f), Color.White);
                            spriteBatch.Draw(cB, new Rectangle(780, 84, 28, 28), Color.White);
                        }
                    }
                }
            }

            //Draw a current game name out.
            int listRow = 0;
            // The pointer is hidden on menu 0 and while the video fills the screen.
            if (menuUI.getCurMenu() != 0)
            {
                if (!fullVideo)
                {
                    spriteBatch.Draw(mousePointer.objTex, mousePointer.getPos(), Color.White);
                }
            }

            if ((menuUI.getCurMenu() == 2) || (menuUI.getCurMenu() == 3))
            {
                // selectedFile must be a valid index into fileNameList here.
                spriteBatch.DrawString(font, "Game: " + fileNameList[selectedFile], new Vector2(260.0f, 250.0f), Color.White);

                renderGameSprite(740, 210, 300, 350, blur, -1);
                renderGameSprite(740, 210, 300, 40, blur, -1);
                spriteBatch.DrawString(font, "Game Listing", new Vector2(760.0f, 215.0f), Color.White);

                // At most 10 names are shown, starting at firstFile, and the loop stops at the
                // last file. Rows begin at 250 and are 30 pixels apart, so the fourth row sits 90
                // pixels below the first.
                for (int i = firstFile; i < (firstFile + 10); i++)
                {
                    if (i > (fileNameCounter - 1))
                    {
                        break;
                    }

                    // Each row is its index followed by the name, and the selected file is drawn
                    // in yellow.
                    if (i == selectedFile)
                    {
                        spriteBatch.DrawString(font, i.ToString() + " " + fileNameList[i], new Vector2(760.0f, 250 + listRow * 30), Color.Yellow);
                    }
                    else
                    {
                        spriteBatch.DrawString(font, i.ToString() + " " + fileNameList[i], new Vector2(760.0f, 250 + listRow * 30), Color.White);
                    }
                    listRow = listRow + 1;
                }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Tiles are drawn first, column by column, on a TILE_SIZE grid. Objects follow, one pass
        /// per layer from 0 to 5. Immediate sort mode draws in call order, so higher layers cover
        /// lower ones. An object with a layer outside 0..5 or a visible state of 0 is never drawn.
        /// </summary>
        private void displayGameMode()
        {
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);

            //Parse through all the tiles and display them.
            for (int i = 0; i < world.gMap[world.getCurrentMap()].getTileSizeW(); i++)
            {
                for (int j = 0; j < world.gMap[world.getCurrentMap()].getTileSizeH(); j++)
                {

                    renderGameSprite(i * TILE_SIZE, (j * TILE_SIZE), TILE_SIZE, TILE_SIZE, world.gMap[world.getCurrentMap()].gTile[i, j].getTexture(), world.gMap[world.getCurrentMap()].gTile[i, j].getTexIdent());

                }
            }

            //Parse through all the objects and display them.
            for (int k = 0; k < 6; k++)
            {
                for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                {
                    if ((k == world.gMap[world.getCurrentMap()].gObject[i].getLayer()) && (world.gMap[world.getCurrentMap()].gObject[i].getVisibleState() != 0))
                    {
                        renderGameSprite(world.gMap[world.getCurrentMap()].gObject[i].getPosX(), world.gMap[world.getCurrentMap()].gObject[i].getPosY(), (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X, (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y, world.gMap[world.getCurrentMap()].gObject[i].objTex, world.gMap[world.getCurrentMap()].gObject[i].getTexIdent());
                    }
                }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draws the test view exactly as the play view: tiles, then objects by layer from 0 to 5,
        /// with hidden objects and objects on other layers skipped.
        /// </summary>
        private void displayTestEditor()
        {
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);

            //Parse through all the tiles and display them.
            for (int i = 0; i < world.gMap[world.getCurrentMap()].getTileSizeW(); i++)
            {
                for (int j = 0; j < world.gMap[world.getCurrentMap()].getTileSizeH(); j++)
                {

                    renderGameSprite(i * TILE_SIZE, (j * TILE_SIZE), TILE_SIZE, TILE_SIZE, world.gMap[world.getCurrentMap()].gTile[i, j].getTexture(), world.gMap[world.getCurrentMap()].gTile[i, j].getTexIdent());

                }
            }

            //Parse through all the objects and display them.
            for (int k = 0; k < 6; k++)
            {
                for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++)
                {
                    if ((k == world.gMap[world.getCurrentMap()].gObject[i].getLayer()) && (world.gMap[world.getCurrentMap()].gObject[i].getVisibleState() != 0))
                    {
                        renderGameSprite(world.gMap[world.getCurrentMap()].gObject[i].getPosX(), world.gMap[world.getCurrentMap()].gObject[i].getPosY(), (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X, (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y, world.gMap[world.getCurrentMap()].gObject[i].objTex, world.gMap[world.getCurrentMap()].gObject[i].getTexIdent());
                    }
                }
            }

            spriteBatch.End();
        }


        /// <summary>
        /// Moves fader up and down between 0.5 and 1.0 at 0.004 per frame, so each half takes about
        /// 125 frames. When it passes a limit, it is clamped to that limit and faderRise flips
        /// direction.
        /// </summary>
        private void editorFadeControl()
        {
            //Control editor grid fader.
            if (faderRise)
            {
                fader = fader + 0.004f;
            }
            else
            {
                fader = fader - 0.004f;
            }

            if (fader > 1.0f)
            {
                fader = 1.0f;
                faderRise = false;
            }
            else if (fader < 0.5f)
            {
                fader = 0.5f;
                faderRise = true;
            }
        }
    }
}
