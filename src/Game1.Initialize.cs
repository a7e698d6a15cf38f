/*
 * Sets up the game window and shared state, draws sprites and timed message banners, and handles a
 * few game-state changes. The constructor creates the graphics manager and a looping video player.
 * Initialize then fixes a 1280x720 full-screen back buffer and builds the world and editor before
 * calling the base. renderGameSpriteColor subtracts the camera from every destination, so callers
 * pass world coordinates. beginTestEditor and endTestEditor only set a flag and a message number,
 * which displayError turns into a banner, counting errorTimer down once per call. memoryCardPulled
 * drops the storage device, clears pending storage requests and returns to the menu.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        Random rand = new Random();
        /// <summary>
        /// memorySelector is set back to true by memoryCardPulled once the storage device is lost.
        /// </summary>
        bool memorySelector = true, showVideoInTrial = true;
        gameObject mousePointer = new gameObject();
        int buttonHovered = -1;
        menuShell menuUI = new menuShell(), menuGE = new menuShell();
        /// <summary>
        /// createGame moves this to STATE_EDIT, and memoryCardPulled moves it to STATE_MENU.
        /// </summary>
        int gameState = STATE_SPLASH;
        /// <summary>
        /// Four flags, indexes 0 to 3, all cleared in Initialize.
        /// </summary>
        bool[] buttonPressed = new bool[4];
        string keyboardInput = "";
        int gotoMap = -1;
        bool fileFinder = true;
        bool allowInput = true;
        float fader = 1;
        bool faderRise = true;

        int activeController = 5; //5=none
        bool logicAnd = true;

        public Game1()
            : base()
        {
            // XNA needs the GraphicsDeviceManager created in the constructor, because Initialize
            // reads graphics.GraphicsDevice.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            videoPlayer = new VideoPlayer();
            // Looping makes the video restart when it reaches its end instead of stopping.
            videoPlayer.IsLooped = true;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            Components.Add(new GamerServicesComponent(this));
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            // ToggleFullScreen only records the mode change. ApplyChanges then applies it together
            // with the 1280x720 preferred size.
            graphics.ToggleFullScreen();
            graphics.ApplyChanges();
            world = new gameWorld();
            editor = new gameEditor();
            // This runs after ApplyChanges, so the viewport already has the new size and the
            // pointer starts at its centre, for example (640, 360) for 1280x720.
            mousePointer.setPos(graphics.GraphicsDevice.Viewport.Width / 2, graphics.GraphicsDevice.Viewport.Height / 2);
            camera = new Vector3(0, 0, 0);
            camera.X = 0;
            camera.Y = 0;
            camera.Z = 0;
            // Four counters, each starting at 1.
            thumbStickSpeedCounter = new int[4];
            for (int i = 0; i < 4; i++)
                thumbStickSpeedCounter[i] = 1;
            for (int i = 0; i < 4; i++)
                buttonPressed[i] = false;
            Window.Title = "Venatio Creo Lite";
            base.Initialize();
        }

        /// <summary>
        /// Draws a texture tinted by color, whose X, Y and Z are the red, green and blue parts as
        /// floats in the 0 to 1 range used by XNA's Color. A null texture falls back to gameTex[0]
        /// and is treated as id 0, so the animation check uses that id.
        /// </summary>
        void renderGameSpriteColor(int x, int y, int w, int h, Texture2D tex, int texId, Vector3 color)
        {
            int animFrame = 0;
            Rectangle sourceRect = new Rectangle();
            Rectangle destinationRect = new Rectangle();
            if (tex == null)
            {
                tex = gameTex[0];
                texId = 0;
            }
            if (isAnimated(texId))
            {
                //horizontal strip of 60x121 frames
                if (texId >= 41 && texId <= 44)
                {
                    // The frame is picked by currentFrame along one row. For example, currentFrame
                    // 3 gives source X 180, width 60.
                    sourceRect.X = 60 * currentFrame;
                    sourceRect.Y = 0;
                    sourceRect.Width = 60;
                    sourceRect.Height = 121;
                    // Screen position is world position minus camera, for example x 500 with
                    // camera.X 200 draws at 300. w and h scale the frame to any size.
                    destinationRect.X = x - (int)camera.X;
                    destinationRect.Y = y - (int)camera.Y;
                    destinationRect.Width = w;
                    destinationRect.Height = h;
                    this.spriteBatch.Draw(tex, destinationRect, sourceRect, new Color(color.X, color.Y, color.Z));
                    return;
                }
                //four 200x177 frames, each shown for two animation frames
                if (texId == 60)
                {
                    // Each of the four frames covers two values of currentFrame: 0-1, 2-3, 4-5,
                    // then 6 and above. For example, currentFrame 5 gives animFrame 2 and source X
                    // 400.
                    if (currentFrame < 2)
                        animFrame = 0;
                    else if (currentFrame < 4)
                        animFrame = 1;
                    else if (currentFrame < 6)
                        animFrame = 2;
                    else
                        animFrame = 3;
                    sourceRect.X = 200 * animFrame;
                    sourceRect.Y = 0;
                    sourceRect.Width = 200;
                    sourceRect.Height = 177;
                    destinationRect.X = x - (int)camera.X;
                    destinationRect.Y = y - (int)camera.Y;
                    destinationRect.Width = w;
                    destinationRect.Height = h;
                    this.spriteBatch.Draw(tex, destinationRect, sourceRect, new Color(color.X, color.Y, color.Z));
                    return;
                }
            }
            else//standard drawing
            {
                // The whole texture is scaled into the destination.
                destinationRect.X = x - (int)camera.X;
                destinationRect.Y = y - (int)camera.Y;
                destinationRect.Width = w;
                destinationRect.Height = h;
                this.spriteBatch.Draw(tex, destinationRect, new Color(color.X, color.Y, color.Z));
            }

        }

        /// <summary>
        /// Linear scan of the paired tileListX/tileListY arrays up to tileListAmount. It returns
        /// true on the first entry that matches both coordinates, and false when the count is 0.
        /// </summary>
        bool tileInList(int tilex, int tiley)
        {
            for (int i = 0; i < tileListAmount; i++)
            {
                if (tileListX[i] == tilex && tileListY[i] == tiley)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Linear scan of the first objListAmount entries of objList. It returns true on the first
        /// equal id, and false when the count is 0.
        /// </summary>
        bool objectInList(int obj)
        {
            for (int i = 0; i < objListAmount; i++)
            {
                    if (objList[i] == obj)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Names the world, resets the camera to the origin, and seeds map 0 with two starter logic
        /// slots before opening the editor.
        /// </summary>
        void createGame(string name)
        {
            world.setGameName(name);
            camera.X = 0;
            camera.Y = 0;
            // Logic slot 0 ends the game when START is pressed.
            world.gMap[0].gLogic[0].setLogicId(0, S1_START);
            world.gMap[0].gLogic[0].setLogicId(1, 0);
            world.gMap[0].gLogic[0].setLogicId(6, S5_ENDGAME);
            // Logic slot 1 shows phrase 1 once.
            world.gMap[0].gLogic[1].setLogicId(0, S1_DOONCE);
            world.gMap[0].gLogic[1].setLogicId(6, S5_DISPLAYPHRASE);
            world.gMap[0].gLogic[1].setLogicId(7, 1);
            world.setGamePhrase(1, "                         Press START to quit the game");
            // The count of 2 covers the two slots filled above, indexes 0 and 1.
            world.gMap[0].setLogicCount(2);
            // A new game opens in the world editor.
            gameState = STATE_EDIT;
        }

        /// <summary>
        /// Only sets enterTestMode to 1 rather than changing gameState here. It also queues message
        /// 17, "Loading Game for Testing...", for displayError.
        /// </summary>
        void beginTestEditor()
        {
            enterTestMode = 1;
            errorMsg = 17;
            errorTimer = DEFAULT_ERROR_TIMER;
        }

        /// <summary>
        /// The counterpart of beginTestEditor. It sets exitTestMode to 1 and queues message 18,
        /// "Returning to the Game World Editor...".
        /// </summary>
        void endTestEditor()
        {
            exitTestMode = 1;
            errorMsg = 18;
            errorTimer = DEFAULT_ERROR_TIMER;
        }

        /// <summary>
        /// Begin and End are called on every call, even when errorTimer is 0, so the batch is
        /// always closed. A message therefore lasts for DEFAULT_ERROR_TIMER calls after it is set.
        /// </summary>
        void displayError()
        {
            Rectangle dest = new Rectangle();
            // SpriteScale is passed as the batch transform, so the fixed banner coordinates below
            // are scaled with it.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.None, SpriteScale);
            if (errorTimer > 0)
            {
                string message = "";
                dest.X = 100;
                dest.Y = 90;
                dest.Width = 700;
                dest.Height = 65;
                // Immediate sort mode draws in call order, so this backdrop is drawn first and the
                // text below lands on top of it.
                this.spriteBatch.Draw(this.opaqueBlur, dest, Color.White);
                // A code with no case, such as 7 or 8, leaves message empty, so only the
                // "Attention" heading shows. Codes 9 and 10 show the same text.
                switch (errorMsg)
                {
                    case 0:
                        message = "Attempted access to a missing or mislabeled file";
                        break;
                    case 1:
                        message = "Your game has an invalid name. Setting it to: default";
                        break;
                    case 2:
                        message = "Unable to add new object";
                        break;
                    case 3:
                        message = "Unable to copy the selected object";
                        break;
                    case 4:
                        message = "Unable to delete object";
                        break;
                    case 5:
                        message = "The game has been successfully saved!";
                        break;
                    case 6:
                        message = "This feature is unavailable in Trial Mode";
                        break;
                    case 9:
                        message = "Storage Device Error! (Saving/Loading/Deleting Disabled)";
                        break;
                    case 10:
                        message = "Storage Device Error! (Saving/Loading/Deleting Disabled)";
                        break;
                    case 11:
                        message = "A storage device must be selected to use Venatio Creo!";
                        break;
                    case 13:
                        message = "Saving... Please do not remove your storage device!";
                        break;
                    case 14:
                        message = "Deleting... Please do not remove your storage device!";
                        break;
                    case 15:
                        message = "Loading... Please do not remove your storage device!";
                        break;
                    case 17:
                        message = "Loading Game for Testing...";
                        break;
                    case 18:
                        message = "Returning to the Game World Editor...";
                        break;
                    case 20:
                        message = "You must be signed in to purchase content";
                        break;
                    case 21:
                        message = "You must be signed into Xbox Live to purchase content";
                        break;
                    case 22:
                        message = "Your profile is not allowed to purchase content";
                        break;
                    case 23:
                        message = "Copying... Please do not remove your storage device!";
                        break;
                    case 25:
                        message = "Game name contains invalid character(s)";
                        break;
                    case 30:
                        message = "Duplicate game name specified. Saving will overwrite game!";
                        break;
                    case 35:
                        message = "Please unplug your guitar controller before continuing!";
                        break;
                    default:
                        break;
                }
                this.spriteBatch.DrawString(this.font, "Attention", new Vector2(120, 90), Color.Yellow);
                this.spriteBatch.DrawString(this.font, message, new Vector2(120, 120), Color.White);
                // The count goes down after drawing, so a timer of 1 still shows the banner for
                // one more call.
                errorTimer--;
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Pending save, load-for-edit, load-for-play and delete requests are cleared together with
        /// the device reference.
        /// </summary>
        void memoryCardPulled()
        {
            this.gameDevice = null;
            GameSaveRequested = false;
            GameLoadEditRequested = false;
            GameLoadPlayRequested = false;
            GameDeleteRequested = false;
            // Playing, the world editor and test play hold a loaded game, which is unloaded before
            // the menu is shown.
            if (gameState == STATE_PLAY || gameState == STATE_EDIT || gameState == STATE_TEST)
            {
                unloadGame();
            }
            // The menu is reset to menu 0 before the state switches, so the menu screen starts
            // from its first page.
            menuUI.setCurMenu(0);
            gameState = STATE_MENU;
            errorTimer = DEFAULT_ERROR_TIMER;
            // Message 10 shows the storage device error, with saving, loading and deleting
            // disabled, for the full default timer.
            errorMsg = 10;
            memorySelector = true;
        }
    }
}
