/*
 * Draws the game logic editor with SpriteBatch: a full-screen overlay, a panel, four hoverable
 * buttons and controller hints, then a table of up to nine logic sentences. The sentences belong
 * to the current map in global mode or to the current object in local mode, and each one is laid
 * out as words in fixed columns. When idSelectorMenu is set, a second overlay draws a scrolling
 * list of candidate ids for one word, centred on the stored id, with sprite previews and a panel
 * giving the word's name and description. A second method draws a paged grid of game images. Both
 * methods only read Game1 fields such as buttonHovered, firstLogicSentence, sentenceSelected,
 * sentenceIdSelected, sentencePositionSelected, firstImage and camera.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Storage;
namespace Xbox_360_Test_One
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Calls spriteBatch.End() at the end but never Begin, so the caller must already have
        /// begun the batch, and nothing should be drawn into that batch after this returns.
        /// Layering follows draw order: the overlay, panel and table come first, then the selector
        /// overlay, then the mouse pointer.
        /// </summary>
        private void displayGameLogicEditor()
        {
            Rectangle newRectangle;
            // newXPos holds the running column offset of the current word. scan counts the
            // sentence rows drawn so far, which gives the row's y of 124 + scan * 50.
            int newXPos = 0, scan = 0;
            //the opaque blur
            newRectangle.X = 0;
            newRectangle.Y = 0;
            newRectangle.Width = 1280;
            newRectangle.Height = 720;

            // The full-screen 1280x720 overlay goes down first so that everything after it is
            // layered over whatever was on screen before.
            spriteBatch.Draw(opaqueBlur, newRectangle, Color.White);

            //the background
            newRectangle.X = -50;
            newRectangle.Y = 50;
            newRectangle.Width = 1350;
            newRectangle.Height = 600;
            spriteBatch.Draw(background, newRectangle, Color.White);

            //the images of the buttons
            if (buttonHovered == 1)//ok button
            {
                // A hovered button is drawn 10 px larger and moved 10 px up and left, so its
                // bottom-right corner stays put: 1090 + 70 = 1160 = 1100 + 60. The other three
                // buttons use the same rule.
                newRectangle.X = 1090;
                newRectangle.Y = 560;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            else
            {
                newRectangle.X = 1100;
                newRectangle.Y = 570;
                newRectangle.Width = 60;
                newRectangle.Height = 60;
            }
            spriteBatch.Draw(ok, newRectangle, Color.White);
            if (buttonHovered == 2)//plus button
            {
                newRectangle.X = 90;
                newRectangle.Y = 560;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            else
            {
                newRectangle.X = 100;
                newRectangle.Y = 570;
                newRectangle.Width = 60;
                newRectangle.Height = 60;
            }
            spriteBatch.Draw(plus, newRectangle, Color.White);
            if (buttonHovered == 3)//arrow up
            {
                newRectangle.X = 150;
                newRectangle.Y = 560;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            else
            {
                newRectangle.X = 160;
                newRectangle.Y = 570;
                newRectangle.Width = 60;
                newRectangle.Height = 60;
            }
            spriteBatch.Draw(arrowup, newRectangle, Color.White);
            if (buttonHovered == 4)//arrow down
            {
                newRectangle.X = 210;
                newRectangle.Y = 560;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            else
            {
                newRectangle.X = 220;
                newRectangle.Y = 570;
                newRectangle.Width = 60;
                newRectangle.Height = 60;
            }
            spriteBatch.Draw(arrowdown, newRectangle, Color.White);
            
            //the actions of the buttons
            spriteBatch.DrawString(font, "     Select Word", new Vector2(310, 570), Color.Yellow);
            // Each label starts with spaces so that the 28 px controller icon drawn at the same
            // origin below sits in front of the text instead of over it.
            spriteBatch.DrawString(font, "     Copy Sentence", new Vector2(310, 600), Color.Yellow);
            spriteBatch.DrawString(font, "     Delete Sentence", new Vector2(560, 570), Color.Yellow);
            spriteBatch.DrawString(font, "     Save and Exit", new Vector2(560, 600), Color.Yellow);

            //the button images
            spriteBatch.Draw(cA, new Rectangle(310, 570, 28, 28), Color.White);
            spriteBatch.Draw(cX, new Rectangle(310, 600, 28, 28), Color.White);
            spriteBatch.Draw(cY, new Rectangle(560, 570, 28, 28), Color.White);
            spriteBatch.Draw(cB, new Rectangle(560, 600, 28, 28), Color.White);


            //the logic editor itself
            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
            {
                // At most nine sentences are shown, starting at firstLogicSentence, which is the
                // scroll position. With firstLogicSentence = 5, sentences 5 to 13 go on rows 0 to
                // 8, at y from 124 to 524.
                spriteBatch.DrawString(font, "Global Game Logic Editor", new Vector2(100, 80), Color.Yellow);
                // The loop stops at whichever comes first: the ninth row, DEFAULT_LOGIC_COUNT - 1,
                // or the map's logic count. A map with three sentences and firstLogicSentence = 0
                // draws only rows 0 to 2.
                for (int scanY = firstLogicSentence; scanY < firstLogicSentence + 9; ++scanY)
                {
                    if (scanY > DEFAULT_LOGIC_COUNT - 1 || scanY >= world.gMap[world.getCurrentMap()].getLogicCount())
                        break;

                    // Column offsets add up from the row start. Position 1 sits at 230, position 2
                    // at 290, position 3 at 390, position 4 at 590, position 5 at 640, position 6
                    // at 740, position 7 at 990 and position 8 at 1070.
                    newXPos = 0;
                    // Each sentence has gameLogic.LOGIC_ID_AMOUNT words. The offset is added
                    // before the visibility test, so a hidden word still moves the column for the
                    // words after it.
                    for (int scanX = 0; scanX < gameLogic.LOGIC_ID_AMOUNT; ++scanX)
                    {
                        //making the columns
                        if (scanX == 0)
                            newXPos += 0;
                        else if (scanX == 1)
                            newXPos += 230;
                        else if (scanX == 2)
                            newXPos += 60;
                        else if (scanX == 3)
                            newXPos += 100;
                        else if (scanX == 4)
                            newXPos += 200;
                        else if (scanX == 5)
                            newXPos += 50;
                        else if (scanX == 6)
                            newXPos += 100;
                        else if (scanX == 7)
                            newXPos += 250;
                        else if (scanX == 8)
                            newXPos += 80;

                        // Positions 2 to 4 are hidden when the first word's type is TYPE_NONE,
                        // TYPE_PUSHRELEASE or TYPE_POSVALUE. Their column space stays reserved so
                        // later words do not shift.
                        if(scanX < 2 || scanX > 4 || (logicIdToType(0,world.gMap[world.getCurrentMap()].gLogic[scanY].getLogicId(0)) != TYPE_NONE 
                            && logicIdToType(0,world.gMap[world.getCurrentMap()].gLogic[scanY].getLogicId(0)) != TYPE_PUSHRELEASE 
                            && logicIdToType(0,world.gMap[world.getCurrentMap()].gLogic[scanY].getLogicId(0)) != TYPE_POSVALUE))
                        {
                            //display the number on the top of every row
                            if (newXPos == 0)
                                spriteBatch.DrawString(font, scanY.ToString(), new Vector2(80 + newXPos, 124 + scan * 50), Color.Yellow);

                            //display all the positions in it
                            spriteBatch.DrawString(font, logicIdToString(scanX,world.gMap[world.getCurrentMap()].gLogic[scanY].getLogicId(scanX),scanY), new Vector2(120 + newXPos, 124 + scan * 50), Color.White);
                        }
               }

                    // scan only advances for sentences that were actually visited, so shown rows
                    // are packed from the top no matter which index firstLogicSentence starts at.
                    ++scan;
                }
            }
            else
            {
                // Local mode reads the sentences of gObject[editor.getCurrentObject()] on the
                // current map rather than the map's own list. The title shows that object's index.
                spriteBatch.DrawString(font, "Local Game Logic Editor for Object " + editor.getCurrentObject(), new Vector2(100, 80), Color.Yellow);
                for(int scanY = firstLogicSentence; scanY < firstLogicSentence + 9; ++scanY)
                {
                    // The same nine-row window and limits as the global branch, except the count
                    // comes from the current object's getLogicCount().
                    if (scanY > DEFAULT_LOGIC_COUNT -1 || scanY >= world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLogicCount())
                        break;

                    // newXPos must be reset for each sentence, or the columns would keep adding up
                    // across rows.
                    newXPos = 0;
                    for (int scanX = 0; scanX < gameLogic.LOGIC_ID_AMOUNT; ++scanX)
                    {
                        //making the columns
                        if (scanX == 0)
                            newXPos += 0;
                        else if (scanX == 1)
                            newXPos += 230;
                        else if (scanX == 2)
                            newXPos += 60;
                        else if (scanX == 3)
                            newXPos += 100;
                        else if (scanX == 4)
                            newXPos += 200;
                        else if (scanX == 5)
                            newXPos += 50;
                        else if (scanX == 6)
                            newXPos += 100;
                        else if (scanX == 7)
                            newXPos += 250;
                        else if (scanX == 8)
                            newXPos += 80;

                        // Same hiding rule as the global branch: positions 2 to 4 are left blank
                        // after a TYPE_NONE, TYPE_PUSHRELEASE or TYPE_POSVALUE first word.
                        if (scanX < 2 || scanX > 4 || (logicIdToType(0, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[scanY].getLogicId(0)) != TYPE_NONE
                            && logicIdToType(0, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[scanY].getLogicId(0)) != TYPE_PUSHRELEASE
                            && logicIdToType(0, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[scanY].getLogicId(0)) != TYPE_POSVALUE))
                        {
                            //display the number on the top of every row
                            if (newXPos == 0)
                                spriteBatch.DrawString(font, scanY.ToString(), new Vector2(80 + newXPos, 124 + scan * 50), Color.Yellow);

                            //display all the positions in it
                            spriteBatch.DrawString(font, logicIdToString(scanX, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[scanY].getLogicId(scanX), scanY), new Vector2(120 + newXPos, 124 + scan * 50), Color.White);
                        }
                }
                    // As in the global branch, scan sets the row's y, 124 + scan * 50.
                    ++scan;
                }
            }
            
            //the id selection menu
                        if (idSelectorMenu)
            {
                // From here on, the word picker is drawn over the table, behind a second
                // full-screen overlay.
                scan = 0;

                //draw the blur
                newRectangle.X = 0;
                newRectangle.Y = 0;
                newRectangle.Width = 1280;
                newRectangle.Height = 720;
                spriteBatch.Draw(opaqueBlur, newRectangle, Color.White);

                //the highlight background
                newXPos = 0;

                // Sums the same column offsets up to and including sentenceIdSelected, so the
                // picker sits in the column of the word being edited. For sentenceIdSelected = 3
                // this is 0 + 230 + 60 + 100 = 390.
                for(int scanX=0; scanX<=sentenceIdSelected; scanX++)
                {
                    if (scanX == 0)
                        newXPos += 0;
                    else if (scanX == 1)
                        newXPos += 230;
                    else if (scanX == 2)
                        newXPos += 60;
                    else if (scanX == 3)
                        newXPos += 100;
                    else if (scanX == 4)
                        newXPos += 200;
                    else if (scanX == 5)
                        newXPos += 50;
                    else if (scanX == 6)
                        newXPos += 100;
                    else if (scanX == 7)
                        newXPos += 250;
                    else if (scanX == 8)
                        newXPos += 80;
                }

                // The 330 px wide full-height strip starts 45 px left of the word's text x (120 +
                // newXPos). With the example above it spans x = 465 to 795.
                newRectangle.X = 75 + newXPos;
                newRectangle.Y = 0;
                newRectangle.Width = 330;
                newRectangle.Height = 720;
                spriteBatch.Draw(opaqueBlur, newRectangle, Color.White);

                //changing the selected word
                int glogicId, idOffset=0;
                // The sentence whose word is being chosen: the map's in global logic mode, else the
                // current object's.
                gameLogic chosenSentence = editor.getEditorMode() == EDITOR_GLOBALLOGIC ? world.gMap[world.getCurrentMap()].gLogic[sentenceSelected] : world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected];
                // positionSelected is a local copy of sentencePositionSelected, which is the
                // picker's row. Stepping through it leaves the field unchanged.
                int positionSelected = sentencePositionSelected;
                // First pass: walks upward from the stored id, drawing one id per row.
                // positionSelected grows by one per slot, so higher ids appear lower on screen at
                // 50 px apart. The pass draws ten non-SKIP candidates, counting the one in the
                // highlighted slot.
                for (int scanY = sentenceIdSelected; scanY < sentenceIdSelected + 10; ++scanY)
                {
                    // idOffset is how far the candidate is from the stored id. With a stored id of
                    // 4 and no SKIP ids, the slots show ids 4, 5, 6 and so on.
                    glogicId = 0;
                    if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                    {
                        // The candidate id is the current value plus idOffset, so the first slot
                        // shows the current word itself.
                        glogicId = world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset;
                    }
                    else
                    {
                        // Local mode takes the stored id from the current object's sentence, so
                        // candidates are counted from that value.
                        glogicId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset;
                    }

                    // "SKIP" ids take no row. idOffset moves on to the next id, and decrementing
                    // scanY keeps the slot count unchanged, so ten real words still appear.
                    if (logicIdToString(sentenceIdSelected,glogicId,sentenceSelected) == "SKIP")
                    {
                        ++idOffset;
                        --scanY;
                        continue;
                    }
                    
                    // The highlighted slot is the first one. Since a SKIP step leaves scanY where
                    // it was, a stored id that maps to SKIP is replaced there by the next id up
                    // that does not.
                    if(scanY == sentenceIdSelected)
                    {
                        //first render the selected image with a highlight
                        if (glogicId < GAME_IMAGE_COUNT && sentenceIdSelected == 7 && chosenSentence.getLogicId(6) == S5_CHANGEOBJTEX)
                            renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[glogicId], glogicId);
                        else if (sentenceIdSelected != 0 && glogicId < world.gMap[world.getCurrentMap()].getObjectCount())
                        {
                            //draws the sprite
                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                    && world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset >= 0)
                            {
                                // The preview uses the texture of the object whose index is this
                                // candidate id. It applies only when the previous word's type is
                                // TYPE_OBJECT and the id is not negative.
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected)+ idOffset].getTexIdent());
                            }

                            // The local-mode twin of the preview above. The previous word is read
                            // from the current object's sentence, but the candidate is still used
                            // as an index into the map's gObject list.
                            if (editor.getEditorMode() == EDITOR_LOCALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                    && world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset >= 0)
                            {
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected)+ idOffset].getTexIdent());
                            }
                            // Text is drawn after any sprite, in yellow for the highlighted slot.
                            // When the image-preview branch above is taken, no text is drawn at
                            // all; only the image shows.
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected, glogicId, sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.Yellow);
                        }
                        else
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected,glogicId,sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.Yellow);
                            
                    }
                    else
                    {
                        // Non-highlighted rows use the same three cases as the highlighted slot.
                        // An id below GAME_IMAGE_COUNT at position 7, after S5_CHANGEOBJTEX at
                        // position 6, shows only an image. An id below the map's object count at
                        // any position but 0 may show an object sprite and then white text. Any
                        // other id shows white text only.
                        if (glogicId < GAME_IMAGE_COUNT && sentenceIdSelected == 7 && chosenSentence.getLogicId(6) == S5_CHANGEOBJTEX)
                            renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[glogicId], glogicId);
                        else if (sentenceIdSelected != 0 && glogicId < world.gMap[world.getCurrentMap()].getObjectCount())
                        {
                            //draws the sprite
                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                && world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset >= 0)
                            {
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent());
                            }

                            // The local-mode object preview for non-highlighted rows. It needs the
                            // previous word in the current object's sentence to be of TYPE_OBJECT,
                            // and the candidate id to be non-negative.
                            if (editor.getEditorMode() == EDITOR_LOCALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                    && world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset >= 0)
                            {
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) + idOffset].getTexIdent());
                            }
                            // This text is white, since only the highlighted slot is yellow.
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected, glogicId, sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.White);
                        }
                        else
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected,glogicId,sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.White);
                    }
                    // Both counters move on only after a drawn slot. The SKIP path has already
                    // moved idOffset and skipped these lines.
                    ++idOffset;
                    ++positionSelected;
                }
                
                //changing the words below the selected one
                idOffset = 0;
                // Second pass: walks downward from the stored id, using stored id minus idOffset.
                // positionSelected shrinks by one per slot, so lower ids appear higher on screen.
                positionSelected = sentencePositionSelected;
                for (int scanY = sentenceIdSelected; scanY < sentenceIdSelected + 10; ++scanY)
                {
                    glogicId = 0;
                    if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                    {
                        // Subtracting idOffset can go below zero. That is why the preview checks
                        // in this pass test glogicId >= 0, in place of the upper GAME_IMAGE_COUNT
                        // bound used above.
                        glogicId = world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset;
                    }
                    else
                    {
                        // Local-mode source for the downward candidates, taken from the current
                        // object's sentence.
                        glogicId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset;
                    }

                    // Same SKIP rule as the upward pass. A SKIP id costs no row and no step of
                    // positionSelected.
                    if (logicIdToString(sentenceIdSelected, glogicId, sentenceSelected) == "SKIP")
                    {
                        ++idOffset;
                        --scanY;
                        continue;
                    }

                    // The first slot of this pass lands on the same row, with the same id, as the
                    // first pass's highlighted slot. It redraws only the yellow text, with no
                    // sprite preview.
                    if (scanY == sentenceIdSelected)
                    {
                        //first render the selected image with a highlight
                        spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected,glogicId,sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.Yellow);
                    }
                    else
                    {
                        // An image preview here is bounded only below, by glogicId >= 0, where the
                        // upward pass tests glogicId < GAME_IMAGE_COUNT.
                        if (glogicId >= 0 && sentenceIdSelected == 7 && chosenSentence.getLogicId(6) == S5_CHANGEOBJTEX)
                            renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[glogicId], glogicId);
                        else if (sentenceIdSelected!=0 && glogicId >= 0 && glogicId < world.gMap[world.getCurrentMap()].getObjectCount())
                        {
                            //draws the sprite
                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                && world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset >= 0)
                            {
                                // The object index is the current value minus idOffset, guarded to
                                // be non-negative. The object-count check above bounds it from the
                                // top.
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset].getTexIdent());
                            }

                            // The local-mode object preview for the downward rows. The candidate
                            // is the stored id of the current object's word minus idOffset, and
                            // the guard requires that value to be at least zero.
                            if (editor.getEditorMode() == EDITOR_LOCALLOGIC && logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_OBJECT
                                && world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset >= 0)
                            {
                                renderGameSprite(120 + newXPos + (int)camera.X, 124 + positionSelected * 50 + (int)camera.Y, 50, 50, gameTex[world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset].getTexIdent()],
                                    world.gMap[world.getCurrentMap()].gObject[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) - idOffset].getTexIdent());
                            }
                            // The candidate's name is drawn in white after any sprite, at the row
                            // given by the shrinking positionSelected.
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected, glogicId, sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.White);
                        }
                        else
                            spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected, glogicId,sentenceSelected), new Vector2(120 + newXPos, 124 + positionSelected * 50), Color.White);
                    }
                    
                    // idOffset grows while positionSelected shrinks, so each further-off id is
                    // drawn one row higher.
                    ++idOffset;
                    --positionSelected;
                }


                //draw the lower bit where the word can be seen while scrolling
                newRectangle.X = -20;
                newRectangle.Y = 600;
                newRectangle.Width = 1300;
                newRectangle.Height = 150;
                // The panel is drawn after both passes, so any candidate rows that reach below y =
                // 600 are covered by it.
                spriteBatch.Draw(editorBackground, newRectangle, Color.White);

                // The panel always shows the stored word, not a scrolled candidate, because
                // idOffset is not applied here.
                glogicId = 0;
                if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                {
                    // Global mode reads the stored word from the map's sentence sentenceSelected
                    // at position sentenceIdSelected.
                    glogicId = world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected);
                }
                else
                {
                    // Local mode reads the same position from the current object's sentence
                    // instead.
                    glogicId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected);
                }
                // The name and description come from logicIdToString and logicIdToDescription,
                // both called with the same position, id and sentence index.
                spriteBatch.DrawString(font, logicIdToString(sentenceIdSelected, glogicId, sentenceSelected), new Vector2(100, 620), Color.Yellow);
                spriteBatch.DrawString(font, logicIdToDescription(sentenceIdSelected, glogicId, sentenceSelected), new Vector2(100, 650), Color.White);

                //controller button images
                spriteBatch.DrawString(font, "Use      to make selection and      to confirm.", new Vector2(700, 620), Color.Yellow);
                spriteBatch.Draw(cLThumb, new Rectangle(746, 620, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(1026, 620, 28, 28), Color.White);
            }

            if (!idSelectorMenu)
            {
                // The pointer is drawn only when the picker is closed, and it comes last so that
                // it sits on top of the table.
                spriteBatch.Draw(mousePointer.objTex, mousePointer.getPos(), Color.White);
            }

            // This ends the batch the caller began. displayImageSelection below does not do this,
            // so it expects the caller to manage its batch.
            spriteBatch.End();
        }
        /// <summary>
        /// Draws one page of the image picker: up to 21 game images from firstImage, laid out 7 per
        /// row in 3 rows of 100 px cells, with hover enlargement and two scroll arrows. It neither
        /// begins nor ends the SpriteBatch.
        /// </summary>
        private void displayImageSelection()
        {
            Rectangle newRectangle;
            // newXPos and newYPos are cell column and row counters, not pixels. They become pixels
            // as 320 + 100 * newXPos and 120 + 100 * newYPos.
            int newXPos = 0, newYPos = 0;

            //draw the background
            newRectangle.X = 320-30;
            newRectangle.Y = 120 - 20;
            newRectangle.Width = 750;
            newRectangle.Height = 410;
            spriteBatch.Draw(background, newRectangle, Color.White);

            //draw the button images
            if (buttonHovered == 122)
            {
                // Hover rule as in the editor: 860 + 80 = 940 = 870 + 70, so the enlarged arrow
                // keeps its bottom-right corner.
                newRectangle.X = 860;
                newRectangle.Y = 410;
                newRectangle.Width = 80;
                newRectangle.Height = 80;
            }
            else
            {
                newRectangle.X = 870;
                newRectangle.Y = 420;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            spriteBatch.Draw(arrowup, newRectangle, Color.White);
            if (buttonHovered == 123)
            {
                newRectangle.X = 930;
                newRectangle.Y = 410;
                newRectangle.Width = 80;
                newRectangle.Height = 80;
            }
            else
            {
                newRectangle.X = 940;
                newRectangle.Y = 420;
                newRectangle.Width = 70;
                newRectangle.Height = 70;
            }
            spriteBatch.Draw(arrowdown, newRectangle, Color.White);

            //draw the actions of the buttons
            spriteBatch.DrawString(font, "Press      on an image to select it", new Vector2(370, 420), Color.White);
            spriteBatch.DrawString(font, "Use the arrows to navigate the list", new Vector2(370, 450), Color.White);

            //draw the button images
            spriteBatch.Draw(cA, new Rectangle(432, 420, 28, 28), Color.White);


            // Hover codes for tiles are 100 plus the picker slot, which is the image index less
            // firstImage. The arrows use 122 and 123, and the editor buttons use 1 to 4.
            for (int scanY = firstImage; scanY < firstImage + 21; ++scanY)
            {
                // The last page stops at the final image index, so it may hold fewer than 21
                // tiles.
                if (scanY > GAME_IMAGE_COUNT-1)
                    break;
                // A hovered tile becomes 100x100, moved 10 px up and left, keeping the
                // bottom-right edge at 320 + 100 * newXPos + 90.
                if (buttonHovered == scanY - firstImage + 100)
                {
                    newRectangle.X = 320 + 100 * newXPos - 10;
                    newRectangle.Y = 120 + 100 * newYPos - 10;
                    newRectangle.Width = 100;
                    newRectangle.Height = 100;
                }
                else
                {
                    newRectangle.X = 320 + 100 * newXPos;
                    newRectangle.Y = 120 + 100 * newYPos;
                    newRectangle.Width = 90;
                    newRectangle.Height = 90;
                }

                // Tile positions are passed to renderGameSprite with camera.X and camera.Y added.
                // The same is done in the editor's sprite previews, while DrawString positions are
                // used as they are.
                renderGameSprite(newRectangle.X + (int)camera.X, newRectangle.Y + (int)camera.Y, newRectangle.Width, newRectangle.Height, gameTex[scanY], scanY);

                // Slot i = scanY - firstImage lands at column i % 7 and row i / 7. With firstImage
                // = 14 and scanY = 22, slot 8 is column 1, row 1, at x = 420, y = 220.
                ++newXPos;

                // After the seventh tile in a row (newXPos past 6), drawing wraps to column 0 of
                // the next row.
                if (newXPos > 6)
                {
                    newXPos = 0;
                    ++newYPos;
                }
            }
        }
    }
}
