/*
 * Draws the world editor frame on top of the current map with the XNA SpriteBatch. Tiles are drawn
 * first, then objects in layer passes, with a blur overlay on whatever the tile or object
 * selection holds. The logic editor modes hand the rest of the frame to displayGameLogicEditor.
 * Every other mode adds the current menu's background, buttons and text, the editor buttons for
 * that mode, the help text and controller icons, the image gallery when imageMenu is set, and the
 * mouse pointer. It reads state shared across the partial class (world, editor, menuGE,
 * buttonHovered, imageMenu, the selection lists) and only writes imageMenu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws one editor frame inside a single sprite batch: map tiles, then objects by layer,
        /// then either the logic editor or the menu UI, help text and controller hints for the
        /// current editor mode. EDITOR_GLOBALLOGIC and EDITOR_LOCALLOGIC end the frame inside
        /// displayGameLogicEditor.
        /// </summary>
        private void displayGameEditor()
        {
            // One rectangle is reused for the background, every button and the text positions.
            // Each use sets all the fields it reads, so no value carries over from one draw to the
            // next.
            Rectangle displayRect = new Rectangle();
            
            // Every sprite is drawn at the same depth, so the batch keeps the call order: the map
            // first and the mouse pointer drawn last on top; keep every Draw inside this Begin/End
            // pair.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.None, SpriteScale);

            //Display the Map
            for (int i = 0; i < world.gMap[world.getCurrentMap()].getTileSizeW(); i++)
            {
                // Tile (i, j) is drawn at pixel (i * TILE_SIZE, j * TILE_SIZE), with i running
                // across the map width and j down the map height.
                for (int j = 0; j < world.gMap[world.getCurrentMap()].getTileSizeH(); j++)
                {
                    //Display the current tile
                    renderGameSprite(i * TILE_SIZE, j * TILE_SIZE, 135, 135, world.gMap[world.getCurrentMap()].gTile[i, j].getTexture(), world.gMap[world.getCurrentMap()].gTile[i, j].getTexIdent());

                    //Highlight selected tile(s)
                    if ((editor.getEditorMode() == EDITOR_TILE && tileListAmount == 0 && i == editor.getCurrentTile().X && j == editor.getCurrentTile().Y) || //single
                       (editor.getEditorMode() == EDITOR_TILE && tileListAmount > 0 && tileInList(i, j))) //multiple
                    {
                        // The blur texture is drawn over the tile just drawn, with ident -1. When
                        // the selection list is non-empty, only tiles in that list are
                        // highlighted, so the cursor tile gets no overlay unless it is in the
                        // list.
                        renderGameSprite(i * TILE_SIZE, j * TILE_SIZE, 135, 135, blur, -1);
                    }
                }
            }
            // Six passes over the whole object list draw layer 0 first and layer 5 last, so higher
            // layers cover lower ones. Within a layer, objects follow index order. An object whose
            // layer is outside 0..5 is never drawn. The cost is 6 × object count checks per frame.
            for (int currentObjectLayer = 0; currentObjectLayer < 6; currentObjectLayer++)
                for (int i = 0; i < world.gMap[world.getCurrentMap()].getObjectCount(); i++) //Display each Object
                {
                    // Each object is drawn in exactly one pass, the one whose number equals its
                    // layer, so the selection overlay below sits right on top of it.
                    if (currentObjectLayer == world.gMap[world.getCurrentMap()].gObject[i].getLayer())
                    {
                        // The condition is any logic count above zero, not exactly one.
                        if (world.gMap[world.getCurrentMap()].gObject[i].getLogicCount() > 0) //If object has logic, highlight items with 1 condition
                        {                            
                            // An object with logic is tinted with the same fader value in red,
                            // green and blue, so it shows as a grey shade of its texture rather
                            // than a colour cast.
                            renderGameSpriteColor(world.gMap[world.getCurrentMap()].gObject[i].getPosX(), world.gMap[world.getCurrentMap()].gObject[i].getPosY(), (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X, (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y, world.gMap[world.getCurrentMap()].gObject[i].objTex, world.gMap[world.getCurrentMap()].gObject[i].getTexIdent(), new Vector3(fader, fader, fader));                           
                        }
                        else 
                        {
                            // An object with no logic is drawn untinted at its own position and
                            // size.
                            renderGameSprite(world.gMap[world.getCurrentMap()].gObject[i].getPosX(), world.gMap[world.getCurrentMap()].gObject[i].getPosY(), (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X, (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y, world.gMap[world.getCurrentMap()].gObject[i].objTex, world.gMap[world.getCurrentMap()].gObject[i].getTexIdent());
                        }                        

                        //Highlight item if selected
                        if ((editor.getEditorMode() == EDITOR_OBJECT && i == editor.getCurrentObject() && objListAmount == 0) || //single
                            (editor.getEditorMode() == EDITOR_OBJECT && objListAmount > 0 && objectInList(i))) //multiple
                        {
                            // The highlight uses the object's own size rather than the tile size,
                            // so it covers resized objects exactly.
                            renderGameSprite(world.gMap[world.getCurrentMap()].gObject[i].getPosX(), world.gMap[world.getCurrentMap()].gObject[i].getPosY(), (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().X, (int)world.gMap[world.getCurrentMap()].gObject[i].getSize().Y, blur, -1);
                        }
                }
            }

            //Return control to the Logic Editor since it has its own display instructions
            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC || editor.getEditorMode() == EDITOR_LOCALLOGIC)
            {
                // The spritebatch is still open at this point; displayGameLogicEditor draws into
                // it and ends it.
                displayGameLogicEditor();
                // Returning here skips the menu UI, the image gallery and the mouse pointer below,
                // so the logic editor must draw its own pointer.
                return;
            }
            //Draw the different menus based on if they are active or not            

            //Draw background for the UI
            displayRect.X = 0;
            // The background spans the full viewport and is drawn after the map under alpha
            // blending. The map shows only where the menu texture is transparent.
            displayRect.Y = 0;
            displayRect.Width = GraphicsDevice.Viewport.Width;
            displayRect.Height = graphics.GraphicsDevice.Viewport.Height;
            // The background texture comes from the menu that menuGE currently selects.
            spriteBatch.Draw(menuGE.uiMenu[menuGE.getCurMenu()].backTex, displayRect, Color.White);

            //Draw all of the buttons
            //Game Main Menu
            for (int i = 0; i < 30; i++)
            {
                // A button slot whose getFunc1() returns 99 is skipped, so fewer than 30 slots can
                // be in use.
                if (menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getFunc1() != 99)
                {
                    // Buttons 0 and 1 never grow on hover; every other hovered button is drawn
                    // larger.
                    if (buttonHovered == i && i != 0 && i != 1) 
                    {
                        // The hover rectangle moves up and left by 10 and grows by 10. Example: a
                        // button at (100, 200), 64×32, becomes (90, 190), 74×42. Its right edge
                        // stays at 164 and its bottom at 232, so it grows only toward the
                        // top-left.
                        displayRect.X = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getPosX() - 10;
                        displayRect.Y = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getPosY() - 10;
                        displayRect.Width = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getSizeX() + 10;
                        displayRect.Height = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getSizeY() + 10;
                    }
                    else
                    {
                        // A button that is not hovered is drawn at its stored position and size.
                        displayRect.X = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getPosX();
                        displayRect.Y = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getPosY();
                        displayRect.Width = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getSizeX();
                        displayRect.Height = menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].getSizeY();
                    }
                    // Buttons are drawn in slot order, so a later slot covers an earlier one where
                    // they overlap.
                    spriteBatch.Draw(menuGE.uiMenu[menuGE.getCurMenu()].uiButton[i].buttonTex, displayRect, Color.White);
                }
            }
            //Game Editor Menu
            for (int i = 0; i < 30; i++)
            {
                // Editor buttons are shown only when getFunc3() equals the current editor mode, so
                // each mode shows its own set.
                if (editorButtons[i].getFunc1() != 99 && editorButtons[i].getFunc3() == editor.getEditorMode())
                {
                    // buttonHovered uses one index range for both sets: 0–29 are menu buttons and
                    // 30–59 are editor buttons, so editor button i is hovered when buttonHovered
                    // is i + 30.
                    if ((i + 30) == buttonHovered) //Display buttons larger if being hovered over
                    {
                        // The same top-left growth as the menu buttons, but with no exempt
                        // indices.
                        displayRect.X = editorButtons[i].getPosX() - 10;
                        displayRect.Y = editorButtons[i].getPosY() - 10;
                        displayRect.Width = editorButtons[i].getSizeX() + 10;
                        displayRect.Height = editorButtons[i].getSizeY() + 10;
                    }
                    else
                    {
                        displayRect.X = editorButtons[i].getPosX();
                        displayRect.Y = editorButtons[i].getPosY();
                        displayRect.Width = editorButtons[i].getSizeX();
                        displayRect.Height = editorButtons[i].getSizeY();
                    }
                    spriteBatch.Draw(editorButtons[i].buttonTex, displayRect, Color.White);
                }
            }
            //Draw Text
            for (int i = 0; i < 10; i++)
            {
                // A text slot holding an empty string is skipped; there are 10 slots.
                if (menuGE.uiMenu[menuGE.getCurMenu()].uiText[i].getString() != "")
                {
                    // Only X and Y are set here; the rectangle serves just as a holder for the
                    // string position.
                    displayRect.X = menuGE.uiMenu[menuGE.getCurMenu()].uiText[i].getPosX();
                    displayRect.Y = menuGE.uiMenu[menuGE.getCurMenu()].uiText[i].getPosY();
                    spriteBatch.DrawString(font, menuGE.uiMenu[menuGE.getCurMenu()].uiText[i].getString(), new Vector2(displayRect.X, displayRect.Y), Color.White);
                }
            }
            
            //Draw map changer for playtesting and tile/object menu
            if (editor.getEditorMode() != EDITOR_EXIT && editor.getEditorMode() != EDITOR_HELP && editor.getEditorMode() != EDITOR_SAVE)
            {
                // The second number is the highest map index, not the count. Example: with 3 maps
                // and map 0 shown, it reads "0/2". The blank run inside the brackets leaves room
                // for the d-pad icon drawn next.
                spriteBatch.DrawString(font, "Current Map: " + world.getCurrentMap() + "/" + (world.getMapCount() - 1) + " (      Change Map)", new Vector2(800f, 530f), Color.Yellow); //Map Numbers                                                                                                                                                                                           
                // The 28×28 d-pad icon sits at x 1003 on the same line, over the blank space in
                // the string.
                spriteBatch.Draw(cDpad, new Rectangle(1003,530,28,28), Color.White);
            }
           
            //Draw text for different editor modes
            if (editor.getEditorMode() == EDITOR_NONE) // General Editor
            {
                // The strings start with spaces to match the indent of the other modes' text.
                spriteBatch.DrawString(font, " Game World Editor", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Welcome to the Game World Editor!", new Vector2(50f, 560f), Color.White);
                spriteBatch.DrawString(font, " The Game World Editor will allow you to quickly develop interactive game worlds using the supplied", new Vector2(50f, 590f), Color.White);
                spriteBatch.DrawString(font, " media contained within this toolkit. While building your world, you will add functionality through a simple", new Vector2(50f, 620f), Color.White);
                spriteBatch.DrawString(font, " and easy to use game logic editor. Press BACK at any time to access further help.", new Vector2(50f, 650f), Color.White);
                // The leading spaces leave room for the four button icons drawn after it at x 800,
                // 830, 860 and 890.
                spriteBatch.DrawString(font, "                   to exit playtesting mode.", new Vector2(800f, 560f), Color.LightGray);                
                // The icons are 28×28 and 30 pixels apart, so each sits in the blank prefix of the
                // string above.
                spriteBatch.Draw(cA, new Rectangle(800, 560, 28, 28), Color.White);
                spriteBatch.Draw(cX, new Rectangle(830, 560, 28, 28), Color.White);
                spriteBatch.Draw(cLBump, new Rectangle(860, 560, 28, 28), Color.White);
                spriteBatch.Draw(cRBump, new Rectangle(890, 560, 28, 28), Color.White);               
            }
            else if (editor.getEditorMode() == EDITOR_TILE) // Tile Editor
            {
                // The title shows the cursor tile's column and row in tile units, not pixels.
                spriteBatch.DrawString(font, " Tile Editor (" + editor.getCurrentTile().X + "," + editor.getCurrentTile().Y + ")", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Controls", new Vector2(50f, 590f), Color.Yellow);
                spriteBatch.DrawString(font, "     Move Cursor", new Vector2(50f, 620f), Color.White);
                spriteBatch.DrawString(font, "     Move Camera", new Vector2(50f, 650f), Color.White);
                // Each control label starts with five spaces so the button icon drawn at the same
                // position does not cover the words.
                spriteBatch.DrawString(font, "     Select Tile", new Vector2(450f, 590f), Color.White);
                spriteBatch.DrawString(font, "     Select Multiple Tiles", new Vector2(450f, 620f), Color.White);
                spriteBatch.DrawString(font, "     Select Image", new Vector2(450f, 650f), Color.White);

                // The left and right thumbstick icons sit at the start of the two left-column rows
                // at y 620 and 650.
                spriteBatch.Draw(cLThumb, new Rectangle(50, 620, 28, 28), Color.White);
                spriteBatch.Draw(cRThumb, new Rectangle(50, 650, 28, 28), Color.White);
                // The right trigger icon is placed 30 pixels left of the A icon, so the
                // multi-select row shows the two-button combination.
                spriteBatch.Draw(cRTrig, new Rectangle(420, 620, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(450, 620, 28, 28), Color.White);
                spriteBatch.Draw(cY, new Rectangle(450, 650, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(450, 590, 28, 28), Color.White);
            }
            else if (editor.getEditorMode() == EDITOR_OBJECT) // Object Editor
            {
                // The solidity label is taken from the selected object on the current map.
                string solidText = "";
                // A solid state of 0 reads "No"; any other value reads "Yes".
                if(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSolidState() == 0)
                {
                    solidText="No";                    
                }
                else 
                {
                    solidText = "Yes";
                }
                // The layer is shown out of 5, matching the six layer passes 0–5 used to draw the
                // objects.
                spriteBatch.DrawString(font, " Object Editor | Object: " + editor.getCurrentObject() + " | Layer: " + world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLayer() + "/5 | Solid: " + solidText, new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Controls", new Vector2(50f, 590f), Color.Yellow);
                spriteBatch.DrawString(font, "     Move Cursor", new Vector2(50f, 620f), Color.White);
                spriteBatch.DrawString(font, "     Move Camera", new Vector2(50f, 650f), Color.White);
                // Rows at x 450 and 850 start with spaces so the icons drawn below fit in front of
                // the words.
                spriteBatch.DrawString(font, "     Logic Editor", new Vector2(450f, 590f), Color.White);
                spriteBatch.DrawString(font, "     Move Object(s)", new Vector2(450f, 620f), Color.White);
                spriteBatch.DrawString(font, "     Select Image", new Vector2(450f, 650f), Color.White);
                spriteBatch.DrawString(font, "     Select Object", new Vector2(450f, 560f), Color.White);                
                spriteBatch.DrawString(font, "     Select Multiple Objects", new Vector2(850f, 590f), Color.White);
                spriteBatch.DrawString(font, "     Resize Object", new Vector2(850f, 620f), Color.White);
                spriteBatch.DrawString(font, "     Change Layer", new Vector2(850f, 650f), Color.White);
                spriteBatch.DrawString(font, "     Object Solidity", new Vector2(850f, 560f), Color.White);

                // The icons fill the blank space in front of the labels.
                spriteBatch.Draw(cLThumb, new Rectangle(50, 620, 28, 28), Color.White);
                spriteBatch.Draw(cRThumb, new Rectangle(50, 650, 28, 28), Color.White);
                spriteBatch.Draw(cX, new Rectangle(450, 620, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(450, 560, 28, 28), Color.White);
                spriteBatch.Draw(cY, new Rectangle(450, 650, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(455, 590, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(450, 590, 28, 28), Color.White);
                spriteBatch.Draw(cA, new Rectangle(850, 590, 28, 28), Color.White);
                // The right trigger icon sits at x 820, beside the A at 850, for multi-select.
                spriteBatch.Draw(cRTrig, new Rectangle(820, 590, 28, 28), Color.White);
                spriteBatch.Draw(cRThumb, new Rectangle(850, 620, 28, 28), Color.White);
                // The left trigger at 820 and the right thumbstick at 850 together label the
                // resize row.
                spriteBatch.Draw(cLTrig, new Rectangle(820, 620, 28, 28), Color.White);
                // The layer row shows the left bumper at 850 and the right bumper at 820.
                spriteBatch.Draw(cLBump, new Rectangle(850, 650, 28, 28), Color.White);
                spriteBatch.Draw(cRBump, new Rectangle(820, 650, 28, 28), Color.White);
                spriteBatch.Draw(cLThumb, new Rectangle(850, 560, 28, 28), Color.White);

            }
            else if (editor.getEditorMode() == EDITOR_HELP) // Help Menu
            {
                // Each of these modes clears imageMenu, so the image gallery closes when one of
                // them is drawn. The none, tile and object modes leave it as it is.
                imageMenu = false;
                spriteBatch.DrawString(font, " Help", new Vector2(50f, 530f), Color.Yellow);
                // The help mode shows only text and no controller icons.
                spriteBatch.DrawString(font, " Press BACK to access the help system at any time outside of gameplay.", new Vector2(50f, 590f), Color.White);
                spriteBatch.DrawString(font, " For further help, including tutorials, please visit http://www.toolkit-help.example.", new Vector2(50f, 650f), Color.White); 
            }
            else if (editor.getEditorMode() == EDITOR_SAVE) // Save Menu
            {
                // This branch shows only text; the save itself is not started here.
                imageMenu = false;
                spriteBatch.DrawString(font, " Save Game World", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Save the game", new Vector2(100f, 575f), Color.White);
                spriteBatch.DrawString(font, " (WARNING: DO NOT REMOVE YOUR STORAGE DEVICE UNTIL THE SAVE IS COMPLETED!)", new Vector2(100f, 620f), Color.Yellow);
            }
            else if (editor.getEditorMode() == EDITOR_NEWMAP) // Create Map
            {
                // This branch only draws the two choices "Add a New Map" and "Copy this Map".
                imageMenu = false;
                spriteBatch.DrawString(font, " Create or Copy a Map", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Add a New Map", new Vector2(100f, 575f), Color.White);
                spriteBatch.DrawString(font, " Copy this Map", new Vector2(100f, 645f), Color.White);
            }
            else if (editor.getEditorMode() == EDITOR_EDITMAP) // Map Editor
            {
                // The resize label starts with spaces so the d-pad icon drawn at the same position
                // fits in front.
                imageMenu = false;
                spriteBatch.DrawString(font, " Edit Map Properties", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Controls", new Vector2(50f, 590f), Color.Yellow);
                spriteBatch.DrawString(font, "     Resize Map", new Vector2(50f, 620f), Color.White);
                spriteBatch.Draw(cDpad, new Rectangle(50,620,28,28), Color.White);
            }
            else if (editor.getEditorMode() == EDITOR_DELETEMAP) // Delete Map
            {
                // This branch only draws the prompt for deleting the current map.
                imageMenu = false;
                spriteBatch.DrawString(font, " Delete Map", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, " Delete this Map", new Vector2(100f, 575f), Color.White);
            }
            else if (editor.getEditorMode() == EDITOR_GLOBALLOGIC) // Game Logic
            {
                imageMenu = false;
                spriteBatch.DrawString(font, " Game Logic", new Vector2(50f, 530f), Color.Yellow);                
            }
            else if (editor.getEditorMode() == EDITOR_EXIT) //Exiting Editor
            {
                // Leaving the editor also clears imageMenu before the exit prompt is drawn.
                imageMenu = false;
                spriteBatch.DrawString(font, " Leaving the Game World Editor?", new Vector2(50f, 530f), Color.Yellow);
                spriteBatch.DrawString(font, "Leave Editor (Any unsaved work will be lost!)", new Vector2(150f, 600f), Color.White);
            }
           
            //Display image gallery menu
            if (imageMenu)
            {
                // The gallery draws into the same open batch after the mode text and before the
                // pointer, so it covers the menu but stays under the pointer.
                displayImageSelection();
            }

            //Draw mouse pointer last so it is always above other content
            spriteBatch.Draw(mousePointer.objTex, mousePointer.getPos(), Color.White);
           
            // End submits the whole batch to the GPU. This frame's sprites are only drawn once
            // this call runs.
            spriteBatch.End();

        }                
    }
}
