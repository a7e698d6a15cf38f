/*
 * Loads the textures, sounds, font and video the game draws from, then builds the fixed layout of
 * every menu and editor control in one pass. It computes a scale matrix from the viewport and
 * loads assets through the ContentManager. It then fills the menu and button arrays with default
 * textures, gives the tiles of each default map a ground texture and takes a clone of the world.
 * Specific slots are then overwritten with texture, size, position and func values for each
 * screen. Defaults must come before those slots and the tiles before the clone. It ends by
 * starting the intro sound.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox_360_Test_One
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The framework calls this once the graphics device exists, which is why the viewport and
        /// a SpriteBatch can be used here. It only fills menuUI, menuGE, world and mousePointer.
        /// Those objects and their inner arrays must already exist, or the first write into them
        /// throws.
        /// </summary>
        protected override void LoadContent()
        {
            // Every position and size below is written for a 1280x720 layout. These two factors
            // relate that layout to the real viewport.
            float scaleY, scaleX;
            Viewport vp = graphics.GraphicsDevice.Viewport;
            // Worked example: a 1920x1080 viewport gives scaleX 1920/1280 = 1.5 and scaleY
            // 1080/720 = 1.5. A 640x480 viewport gives 0.5 and about 0.667, so the scale need not
            // be uniform.
            scaleX = vp.Width / 1280.0f;
            // This reads the same viewport as vp, through the graphics device again.
            scaleY = graphics.GraphicsDevice.Viewport.Height / 720.0f;
            // Z stays at 1, so the matrix only stretches X and Y.
            SpriteScale = Matrix.CreateScale(scaleX, scaleY, 1f);
            //load all content (textures, sound, etc).
            Texture2D defaultTex = Content.Load<Texture2D>("default");
            // noneTex and treeTex go into fields for use elsewhere. defaultTex and groundTex stay
            // local and reach the rest of the game only through the arrays and tiles they are
            // copied into below.
            noneTex = Content.Load<Texture2D>("none");
            Texture2D groundTex = Content.Load<Texture2D>("grass");
            treeTex = Content.Load<Texture2D>("tree");
            // The SpriteBatch needs the device, so it can only be created here and not earlier.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            myVideoFile = Content.Load<Video>("video\\\\vcgm");

            //Audio
            soundEngine = new SoundEffect[50];
            // Both arrays have 50 slots, but the loop fills only the first SOUND_COUNT.
            // SOUND_COUNT above 50 would throw at index 50, and slots past SOUND_COUNT stay null.
            soundEngineInstance = new SoundEffectInstance[50];

            for (int i = 0; i < SOUND_COUNT; i++)
            {
                // Asset names run "sound//s0", "sound//s1" and so on, so array index i matches the
                // number in the name. A missing asset makes Content.Load throw and stops loading.
                soundEngine[i] = Content.Load<SoundEffect>("sound//s" + i);
                // Each effect gets its own instance at the same index, so sound i can be
                // controlled through soundEngineInstance[i].
                soundEngineInstance[i] = soundEngine[i].CreateInstance();
            }

            //load up the font
            font = Content.Load<SpriteFont>("spritefont1");

            //load ui controls
            splash0 = Content.Load<Texture2D>("splash0");
            splash1 = Content.Load<Texture2D>("splash1");

            // The controller button images are kept in separate fields so each can be drawn on its
            // own.
            cA = Content.Load<Texture2D>("controller//xboxControllerButtonA");
            cB = Content.Load<Texture2D>("controller//xboxControllerButtonB");
            cX = Content.Load<Texture2D>("controller//xboxControllerButtonX");
            cY = Content.Load<Texture2D>("controller//xboxControllerButtonY");
            cDpad = Content.Load<Texture2D>("controller//xboxControllerDPad");
            cLThumb = Content.Load<Texture2D>("controller//xboxControllerLeftThumbstick");
            cRThumb = Content.Load<Texture2D>("controller//xboxControllerRightThumbstick");
            cLBump = Content.Load<Texture2D>("controller//xboxControllerLeftShoulder");
            cRBump = Content.Load<Texture2D>("controller//xboxControllerRightShoulder");
            cLTrig = Content.Load<Texture2D>("controller//xboxControllerLeftTrigger");
            cRTrig = Content.Load<Texture2D>("controller//xboxControllerRightTrigger");
            cStart = Content.Load<Texture2D>("controller//xboxControllerStart");
            cBack = Content.Load<Texture2D>("controller//xboxControllerBack");

            // uiBack holds the same asset the menu backdrops load again below by name.
            // ContentManager caches by asset name, so those loads return the object already held
            // here.
            uiBack = Content.Load<Texture2D>("uiback");

            //load help imgs
            editormain = Content.Load<Texture2D>("help\\editormain");
            // Each help image is loaded into its own field, one per asset under "help".
            idselect = Content.Load<Texture2D>("help\\idselect");
            logiceditor = Content.Load<Texture2D>("help\\logiceditor");
            ingame = Content.Load<Texture2D>("help\\ingame");
            vc1 = Content.Load<Texture2D>("help\\vc1");
            vc2 = Content.Load<Texture2D>("help\\vc2");
            vc3 = Content.Load<Texture2D>("help\\vc3");
            vc3d1 = Content.Load<Texture2D>("help\\vc3d1");
            vc3d2 = Content.Load<Texture2D>("help\\vc3d2");
            vc3d3 = Content.Load<Texture2D>("help\\vc3d3");
            vc3601 = Content.Load<Texture2D>("help\\vc3601");
            vc3602 = Content.Load<Texture2D>("help\\vc3602");
            vc3603 = Content.Load<Texture2D>("help\\vc3603");

            // The field blur holds the asset named "shader", while opaqueBlur holds the one named
            // "blur". editorButtons[2] later loads "gameeditor//blur" directly, which the cache
            // returns as the same object as opaqueBlur.
            blur = Content.Load<Texture2D>("gameeditor//shader");
            opaqueBlur = Content.Load<Texture2D>("gameeditor//blur");
            plus = Content.Load<Texture2D>("gameeditor//plus");
            background = Content.Load<Texture2D>("gameeditor//dialogbackground");
            editorBackground = Content.Load<Texture2D>("gameeditor//gameeditorbackground");
            arrowup = Content.Load<Texture2D>("gameeditor//arrowup");
            arrowdown = Content.Load<Texture2D>("gameeditor//arrowdown");
            ok = Content.Load<Texture2D>("gameeditor//ok");
            off = Content.Load<Texture2D>("gameeditor//off");

            // purchaseBanner is loaded here with the other textures but is not placed in any menu
            // below.
            purchaseBanner = Content.Load<Texture2D>("purchase");

            //Main Menu UI Elements
            for (int l = 0; l < 10; l++)
            {
                // Every one of the first 10 main menus gets defaultTex as its backdrop. uiMenu
                // needs at least 10 entries or this throws. The screens set up later overwrite the
                // backdrop for menus 0 to 7.
                menuUI.uiMenu[l].backTex = defaultTex;
            }
            for (int l = 0; l < 10; l++)
            {
                for (int z = 0; z < 30; z++)
                {
                    // Each of the 30 buttons in the 10 menus gets defaultTex first. The per-screen
                    // code below replaces only the buttons it names, and the rest keep this
                    // default.
                    menuUI.uiMenu[l].uiButton[z].buttonTex = defaultTex;
                }
            }

            //Game Menu Load In
            objList = new int[50];
            // The object and tile selection lists hold up to 50 entries each.
            tileListX = new int[50];
            // The arrays are allocated here, before any menu code can write object or tile picks
            // into them.
            tileListY = new int[50];

            //Load in Textures for Game World
            gameTex = new Texture2D[GAME_IMAGE_COUNT];
            // gameTex[i] holds asset "map//img" + i, so a tile or object can refer to an image by
            // that number. All GAME_IMAGE_COUNT assets must exist for loading to finish.
            for (int i = 0; i < GAME_IMAGE_COUNT; i++)
            {
                gameTex[i] = Content.Load<Texture2D>("map//img"+i);
            }
            for (int l = 0; l < 10; l++)
            {
                // The editor menus start with noneTex as their backdrop, while the main menus
                // start with defaultTex.
                menuGE.uiMenu[l].backTex = noneTex;
            }
            for (int l = 0; l < 10; l++)
            {
                for (int z = 0; z < 30; z++)
                {
                    // As with menuUI, the 30 buttons of each of the 10 editor menus default to
                    // defaultTex before menu 0 of the editor is set up below.
                    menuGE.uiMenu[l].uiButton[z].buttonTex = defaultTex;
                }
            }

            // The three button arrays are sized 30, 35 and 100. The loops that follow create each
            // element, so later code can set fields on any index without a null check.
            editorButtons = new buttonui[30];
            // The image picker array holds 35 buttons, and indices up to 24 are used below.
            imageButtons = new buttonui[35];
            // The logic editor array needs at least 77 slots, because the text-box grid below
            // writes indices 5 to 76.
            logicEditorButtons = new buttonui[100];

            // Each editor button is created and given defaultTex. Index 5 is never configured
            // later, so it keeps this texture and default size.
            for (int z = 0; z < 30; z++)
            {
                editorButtons[z] = new buttonui();
                editorButtons[z].buttonTex = defaultTex;
            }
            for (int z = 0; z < 35; z++)
            {
                imageButtons[z] = new buttonui();
                imageButtons[z].buttonTex = defaultTex;
            }
            // All 100 logic editor buttons get defaultTex. Only indices 0 to 76 are configured
            // below.
            for (int z = 0; z < 100; z++)
            {
                logicEditorButtons[z] = new buttonui();
                logicEditorButtons[z].buttonTex = defaultTex;
            }

            //Initialize Tiles
            for (int l = 0; l < DEFAULT_MAP_COUNT; l++)
            {
                // DEFAULT_MAP_COUNT maps are covered, each a square of DEFAULT_MAP_SIZE by
                // DEFAULT_MAP_SIZE tiles. For example, a size of 10 means 100 tiles per map.
                for (int m = 0; m < DEFAULT_MAP_SIZE; m++)
                {
                    for (int n = 0; n < DEFAULT_MAP_SIZE; n++)
                    {
                        // Every tile gets the same grass texture object, not a copy per tile.
                        world.gMap[l].gTile[m, n].texture = groundTex;
                    }
                }
            }

            worldBackup = new gameWorld();
            // The clone is taken only after the tiles are textured, so the backup starts out
            // matching the initialized world.
            worldBackup = world.Clone();

            // The pointer texture is set on the mouse pointer object directly, not through a menu.
            mousePointer.objTex = Content.Load<Texture2D>("pointer");

            //===============================
            // Main Menu
            //===============================
            //Main Menu
            menuUI.uiMenu[0].backTex = Content.Load<Texture2D>("backdrop");
            // Title screen. The 600x200 logo at X 340 is centred in the layout, since 340 + 600/2
            // = 640, half of 1280.
            menuUI.uiMenu[0].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[0].uiButton[0].setSize(600, 200);
            menuUI.uiMenu[0].uiButton[0].setPos(340, 200);
            menuUI.uiMenu[0].uiButton[0].setFunc1(98);
            // The leading spaces and the gap inside the string do the spacing, because a text slot
            // has only one position.
            menuUI.uiMenu[0].uiText[6].setString("                  Press START to Begin                   Press BACK to Exit");
            menuUI.uiMenu[0].uiText[6].setPos(250, 530);

            //Sub Main Menu

            //UI Background
            menuUI.uiMenu[1].backTex = Content.Load<Texture2D>("uiback");
            // The sub-menu logo is 400x130 at X 440, and 440 + 400/2 = 640 keeps it centred.
            // Loading "logo" again returns the cached texture.
            menuUI.uiMenu[1].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[1].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[1].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[1].uiButton[0].setFunc1(98);

            // Options come in pairs: an icon, then a wider button with the "none" texture at the
            // same position with the same func values. Here the game icon spans X 200 to 300. The
            // 300-wide partner reaches X 500 and covers the "Play a Game" text placed at (310,
            // 230).
            menuUI.uiMenu[1].uiButton[1].buttonTex = Content.Load<Texture2D>("game");
            menuUI.uiMenu[1].uiButton[1].setSize(100, 100);
            menuUI.uiMenu[1].uiButton[1].setPos(200, 210);
            menuUI.uiMenu[1].uiButton[1].setFunc1(0);
            // The func2 values of these options (2, 3, 7, 6) are the indices of the menus built
            // below under the matching headings: Play Game, Create a Game, Exit Game and Credits.
            menuUI.uiMenu[1].uiButton[1].setFunc2(2);

            menuUI.uiMenu[1].uiButton[2].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[1].uiButton[2].setSize(300, 100);
            menuUI.uiMenu[1].uiButton[2].setPos(200, 210);
            menuUI.uiMenu[1].uiButton[2].setFunc1(0);
            menuUI.uiMenu[1].uiButton[2].setFunc2(2);

            // The book pair sits 110 below the game pair (210 to 320). Its label partner is 400
            // wide to cover the longer "Create a Game" text at (310, 340).
            menuUI.uiMenu[1].uiButton[3].buttonTex = Content.Load<Texture2D>("book");
            menuUI.uiMenu[1].uiButton[3].setSize(100, 100);
            menuUI.uiMenu[1].uiButton[3].setPos(200, 320);
            menuUI.uiMenu[1].uiButton[3].setFunc1(0);
            menuUI.uiMenu[1].uiButton[3].setFunc2(3);

            menuUI.uiMenu[1].uiButton[4].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[1].uiButton[4].setSize(400, 100);
            menuUI.uiMenu[1].uiButton[4].setPos(200, 320);
            menuUI.uiMenu[1].uiButton[4].setFunc1(0);
            menuUI.uiMenu[1].uiButton[4].setFunc2(3);

            // The door pair sits another 110 down at Y 430, with func2 7, the index of the exit
            // screen below.
            menuUI.uiMenu[1].uiButton[5].buttonTex = Content.Load<Texture2D>("door");
            menuUI.uiMenu[1].uiButton[5].setSize(100, 100);
            menuUI.uiMenu[1].uiButton[5].setPos(200, 430);
            menuUI.uiMenu[1].uiButton[5].setFunc1(0);
            menuUI.uiMenu[1].uiButton[5].setFunc2(7);

            menuUI.uiMenu[1].uiButton[6].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[1].uiButton[6].setSize(300, 100);
            menuUI.uiMenu[1].uiButton[6].setPos(200, 430);
            menuUI.uiMenu[1].uiButton[6].setFunc1(0);
            menuUI.uiMenu[1].uiButton[6].setFunc2(7);

            //Help
            menuUI.uiMenu[1].uiButton[7].buttonTex = Content.Load<Texture2D>("question");
            // The help icon and its partner set only func1 10 and no func2, unlike the other
            // options in this menu.
            menuUI.uiMenu[1].uiButton[7].setSize(100, 100);
            menuUI.uiMenu[1].uiButton[7].setPos(730, 210);
            menuUI.uiMenu[1].uiButton[7].setFunc1(10);

            menuUI.uiMenu[1].uiButton[8].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[1].uiButton[8].setSize(300, 100);
            menuUI.uiMenu[1].uiButton[8].setPos(730, 210);
            menuUI.uiMenu[1].uiButton[8].setFunc1(10);

            //Credits
            menuUI.uiMenu[1].uiButton[9].buttonTex = Content.Load<Texture2D>("people");
            menuUI.uiMenu[1].uiButton[9].setSize(100, 100);
            menuUI.uiMenu[1].uiButton[9].setPos(730, 320);
            menuUI.uiMenu[1].uiButton[9].setFunc1(0);
            menuUI.uiMenu[1].uiButton[9].setFunc2(6);

            menuUI.uiMenu[1].uiButton[10].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[1].uiButton[10].setSize(300, 100);
            menuUI.uiMenu[1].uiButton[10].setPos(730, 320);
            menuUI.uiMenu[1].uiButton[10].setFunc1(0);
            menuUI.uiMenu[1].uiButton[10].setFunc2(6);

            //Exit
            menuUI.uiMenu[1].uiButton[11].buttonTex = Content.Load<Texture2D>("none");
            // This 200x150 button uses the "none" texture and has no label here. Button 11 of the
            // exit screen below uses the same func1 20 and func2 0.
            menuUI.uiMenu[1].uiButton[11].setSize(200, 150);
            menuUI.uiMenu[1].uiButton[11].setPos(750, 440);
            menuUI.uiMenu[1].uiButton[11].setFunc1(20);
            menuUI.uiMenu[1].uiButton[11].setFunc2(0);

            menuUI.uiMenu[1].uiText[0].setString("                                                                                              (Press       to change storage device)");
            menuUI.uiMenu[1].uiText[0].setPos(100, 630);

            //Option 1
            menuUI.uiMenu[1].uiText[1].setString("Play a Game");
            // The option labels start at X 310, 10 past the right edge of the 100-wide icons at X
            // 200.
            menuUI.uiMenu[1].uiText[1].setPos(310, 230);

            //Option 2
            menuUI.uiMenu[1].uiText[2].setString("Create a Game");
            menuUI.uiMenu[1].uiText[2].setPos(310, 340);

            menuUI.uiMenu[1].uiText[5].setString("Exit Venatio Creo");
            menuUI.uiMenu[1].uiText[5].setPos(310, 450);

            // Empty strings placed at (50, 50) keep the slot filled while showing nothing. Other
            // code may write into these slots later.
            menuUI.uiMenu[1].uiText[6].setString("");
            menuUI.uiMenu[1].uiText[6].setPos(50, 50);

            //Option 3
            menuUI.uiMenu[1].uiText[7].setString("Help");
            // The right-hand column mirrors the left one at X 730 for icons and X 840 for labels.
            menuUI.uiMenu[1].uiText[7].setPos(840, 230);

            //Option 4
            menuUI.uiMenu[1].uiText[8].setString("Credits");
            menuUI.uiMenu[1].uiText[8].setPos(840, 340);

            //==============================
            // Play Game
            //==============================
            menuUI.uiMenu[2].backTex = Content.Load<Texture2D>("uiback");
            // Play Game screen. The logo is placed as in the sub menu, so it does not move when
            // switching screens.
            menuUI.uiMenu[2].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[2].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[2].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[2].uiButton[0].setFunc1(98);

            //Back
            menuUI.uiMenu[2].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            // The 75x75 back button at (60, 540) sets func1 0 and func2 1, the same pair the sub
            // menu's options use, with 1 being the sub menu's index.
            menuUI.uiMenu[2].uiButton[1].setSize(75, 75);
            menuUI.uiMenu[2].uiButton[1].setPos(60, 540);
            menuUI.uiMenu[2].uiButton[1].setFunc1(0);
            menuUI.uiMenu[2].uiButton[1].setFunc2(1);
            //Play Game
            menuUI.uiMenu[2].uiButton[2].buttonTex = Content.Load<Texture2D>("game");
            // The Begin Game pair has the game icon at (300, 300) and a 400x75 partner with the
            // same funcs. The partner covers the "Begin Game" label at (400, 320).
            menuUI.uiMenu[2].uiButton[2].setSize(75, 75);
            menuUI.uiMenu[2].uiButton[2].setPos(300, 300);
            menuUI.uiMenu[2].uiButton[2].setFunc1(2);
            menuUI.uiMenu[2].uiButton[2].setFunc2(0);
            menuUI.uiMenu[2].uiButton[3].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[3].setSize(400, 75);
            menuUI.uiMenu[2].uiButton[3].setPos(300, 300);
            menuUI.uiMenu[2].uiButton[3].setFunc1(2);
            menuUI.uiMenu[2].uiButton[3].setFunc2(0);

            //Selection Buttons
            menuUI.uiMenu[2].uiButton[4].buttonTex = Content.Load<Texture2D>("none");
            // List rows are 300x30. The first sits at 250, and the rest step 30 px down from 280
            // to 520. func1 6 marks them as list rows, and func2 0 to 9 is the row on the visible
            // page.
            menuUI.uiMenu[2].uiButton[4].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[4].setPos(740, 250);
            menuUI.uiMenu[2].uiButton[4].setFunc1(6);
            menuUI.uiMenu[2].uiButton[4].setFunc2(0);
            // Rows continue the pattern: button index 4 + k sits at Y 250 + 30k with func2 k. For
            // example, button 9 has k = 5, so Y = 400.
            menuUI.uiMenu[2].uiButton[5].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[5].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[5].setPos(740, 280);
            menuUI.uiMenu[2].uiButton[5].setFunc1(6);
            menuUI.uiMenu[2].uiButton[5].setFunc2(1);
            menuUI.uiMenu[2].uiButton[6].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[6].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[6].setPos(740, 310);
            menuUI.uiMenu[2].uiButton[6].setFunc1(6);
            menuUI.uiMenu[2].uiButton[6].setFunc2(2);
            menuUI.uiMenu[2].uiButton[7].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[7].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[7].setPos(740, 340);
            menuUI.uiMenu[2].uiButton[7].setFunc1(6);
            menuUI.uiMenu[2].uiButton[7].setFunc2(3);
            menuUI.uiMenu[2].uiButton[8].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[8].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[8].setPos(740, 370);
            menuUI.uiMenu[2].uiButton[8].setFunc1(6);
            menuUI.uiMenu[2].uiButton[8].setFunc2(4);
            menuUI.uiMenu[2].uiButton[9].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[9].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[9].setPos(740, 400);
            menuUI.uiMenu[2].uiButton[9].setFunc1(6);
            menuUI.uiMenu[2].uiButton[9].setFunc2(5);
            menuUI.uiMenu[2].uiButton[10].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[10].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[10].setPos(740, 430);
            menuUI.uiMenu[2].uiButton[10].setFunc1(6);
            menuUI.uiMenu[2].uiButton[10].setFunc2(6);
            menuUI.uiMenu[2].uiButton[11].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[11].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[11].setPos(740, 460);
            menuUI.uiMenu[2].uiButton[11].setFunc1(6);
            menuUI.uiMenu[2].uiButton[11].setFunc2(7);
            menuUI.uiMenu[2].uiButton[12].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[12].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[12].setPos(740, 490);
            menuUI.uiMenu[2].uiButton[12].setFunc1(6);
            menuUI.uiMenu[2].uiButton[12].setFunc2(8);
            menuUI.uiMenu[2].uiButton[13].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[2].uiButton[13].setSize(300, 30);
            menuUI.uiMenu[2].uiButton[13].setPos(740, 520);
            menuUI.uiMenu[2].uiButton[13].setFunc1(6);
            menuUI.uiMenu[2].uiButton[13].setFunc2(9);

            // The up arrow, down arrow and off icon are 60x60 at X 740, 800 and 960 along Y 570.
            // That is just below the last list row, which ends at 520 + 30 = 550.
            menuUI.uiMenu[2].uiButton[14].buttonTex = Content.Load<Texture2D>("gameeditor\\arrowup");
            menuUI.uiMenu[2].uiButton[14].setSize(60, 60);
            menuUI.uiMenu[2].uiButton[14].setPos(740, 570);
            // The up arrow gets func1 8 and the down arrow func1 7.
            menuUI.uiMenu[2].uiButton[14].setFunc1(8);

            menuUI.uiMenu[2].uiButton[15].buttonTex = Content.Load<Texture2D>("gameeditor\\arrowdown");
            menuUI.uiMenu[2].uiButton[15].setSize(60, 60);
            menuUI.uiMenu[2].uiButton[15].setPos(800, 570);
            menuUI.uiMenu[2].uiButton[15].setFunc1(7);

            menuUI.uiMenu[2].uiButton[16].buttonTex = Content.Load<Texture2D>("gameeditor\\off");
            menuUI.uiMenu[2].uiButton[16].setSize(60, 60);
            menuUI.uiMenu[2].uiButton[16].setPos(960, 570);
            menuUI.uiMenu[2].uiButton[16].setFunc1(9);

            menuUI.uiMenu[2].uiText[0].setString("Play Game");
            menuUI.uiMenu[2].uiText[0].setPos(100, 630);
            menuUI.uiMenu[2].uiText[1].setString("Select a Game from the List");
            menuUI.uiMenu[2].uiText[1].setPos(260, 190);
            // Text slot 2 is an empty line at (100, 660), right under the screen title at (100,
            // 630).
            menuUI.uiMenu[2].uiText[2].setString("");
            menuUI.uiMenu[2].uiText[2].setPos(100, 660);
            menuUI.uiMenu[2].uiText[3].setString("");
            menuUI.uiMenu[2].uiText[3].setPos(50, 50);
            menuUI.uiMenu[2].uiText[4].setString("Begin Game");
            menuUI.uiMenu[2].uiText[4].setPos(400, 320);

            //====================================
            // Create a Game
            //====================================
            menuUI.uiMenu[3].backTex = Content.Load<Texture2D>("uiback");
            // Create a Game screen. It mirrors Play Game, but it has two option pairs before the
            // list, so every later button index here is 2 higher.
            menuUI.uiMenu[3].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[3].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[3].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[3].uiButton[0].setFunc1(98);
            //Back
            menuUI.uiMenu[3].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            menuUI.uiMenu[3].uiButton[1].setSize(75, 75);
            menuUI.uiMenu[3].uiButton[1].setPos(60, 540);
            menuUI.uiMenu[3].uiButton[1].setFunc1(0);
            menuUI.uiMenu[3].uiButton[1].setFunc2(1);
            //Continue
            menuUI.uiMenu[3].uiButton[2].buttonTex = Content.Load<Texture2D>("game");
            menuUI.uiMenu[3].uiButton[2].setSize(75, 75);
            menuUI.uiMenu[3].uiButton[2].setPos(300, 300);
            // Continue uses func1 3 and New uses func1 5, where the Begin Game pair on the Play
            // Game screen used func1 2.
            menuUI.uiMenu[3].uiButton[2].setFunc1(3);
            menuUI.uiMenu[3].uiButton[2].setFunc2(0);
            menuUI.uiMenu[3].uiButton[3].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[3].setSize(400, 75);
            menuUI.uiMenu[3].uiButton[3].setPos(300, 300);
            menuUI.uiMenu[3].uiButton[3].setFunc1(3);
            menuUI.uiMenu[3].uiButton[3].setFunc2(0);
            //New
            menuUI.uiMenu[3].uiButton[4].buttonTex = Content.Load<Texture2D>("book");
            // The New pair sits 70 below Continue (300 to 370) and is labelled by text slot 6 at
            // (400, 390).
            menuUI.uiMenu[3].uiButton[4].setSize(75, 75);
            menuUI.uiMenu[3].uiButton[4].setPos(300, 370);
            menuUI.uiMenu[3].uiButton[4].setFunc1(5);
            menuUI.uiMenu[3].uiButton[4].setFunc2(0);
            menuUI.uiMenu[3].uiButton[5].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[5].setSize(400, 75);
            menuUI.uiMenu[3].uiButton[5].setPos(300, 370);
            menuUI.uiMenu[3].uiButton[5].setFunc1(5);
            menuUI.uiMenu[3].uiButton[5].setFunc2(0);

            //Selection Buttons
            menuUI.uiMenu[3].uiButton[6].buttonTex = Content.Load<Texture2D>("none");
            // List rows here are buttons 6 to 15. Button 6 + k sits at Y 250 + 30k with func2 k,
            // the same rows as Play Game's buttons 4 to 13.
            menuUI.uiMenu[3].uiButton[6].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[6].setPos(740, 250);
            menuUI.uiMenu[3].uiButton[6].setFunc1(6);
            menuUI.uiMenu[3].uiButton[6].setFunc2(0);
            menuUI.uiMenu[3].uiButton[7].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[7].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[7].setPos(740, 280);
            menuUI.uiMenu[3].uiButton[7].setFunc1(6);
            menuUI.uiMenu[3].uiButton[7].setFunc2(1);
            menuUI.uiMenu[3].uiButton[8].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[8].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[8].setPos(740, 310);
            menuUI.uiMenu[3].uiButton[8].setFunc1(6);
            menuUI.uiMenu[3].uiButton[8].setFunc2(2);
            menuUI.uiMenu[3].uiButton[9].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[9].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[9].setPos(740, 340);
            menuUI.uiMenu[3].uiButton[9].setFunc1(6);
            menuUI.uiMenu[3].uiButton[9].setFunc2(3);
            menuUI.uiMenu[3].uiButton[10].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[10].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[10].setPos(740, 370);
            menuUI.uiMenu[3].uiButton[10].setFunc1(6);
            menuUI.uiMenu[3].uiButton[10].setFunc2(4);
            menuUI.uiMenu[3].uiButton[11].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[11].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[11].setPos(740, 400);
            menuUI.uiMenu[3].uiButton[11].setFunc1(6);
            menuUI.uiMenu[3].uiButton[11].setFunc2(5);
            menuUI.uiMenu[3].uiButton[12].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[12].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[12].setPos(740, 430);
            menuUI.uiMenu[3].uiButton[12].setFunc1(6);
            menuUI.uiMenu[3].uiButton[12].setFunc2(6);
            menuUI.uiMenu[3].uiButton[13].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[13].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[13].setPos(740, 460);
            menuUI.uiMenu[3].uiButton[13].setFunc1(6);
            menuUI.uiMenu[3].uiButton[13].setFunc2(7);
            menuUI.uiMenu[3].uiButton[14].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[14].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[14].setPos(740, 490);
            menuUI.uiMenu[3].uiButton[14].setFunc1(6);
            menuUI.uiMenu[3].uiButton[14].setFunc2(8);
            menuUI.uiMenu[3].uiButton[15].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[3].uiButton[15].setSize(300, 30);
            menuUI.uiMenu[3].uiButton[15].setPos(740, 520);
            menuUI.uiMenu[3].uiButton[15].setFunc1(6);
            menuUI.uiMenu[3].uiButton[15].setFunc2(9);

            // The arrows and off icon are buttons 16 to 18 here, not 14 to 16, but keep the same
            // positions and func1 values as on Play Game.
            menuUI.uiMenu[3].uiButton[16].buttonTex = Content.Load<Texture2D>("gameeditor\\arrowup");
            menuUI.uiMenu[3].uiButton[16].setSize(60, 60);
            menuUI.uiMenu[3].uiButton[16].setPos(740, 570);
            menuUI.uiMenu[3].uiButton[16].setFunc1(8);

            menuUI.uiMenu[3].uiButton[17].buttonTex = Content.Load<Texture2D>("gameeditor\\arrowdown");
            menuUI.uiMenu[3].uiButton[17].setSize(60, 60);
            menuUI.uiMenu[3].uiButton[17].setPos(800, 570);
            menuUI.uiMenu[3].uiButton[17].setFunc1(7);

            menuUI.uiMenu[3].uiButton[18].buttonTex = Content.Load<Texture2D>("gameeditor\\off");
            menuUI.uiMenu[3].uiButton[18].setSize(60, 60);
            menuUI.uiMenu[3].uiButton[18].setPos(960, 570);
            menuUI.uiMenu[3].uiButton[18].setFunc1(9);

            menuUI.uiMenu[3].uiText[0].setString("Create Game");
            menuUI.uiMenu[3].uiText[0].setPos(100, 630);
            menuUI.uiMenu[3].uiText[1].setString("Select a Game from the List");
            menuUI.uiMenu[3].uiText[1].setPos(260, 190);
            menuUI.uiMenu[3].uiText[2].setString("");
            menuUI.uiMenu[3].uiText[2].setPos(100, 660);
            menuUI.uiMenu[3].uiText[3].setString("");
            menuUI.uiMenu[3].uiText[3].setPos(50, 50);
            // Text slot 4 is left empty at (260, 390). The visible New label is slot 6.
            menuUI.uiMenu[3].uiText[4].setString("");
            menuUI.uiMenu[3].uiText[4].setPos(260, 390);
            menuUI.uiMenu[3].uiText[5].setString("Continue Editing Game");
            menuUI.uiMenu[3].uiText[5].setPos(400, 320);
            menuUI.uiMenu[3].uiText[6].setString("Create New Game");
            menuUI.uiMenu[3].uiText[6].setPos(400, 390);

            //====================================
            // Settings
            //====================================
            menuUI.uiMenu[4].backTex = Content.Load<Texture2D>("uiback");
            // Settings screen. Only the logo, the back button and text are set up; no setting
            // controls are placed.
            menuUI.uiMenu[4].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[4].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[4].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[4].uiButton[0].setFunc1(98);
            //Back
            menuUI.uiMenu[4].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            menuUI.uiMenu[4].uiButton[1].setSize(75, 75);
            menuUI.uiMenu[4].uiButton[1].setPos(60, 540);
            menuUI.uiMenu[4].uiButton[1].setFunc1(0);
            menuUI.uiMenu[4].uiButton[1].setFunc2(1);
            //Title
            menuUI.uiMenu[4].uiText[0].setString("Settings");
            // The title sits at (100, 630) and the heading at (260, 190) on each of these screens,
            // so switching between them leaves the text in place.
            menuUI.uiMenu[4].uiText[0].setPos(100, 630);
            menuUI.uiMenu[4].uiText[1].setString("Select your Settings.");
            menuUI.uiMenu[4].uiText[1].setPos(260, 190);
            menuUI.uiMenu[4].uiText[2].setString("");
            menuUI.uiMenu[4].uiText[2].setPos(100, 660);
            menuUI.uiMenu[4].uiText[3].setString("");
            menuUI.uiMenu[4].uiText[3].setPos(50, 50);

            //====================================
            // Help
            //====================================

            menuUI.uiMenu[5].backTex = Content.Load<Texture2D>("uiback");
            // Help screen, built like Settings with extra text lines.
            menuUI.uiMenu[5].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[5].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[5].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[5].uiButton[0].setFunc1(98);
            //Back
            menuUI.uiMenu[5].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            menuUI.uiMenu[5].uiButton[1].setSize(75, 75);
            menuUI.uiMenu[5].uiButton[1].setPos(60, 540);
            menuUI.uiMenu[5].uiButton[1].setFunc1(0);
            menuUI.uiMenu[5].uiButton[1].setFunc2(1);
            //Title
            menuUI.uiMenu[5].uiText[0].setString("Help and Support");
            menuUI.uiMenu[5].uiText[0].setPos(100, 630);
            menuUI.uiMenu[5].uiText[1].setString("Help and Support");
            menuUI.uiMenu[5].uiText[1].setPos(210, 190);
            menuUI.uiMenu[5].uiText[2].setString("");
            menuUI.uiMenu[5].uiText[2].setPos(100, 660);
            menuUI.uiMenu[5].uiText[3].setString("");
            menuUI.uiMenu[5].uiText[3].setPos(50, 50);

            menuUI.uiMenu[5].uiText[4].setString("You may press the BACK button at any time to access the help menus at any time.");
            // The lines step 30 down from Y 250. The last one leaves a 60 gap (310 to 370) to
            // separate it.
            menuUI.uiMenu[5].uiText[4].setPos(210, 250);

            menuUI.uiMenu[5].uiText[5].setString("Once active, use your D-PAD to cycle through the menus.");
            menuUI.uiMenu[5].uiText[5].setPos(210, 280);

            menuUI.uiMenu[5].uiText[6].setString("You may also use the BACK button or the B button to exit the help system.");
            menuUI.uiMenu[5].uiText[6].setPos(210, 310);

            menuUI.uiMenu[5].uiText[7].setString("Support is also available online at http://www.gamestudio.example.");
            menuUI.uiMenu[5].uiText[7].setPos(210, 370);

            //====================================
            // Credits
            //====================================
            menuUI.uiMenu[6].backTex = Content.Load<Texture2D>("uiback");
            // Credits screen. Its uiText array needs at least 11 slots, because index 10 is
            // written.
            menuUI.uiMenu[6].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[6].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[6].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[6].uiButton[0].setFunc1(98);
            //Back
            menuUI.uiMenu[6].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            menuUI.uiMenu[6].uiButton[1].setSize(75, 75);
            menuUI.uiMenu[6].uiButton[1].setPos(60, 540);
            menuUI.uiMenu[6].uiButton[1].setFunc1(0);
            menuUI.uiMenu[6].uiButton[1].setFunc2(1);

            //Title
            menuUI.uiMenu[6].uiText[0].setString("Credits                                                                                                                   V 1.2");
            // The spaces inside the title push the version label far to the right on the same line
            // at Y 630.
            menuUI.uiMenu[6].uiText[0].setPos(100, 630);
            menuUI.uiMenu[6].uiText[1].setString("Developer and Programmer");
            menuUI.uiMenu[6].uiText[1].setPos(210, 190);
            menuUI.uiMenu[6].uiText[2].setString("");
            menuUI.uiMenu[6].uiText[2].setPos(100, 660);
            menuUI.uiMenu[6].uiText[3].setString("");
            menuUI.uiMenu[6].uiText[3].setPos(50, 50);

            menuUI.uiMenu[6].uiText[4].setString("      Alex Marlow");
            // Names are indented with leading spaces beneath each role heading. Each heading and
            // its line are 40 apart (290 to 330, 390 to 430).
            menuUI.uiMenu[6].uiText[4].setPos(210, 230);

            menuUI.uiMenu[6].uiText[5].setString("Artist");
            menuUI.uiMenu[6].uiText[5].setPos(210, 290);
            menuUI.uiMenu[6].uiText[6].setString("      Jamie Rowan Hart");
            menuUI.uiMenu[6].uiText[6].setPos(210, 330);

            menuUI.uiMenu[6].uiText[7].setString("Sounds and Music");
            menuUI.uiMenu[6].uiText[7].setPos(210, 390);
            menuUI.uiMenu[6].uiText[8].setString("      Sam Porter, Dana Quill and Robin Vale");
            menuUI.uiMenu[6].uiText[8].setPos(210, 430);

            menuUI.uiMenu[6].uiText[10].setString("Special Thanks to Venatio Creo's Greatest Supporter, Morgan");
            // Slot 10 is written before slot 9 and sits higher on screen (490 against 560), so
            // slot index does not follow vertical order here.
            menuUI.uiMenu[6].uiText[10].setPos(210, 490);

            menuUI.uiMenu[6].uiText[9].setString("Visit us online at http://www.gamestudio.example!");
            menuUI.uiMenu[6].uiText[9].setPos(210, 560);


            //====================================
            // Exit Game
            //====================================
            menuUI.uiMenu[7].backTex = Content.Load<Texture2D>("uiback");
            // Exit Game screen, the index 7 that the door option in the sub menu points to through
            // func2.
            menuUI.uiMenu[7].uiButton[0].buttonTex = Content.Load<Texture2D>("logo");
            menuUI.uiMenu[7].uiButton[0].setSize(400, 130);
            menuUI.uiMenu[7].uiButton[0].setPos(440, 60);
            menuUI.uiMenu[7].uiButton[0].setFunc1(98);
            //Back
            menuUI.uiMenu[7].uiButton[1].buttonTex = Content.Load<Texture2D>("return");
            menuUI.uiMenu[7].uiButton[1].setSize(75, 75);
            // The back icon at (480, 300) and the door at (735, 300) stand side by side. Their
            // labels sit 100 lower at (390, 400) and (680, 400).
            menuUI.uiMenu[7].uiButton[1].setPos(480, 300);
            menuUI.uiMenu[7].uiButton[1].setFunc1(0);
            menuUI.uiMenu[7].uiButton[1].setFunc2(1);
            //Exit
            menuUI.uiMenu[7].uiButton[2].buttonTex = Content.Load<Texture2D>("door");
            menuUI.uiMenu[7].uiButton[2].setSize(75, 75);
            menuUI.uiMenu[7].uiButton[2].setPos(735, 300);
            // The door uses func1 1 and func2 0, unlike the func1 0, func2 1 pair of the back
            // button beside it.
            menuUI.uiMenu[7].uiButton[2].setFunc1(1);
            menuUI.uiMenu[7].uiButton[2].setFunc2(0);

            menuUI.uiMenu[7].uiButton[11].buttonTex = Content.Load<Texture2D>("none");
            menuUI.uiMenu[7].uiButton[11].setSize(210, 160);
            // This 210x160 "none" button carries the same func1 20 as button 11 of the sub menu.
            // It is placed lower, at (535, 455), with no label.
            menuUI.uiMenu[7].uiButton[11].setPos(535, 455);
            menuUI.uiMenu[7].uiButton[11].setFunc1(20);
            menuUI.uiMenu[7].uiButton[11].setFunc2(0);

            menuUI.uiMenu[7].uiText[1].setString("  Are you ready to quit Venatio Creo?");
            menuUI.uiMenu[7].uiText[1].setPos(430, 220);
            menuUI.uiMenu[7].uiText[2].setString("Return to Venatio Creo");
            menuUI.uiMenu[7].uiText[2].setPos(390, 400);
            menuUI.uiMenu[7].uiText[3].setString("Leave Venatio Creo");
            menuUI.uiMenu[7].uiText[3].setPos(680, 400);

            menuUI.uiMenu[7].uiText[0].setString("Visit us online at http://www.gamestudio.example!");
            menuUI.uiMenu[7].uiText[0].setPos(100, 630);

            //===========================
            //GAME EDITOR
            //===========================

            //Load Editor Bottom Menu
            menuGE.uiMenu[0].uiButton[0].buttonTex = Content.Load<Texture2D>("gameeditor//dialogbackground");
            // Editor toolbar panel: 60x460 at (55, 45) spans Y 45 to 505. That holds the column of
            // 50x50 icons at X 60, running from Y 55 down to the add-object icon ending at 445 +
            // 50 = 495.
            menuGE.uiMenu[0].uiButton[0].setSize(60, 460);
            menuGE.uiMenu[0].uiButton[0].setPos(55, 45);
            menuGE.uiMenu[0].uiButton[0].setFunc1(9);

            menuGE.uiMenu[0].uiButton[1].buttonTex = Content.Load<Texture2D>("gameeditor//gameeditorbackground");
            // The 1280x300 strip starts at Y 520 and ends at 820, past the 720 bottom edge of the
            // layout, so it fills the whole lower band.
            menuGE.uiMenu[0].uiButton[1].setSize(1280, 300);
            menuGE.uiMenu[0].uiButton[1].setPos(0, 520);
            menuGE.uiMenu[0].uiButton[1].setFunc1(98);

            menuGE.uiMenu[0].uiButton[2].buttonTex = Content.Load<Texture2D>("gameeditor//iconquit");
            menuGE.uiMenu[0].uiButton[2].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[2].setPos(60, 55);
            // The quit, save and help icons step 50 apart (55, 105, 155). The next group starts at
            // 225, leaving a 20 gap.
            menuGE.uiMenu[0].uiButton[2].setFunc1(1);
            menuGE.uiMenu[0].uiButton[2].setFunc2(9);

            menuGE.uiMenu[0].uiButton[3].buttonTex = Content.Load<Texture2D>("gameeditor//iconsave");
            menuGE.uiMenu[0].uiButton[3].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[3].setPos(60, 105);
            menuGE.uiMenu[0].uiButton[3].setFunc1(7);
            // The save icon sets func3 rather than func2.
            menuGE.uiMenu[0].uiButton[3].setFunc3(3);

            menuGE.uiMenu[0].uiButton[4].buttonTex = Content.Load<Texture2D>("gameeditor//iconhelp");
            menuGE.uiMenu[0].uiButton[4].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[4].setPos(60, 155);
            menuGE.uiMenu[0].uiButton[4].setFunc1(10);
            menuGE.uiMenu[0].uiButton[4].setFunc2(4);

            menuGE.uiMenu[0].uiButton[5].buttonTex = Content.Load<Texture2D>("gameeditor//iconmapsize");
            menuGE.uiMenu[0].uiButton[5].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[5].setPos(60, 225);
            // The map size, new map, delete map and global logic icons all use func1 2 and differ
            // only in func2 (6, 5, 7, 8).
            menuGE.uiMenu[0].uiButton[5].setFunc1(2);
            menuGE.uiMenu[0].uiButton[5].setFunc2(6);

            menuGE.uiMenu[0].uiButton[6].buttonTex = Content.Load<Texture2D>("gameeditor//iconnewmap");
            menuGE.uiMenu[0].uiButton[6].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[6].setPos(60, 275);
            menuGE.uiMenu[0].uiButton[6].setFunc1(2);
            menuGE.uiMenu[0].uiButton[6].setFunc2(5);

            menuGE.uiMenu[0].uiButton[7].buttonTex = Content.Load<Texture2D>("gameeditor//icondeletemap");
            menuGE.uiMenu[0].uiButton[7].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[7].setPos(60, 325);
            menuGE.uiMenu[0].uiButton[7].setFunc1(2);
            menuGE.uiMenu[0].uiButton[7].setFunc2(7);

            menuGE.uiMenu[0].uiButton[8].buttonTex = Content.Load<Texture2D>("gameeditor//icongloballogic");
            menuGE.uiMenu[0].uiButton[8].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[8].setPos(60, 375);
            menuGE.uiMenu[0].uiButton[8].setFunc1(2);
            menuGE.uiMenu[0].uiButton[8].setFunc2(8);

            menuGE.uiMenu[0].uiButton[9].buttonTex = Content.Load<Texture2D>("gameeditor//iconaddobject");
            menuGE.uiMenu[0].uiButton[9].setSize(50, 50);
            menuGE.uiMenu[0].uiButton[9].setPos(60, 445);
            // The add-object icon sets only func1 3, 70 below the global logic icon (375 to 445).
            menuGE.uiMenu[0].uiButton[9].setFunc1(3);

            menuGE.uiMenu[0].uiButton[10].buttonTex = Content.Load<Texture2D>("gameeditor//test");
            menuGE.uiMenu[0].uiButton[10].setSize(100, 50);
            menuGE.uiMenu[0].uiButton[10].setPos(130, 55);
            // The test button is 100x50 and sits at (130, 55), to the right of the quit icon at X
            // 60.
            menuGE.uiMenu[0].uiButton[10].setFunc1(8);

            //===========================================
            //Load Adding Object / Text Editor Buttons
            //===========================================

            //Text Add Button #1

            editorButtons[0].buttonTex = Content.Load<Texture2D>("door");
            // Editor button 0 is a door icon in the bottom strip. Button 1 is its 600-wide partner
            // with the same position and funcs.
            editorButtons[0].setSize(100, 100);
            editorButtons[0].setPos(45, 570);
            editorButtons[0].setFunc1(0);
            editorButtons[0].setFunc3(9);

            editorButtons[1].buttonTex = noneTex;
            editorButtons[1].setSize(600, 100);
            editorButtons[1].setPos(45, 570);
            editorButtons[1].setFunc1(0);
            editorButtons[1].setFunc3(9);

            // This 110x55 panel at (120, 445) lies behind the copy icon at X 120 and the delete
            // icon at X 180. Its span of 120 to 230 covers both 50-wide icons. All three share
            // func3 2.
            editorButtons[2].buttonTex = Content.Load<Texture2D>("gameeditor//blur");
            editorButtons[2].setSize(110, 55);
            editorButtons[2].setPos(120, 445);
            editorButtons[2].setFunc1(98);
            editorButtons[2].setFunc3(2);

            editorButtons[3].buttonTex = Content.Load<Texture2D>("gameeditor//iconcopyobject");
            editorButtons[3].setSize(50, 50);
            editorButtons[3].setPos(120, 445);
            editorButtons[3].setFunc1(2);
            editorButtons[3].setFunc3(2);

            editorButtons[4].buttonTex = Content.Load<Texture2D>("gameeditor//icondeleteobject");
            editorButtons[4].setSize(50, 50);
            editorButtons[4].setPos(180, 445);
            editorButtons[4].setFunc1(3);
            editorButtons[4].setFunc3(2);

            // Pairs 6/7, 10/11 and 12/13 all sit at (55, 570). They differ only in func1 (5, 6, 7)
            // and func3 (5, 7, 3), so the func values are what tell them apart.
            editorButtons[6].buttonTex = Content.Load<Texture2D>("gameeditor//ok");
            editorButtons[6].setSize(40, 40);
            editorButtons[6].setPos(55, 570);
            editorButtons[6].setFunc1(5);
            editorButtons[6].setFunc3(5);

            editorButtons[7].buttonTex = noneTex;
            editorButtons[7].setSize(200, 40);
            editorButtons[7].setPos(55, 570);
            editorButtons[7].setFunc1(5);
            editorButtons[7].setFunc3(5);

            // Pair 8/9 is a second row 70 lower at Y 640 and shares func3 5 with pair 6/7, making
            // a two-row group with func1 5 and 4.
            editorButtons[8].buttonTex = Content.Load<Texture2D>("gameeditor//ok");
            editorButtons[8].setSize(40, 40);
            editorButtons[8].setPos(55, 640);
            editorButtons[8].setFunc1(4);
            editorButtons[8].setFunc3(5);

            editorButtons[9].buttonTex = noneTex;
            editorButtons[9].setSize(200, 40);
            // This label's X is 45, while its icon sits at 55.
            editorButtons[9].setPos(45, 640);
            editorButtons[9].setFunc1(4);
            editorButtons[9].setFunc3(5);

            editorButtons[10].buttonTex = Content.Load<Texture2D>("gameeditor//ok");
            editorButtons[10].setSize(40, 40);
            editorButtons[10].setPos(55, 570);
            editorButtons[10].setFunc1(6);
            editorButtons[10].setFunc3(7);

            editorButtons[11].buttonTex = noneTex;
            editorButtons[11].setSize(200, 40);
            editorButtons[11].setPos(55, 570);
            editorButtons[11].setFunc1(6);
            editorButtons[11].setFunc3(7);

            editorButtons[12].buttonTex = Content.Load<Texture2D>("gameeditor//ok");
            editorButtons[12].setSize(40, 40);
            editorButtons[12].setPos(55, 570);
            editorButtons[12].setFunc1(7);
            editorButtons[12].setFunc3(3);

            editorButtons[13].buttonTex = noneTex;
            editorButtons[13].setSize(200, 40);
            editorButtons[13].setPos(55, 570);
            editorButtons[13].setFunc1(7);
            editorButtons[13].setFunc3(3);

            //Image Button Shuffle
            int col = 0, row = 0;
            // The loop places 21 image buttons on a grid 7 wide and 3 high, 90x90 with a 100 step,
            // leaving 10 pixels between cells. Index 21 is skipped and keeps the defaults from the
            // creation loop.
            for (int i = 0; i < 21; i++)
            {
                imageButtons[i].buttonTex = noneTex;
                imageButtons[i].setSize(90, 90);
                // Worked example: i = 8 has col 1 and row 1, giving (420, 220). The last one, i =
                // 20, has col 6 and row 2, giving (920, 320) and a bottom edge of 410.
                imageButtons[i].setPos(320 + (100 * col), 120 + (100 * row));
                imageButtons[i].setFunc1(0);
                // func2 stores the grid index, so it runs 0 to 20 in the same order as the array.
                imageButtons[i].setFunc2(i);
                col++;
                // Once col passes 6, the seventh column has been placed, so it wraps to 0 and the
                // next row begins.
                if (col > 6)
                {
                    col = 0;
                    row++;
                }
            }

            //Confirm button
            imageButtons[22].buttonTex = noneTex;
            // The confirm and back buttons are 70x70 at X 870 and 940, edge to edge, at Y 420,
            // just under the grid's bottom edge of 410.
            imageButtons[22].setSize(70, 70);
            imageButtons[22].setPos(870, 420);
            imageButtons[22].setFunc1(2);

            //Back button
            imageButtons[23].buttonTex = noneTex;
            imageButtons[23].setSize(70, 70);
            imageButtons[23].setPos(940, 420);
            imageButtons[23].setFunc1(3);

            //Modal
            imageButtons[24].buttonTex = noneTex;
            // The modal spans X 290 to 1040 and Y 100 to 510. That encloses the grid (320 to 1010,
            // 120 to 410) and the two buttons (870 to 1010, 420 to 490).
            imageButtons[24].setSize(750, 410);
            imageButtons[24].setPos(290, 100);
            imageButtons[24].setFunc1(1);

            //======================
            //Logic Editor Buttons
            //======================
            logicEditorButtons[0].buttonTex = noneTex;
            // This button spans X -50 to 1320 and Y -50 to 750, covering the whole 1280x720 layout
            // with margin on every side. Its func1 is 99.
            logicEditorButtons[0].setSize(1370, 800);
            logicEditorButtons[0].setPos(-50, -50);
            logicEditorButtons[0].setFunc1(99);

            logicEditorButtons[1].buttonTex = noneTex;
            logicEditorButtons[1].setSize(60, 60);
            // Button 1 stands alone at the right (1100, 570). Buttons 2 to 4 sit edge to edge at X
            // 100, 160 and 220 on the same row. Their func1 values run 0 to 3 in index order.
            logicEditorButtons[1].setPos(1100, 570);
            logicEditorButtons[1].setFunc1(0);

            logicEditorButtons[2].buttonTex = noneTex;
            logicEditorButtons[2].setSize(60, 60);
            logicEditorButtons[2].setPos(100, 570);
            logicEditorButtons[2].setFunc1(1);

            logicEditorButtons[3].buttonTex = noneTex;
            logicEditorButtons[3].setSize(60, 60);
            logicEditorButtons[3].setPos(160, 570);
            logicEditorButtons[3].setFunc1(2);

            logicEditorButtons[4].buttonTex = noneTex;
            logicEditorButtons[4].setSize(60, 60);
            logicEditorButtons[4].setPos(220, 570);
            logicEditorButtons[4].setFunc1(3);

            //Text Boxes

            int cell = 0;

            // The text-box grid is 9 rows by 8 columns, 72 boxes in all, stored at indices 5 to
            // 76. Each box has func1 4, func2 set to its row and func3 set to its column.
            for (int i = 0; i < 9; i++)
            {
                // totalWidth restarts at 0 for each row, so every row begins at X 120. The added
                // gaps give column offsets 0, 230, 290, 390, 590, 640, 740 and 990, so X runs 120,
                // 350, 410, 510, 710, 760, 860 and 1110.
                int totalWidth = 0;
                for (int j = 0; j < 8; j++)
                {
                    if (j == 0)
                        totalWidth = totalWidth;
                    else if (j == 1)
                        totalWidth = totalWidth + 230;
                    else if (j == 2)
                        totalWidth = totalWidth + 60;
                    else if (j == 3)
                        totalWidth = totalWidth + 100;
                    else if (j == 4)
                        totalWidth = totalWidth + 200;
                    else if (j == 5)
                        totalWidth = totalWidth + 50;
                    else if (j == 6)
                        totalWidth = totalWidth + 100;
                    else if (j == 7)
                        totalWidth = totalWidth + 250;
                    else if (j == 8)
                        totalWidth = totalWidth + 80;

                    // cell is not reset between rows, so index 5 + cell = 5 + 8i + j. For i = 2
                    // and j = 3, that is button 24 at (120 + 390, 124 + 100) = (510, 224).
                    logicEditorButtons[5 + cell].buttonTex = noneTex;
                    logicEditorButtons[5 + cell].setSize(200, 50);
                    // Every column is 200 wide, but some gaps are smaller than that, so
                    // neighbouring boxes can overlap on screen. Rows step down by 50 from Y 124.
                    logicEditorButtons[5 + cell].setPos(120 + totalWidth, 124 + (i * 50));
                    logicEditorButtons[5 + cell].setFunc1(4);
                    // func2 holds the row and func3 the column, so a box's grid place can be read
                    // back from the button alone.
                    logicEditorButtons[5 + cell].setFunc2(i);
                    logicEditorButtons[5 + cell].setFunc3(j);

                    // After the last row (i = 8, j = 7), cell is 72 and the highest index written
                    // is 76. The intro sound is started only after this, once all sound arrays are
                    // filled.
                    cell++;
                }
            }

            //Start the Main Loop Music
            playSound(SOUND_INTRO, false);
        }
    }
}
