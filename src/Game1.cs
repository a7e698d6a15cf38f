/*
 * Holds the main game class's core state and its storage and drawing helpers. findFiles,
 * DoCopyDemos, DoSaveGame, DoLoadGame and DoDeleteGame each open the "VC Storage" container on a
 * StorageDevice, work with files there and dispose the container. When the device is null or
 * disconnected they set errorMsg to 9 and restart errorTimer. DoSaveGame and DoLoadGame share one
 * line-per-value text format, so both must walk maps, tiles, objects, logic and phrases in the
 * same order. DoLoadGame calls unloadGame first, so the world is reset before any file data
 * arrives, and renderGameSprite draws one texture offset by the shared camera.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;


namespace Xbox_360_Test_One {
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Microsoft.Xna.Framework.Game {
		/// <summary>
		/// Ids for the current top-level game state; the values only need to be distinct.
		/// </summary>
		private const int STATE_MENU         = 0;
		private const int STATE_PLAY         = 1;
		private const int STATE_SPLASH       = 2;
		private const int GAMEPLAY           = 3;
		private const int STATE_EDIT         = 4;
		private const int STATE_TEST         = 5;
		/// <summary>
		/// Capacity limits for the world: map count, the 80 by 80 tile grid that unloadGame clears
		/// in full, objects per map, pixel size of a tile and logic sentences.
		/// </summary>
		private const int DEFAULT_MAP_COUNT  = 17;
		private const int DEFAULT_MAP_SIZE   = 80;
		private const int DEFAULT_OBJECT_COUNT = 150;
		private const int TILE_SIZE          = 140;
		private const int DEFAULT_LOGIC_COUNT = 50;
		/// <summary>
		/// Ids for the editor sub-screens, 0 meaning no sub-screen is open.
		/// </summary>
		private const int EDITOR_NONE        = 0;
		private const int EDITOR_TILE        = 1;
		private const int EDITOR_OBJECT      = 2;
		private const int EDITOR_SAVE        = 3;
		private const int EDITOR_HELP        = 4;
		private const int EDITOR_NEWMAP      = 5;
		private const int EDITOR_EDITMAP     = 6;
		private const int EDITOR_DELETEMAP   = 7;
		private const int EDITOR_GLOBALLOGIC = 8;
		private const int EDITOR_EXIT        = 9;
		private const int EDITOR_LOCALLOGIC  = 10;
		/// <summary>
		/// Controller slot indices 0 to 3, matching the four entries of thumbStickSpeedCounter.
		/// </summary>
		private const int INDEX_CONTROLLER_1 = 0;
		private const int INDEX_CONTROLLER_2 = 1;
		private const int INDEX_CONTROLLER_3 = 2;
		private const int INDEX_CONTROLLER_4 = 3;
		/// <summary>
		/// Sizes of the gameTex and sound arrays. Every texture ident read from a save file is used
		/// directly as an index into gameTex.
		/// </summary>
		private const int GAME_IMAGE_COUNT   = 147;
		/// <summary>
		/// Restarted on every errorMsg assignment in this file, so a new message always gets the
		/// full display time.
		/// </summary>
		private const int DEFAULT_ERROR_TIMER= 250;
		private const int SOUND_COUNT		= 21;
		private const int SOUND_INTRO		= 8;
		private const int SOUND_CLICK	    = 10;

		private const int GRID_SIZE = 5;

		private GraphicsDeviceManager graphics;
		private SpriteFont font;
		private SpriteBatch spriteBatch;
		private Video myVideoFile;
		private VideoPlayer videoPlayer;
		private bool fullVideo = false;

		private Texture2D splash0;
		private Texture2D splash1;

		//game play control buttons
		private Texture2D cA;
		private Texture2D cB;
		private Texture2D cX;
		private Texture2D cY;
		private Texture2D cDpad;
		private Texture2D cLThumb;
		private Texture2D cRThumb;
		private Texture2D cLBump;
		private Texture2D cRBump;
		private Texture2D cLTrig;
		private Texture2D cRTrig;
		private Texture2D cStart;
		private Texture2D cBack;

		private int splashTimer = 0;
		private byte splashColor = 0;

		private int rumbleTimer = 0;

		/// <summary>
		/// Parallel arrays indexed by sound id, each of length SOUND_COUNT.
		/// </summary>
		private SoundEffect[] soundEngine = new SoundEffect[SOUND_COUNT];
		private SoundEffectInstance[] soundEngineInstance = new SoundEffectInstance[SOUND_COUNT];

		private IAsyncResult keyboardResult;
		private Vector3 camera = new Vector3(0, 0, 0);

		private gameWorld world;
		private gameWorld worldBackup;
		private gameEditor editor;
		private buttonui[] editorButtons;
		private buttonui[] imageButtons;
		private buttonui[] logicEditorButtons;

		//world textures
		private Texture2D blur, background, editorBackground;

		//world ui textures
		private Texture2D arrowup, arrowdown, ok, off, opaqueBlur, plus, uiBack, noneTex;

		//world ui texture pages
		private Texture2D ingame, logiceditor, idselect, editormain;

		//page controls
		private Texture2D vc1, vc2, vc3;

		//vc1 variant
		private Texture2D vc3d1, vc3d2, vc3d3;

		//vc2 variant
		private Texture2D vc3601, vc3602, vc3603;

		private Texture2D purchaseBanner;

		private int nextMap = 0;
		private int prevMap = 0;
		private int addMap = 0;
		private int copyMap = 0;
		private int deleteMap = 0;
		private int enterTestMode = 0;
		private int exitTestMode = 0;

		/// <summary>
		/// Lookup from texture ident to loaded texture; tiles and objects store an ident and take
		/// their texture reference from here.
		/// </summary>
		private Texture2D[] gameTex = new Texture2D[GAME_IMAGE_COUNT];

		//strands of pixels on the tree list
		private Texture2D treeTex;

		//x and y position counters on tile list
		private int[] tileListX = new int[10000];
		private int[] tileListY = new int[10000];
		private int tileListAmount = 0;

		//saved map file names for the load screen
		private string[] fileNameList = null;
		private int firstFile = 0;
		private int fileNameCounter = 0;

		//the currently selected saved game file
		private int selectedFile = 0;

		private bool GameSaveRequested = false;
		private bool GameLoadPlayRequested = false;
		private bool GameLoadEditRequested = false;
		private bool GameDeleteRequested = false;

		//save and load device
		private IAsyncResult result;
		/// <summary>
		/// Set by the storage selector; every storage method here checks it for null and
		/// IsConnected before use.
		/// </summary>
		private StorageDevice gameDevice = null;

		//error timer and error message ident
		private int errorTimer = DEFAULT_ERROR_TIMER;
		private int errorMsg = 0;

		//where the image list starts rendering
		private int firstImage = 0;

		private float pMouseX, pMouseY;

		//the highest word id each sentence slot allows
		private const int S4_LENGTH = 0;
		private const int S5_LENGTH = 46;
		private const int S1_LENGTH = 33;
		private const int S2_LENGTH = 1;
		private const int S3_LENGTH = 14;

		/// <summary>
		/// Word ids for the first sentence slot: the condition or trigger, such as an object state,
		/// a controller input or a timer.
		/// </summary>
		private const int S1_WHENOBJECT       = 0;
		private const int S1_WHILEOBJECT      = 1;
		private const int S1_WHENVICTORY      = 2;
		private const int S1_WHILEVICTORY     = 3;
		private const int S1_WHENLOSE         = 4;
		private const int S1_WHILELOSE        = 5;
		private const int S1_WHENGLOBAL       = 6;
		private const int S1_WHILEGLOBAL      = 7;
		private const int S1_LEFTUP           = 8;
		private const int S1_LEFTDOWN         = 9;
		private const int S1_LEFTLEFT         = 10;
		private const int S1_LEFTRIGHT        = 11;
		private const int S1_RIGHTUP          = 12;
		private const int S1_RIGHTDOWN        = 13;
		private const int S1_RIGHTLEFT        = 14;
		private const int S1_RIGHTRIGHT       = 15;
		private const int S1_DPADUP           = 16;
		private const int S1_DPADDOWN         = 17;
		private const int S1_DPADLEFT         = 18;
		private const int S1_DPADRIGHT        = 19;
		private const int S1_A                = 20;
		private const int S1_B                = 21;
		private const int S1_X                = 22;
		private const int S1_Y                = 23;
		private const int S1_START            = 24;
		private const int S1_BACK             = 25;
		private const int S1_RIGHTTRIGGER     = 26;
		private const int S1_LEFTTRIGGER      = 27;
		private const int S1_RIGHTBUMPER      = 28;
		private const int S1_LEFTBUMPER       = 29;
		private const int S1_EVERYSECONDS     = 30;
		private const int S1_EVERYMSECONDS    = 31;
		private const int S1_DOONCE			  = 32;
		private const int S1_DOREPEAT		  = 33;

		/// <summary>
		/// Second-slot words: whether the condition is negated.
		/// </summary>
		private const int S2_IS               = 0;
		private const int S2_ISNOT            = 1;

		/// <summary>
		/// Third-slot words: the comparison or contact test applied to the condition.
		/// </summary>
		private const int S3_MORE             = 0;
		private const int S3_LESS             = 1;
		private const int S3_EQUAL            = 2;
		private const int S3_TOUCHING         = 3;
		private const int S3_TOUCHUP          = 4;
		private const int S3_TOUCHDOWN        = 5;
		private const int S3_TOUCHLEFT        = 6;
		private const int S3_TOUCHRIGHT       = 7;
		private const int S3_ANYTOUCH         = 8;
		private const int S3_ANYTOUCHUP       = 9;
		private const int S3_ANYTOUCHDOWN     = 10;
		private const int S3_ANYTOUCHLEFT     = 11;
		private const int S3_ANYTOUCHRIGHT    = 12;
		private const int S3_OBJECTALIVE      = 13;
		private const int S3_OBJECTDEAD       = 14;

		private const int S4_THEN             = 0;

		/// <summary>
		/// Fifth-slot words: the action run when the sentence fires.
		/// </summary>
		private const int S5_AND              = 0;
		private const int S5_WIN              = 1;
		private const int S5_LOSE             = 2;
		private const int S5_DISPLAYPHRASE    = 3;
		private const int S5_PHRASEON         = 4;
		private const int S5_PHRASEABOVE      = 5;
		private const int S5_GLOBALSCOREON    = 6;
		private const int S5_GLOBALSCOREABOVE = 7;
		private const int S5_LOCALSCOREON     = 8;
		private const int S5_LOCALSCOREABOVE  = 9;
		private const int S5_MOVEUP           = 10;
		private const int S5_MOVEDOWN         = 11;
		private const int S5_MOVELEFT         = 12;
		private const int S5_MOVERIGHT        = 13;
		private const int S5_CAMERAON         = 14;
		private const int S5_KILLOBJECT       = 15;
		private const int S5_REVIVEOBJECT     = 16;
		private const int S5_CHANGEOBJTEX     = 17;
		private const int S5_SHOWOBJECT       = 18;
		private const int S5_HIDEOBJECT       = 19;
		private const int S5_OBJECTSOLID      = 20;
		private const int S5_OBJECTUNSOLID    = 21;
		private const int S5_SPAWNUP          = 22;
		private const int S5_SPAWNDOWN        = 23;
		private const int S5_SPAWNLEFT        = 24;
		private const int S5_SPAWNRIGHT       = 25;
		private const int S5_RESETLOGIC       = 26;
		private const int S5_GLOBALADDSCORE   = 27;
		private const int S5_GLOBALMINUSSCORE = 28;
		private const int S5_GLOBALSETSCORE   = 29;
		private const int S5_LOCALADDSCORE    = 30;
		private const int S5_LOCALMINUSSCORE  = 31;
		private const int S5_LOCALSETSCORE    = 32;
		private const int S5_LOCALADDRAND     = 33;
		private const int S5_LOCALMINUSRAND   = 34;
		private const int S5_LOCALSETRAND     = 35;
		private const int S5_GOTOMAP          = 36;
		private const int S5_GLOBALGOTOMAP    = 37;
		private const int S5_LOCALGOTOMAP     = 38;
		private const int S5_ENDGAME          = 39;
		private const int S5_ALLOWINPUT		  = 40; 
		private const int S5_ENDINPUT		  = 41;
		private const int S5_PLAYSOUND		  = 42;
		private const int S5_PLAYLOOPEDSOUND  = 43;
		private const int S5_STOPSOUND		  = 44;
		private const int S5_STOPALLSOUNDS    = 45;
		private const int S5_RUMBLE			  = 46;

		/// <summary>
		/// Fixed capacity of 10000 object indices; objListAmount is the count in use.
		/// </summary>
		private int[] objList = new int[10000];
		private int objListAmount = 0;

		private int thumbStickCounter = 30;
		private int[] thumbStickSpeedCounter = { 0, 0, 0, 0 };

		private bool helpMenuState = true;
		private int helpMenu = 0;

		private bool imageMenu = false;
		private int imageSelected = 0;

		private bool idSelectorMenu = false;

		private int firstLogicSentence = 0;
		private int sentenceSelected = 0;
		private int sentencePositionSelected = 0;
		private int sentenceIdSelected = 0;

		private int selectedPhrase = 0;
		private bool phraseActive = false;

		private int currentFrame = 0;
		private int frameCount = 0;

		private Matrix SpriteScale;

		private int logicTime = 0;

		/// <summary>
		/// Type tags for sentence parameters, kept separate from the word ids above.
		/// </summary>
		private const int TYPE_OBJECT				= 0;
		private const int TYPE_NONE					= 1;
		private const int TYPE_GLOBALSCORE			= 2;
		private const int TYPE_LOCALSCORE			= 3;
		private const int TYPE_PUSHRELEASE			= 4;
		private const int TYPE_POSVALUE				= 5;
		private const int TYPE_MESSAGE				= 6;
		private const int TYPE_IMAGE				= 7;
		private const int TYPE_MAP					= 8;
		private const int TYPE_SOUND				= 9;

		/// <summary>
		/// Fills fileNameList with bare file names from the storage container. The list and counter
		/// are reset before the device check, so a missing device leaves an empty list with
		/// errorMsg 9.
		/// </summary>
		private void findFiles(StorageDevice device) {
			fileNameCounter = 0;
			fileNameList = new string[100];
			if (device == null || !device.IsConnected) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}
			// The container name must match the one used by the save, load, copy and delete
			// methods, or files would be written to one place and looked for in another.
			StorageContainer container = device.OpenContainer("VC Storage");
			ICollection<string> files = Directory.GetFiles(container.Path);
			foreach (string filePath in files) {
				if (fileNameCounter < 100) {
					// Cuts everything up to and including the last separator. For
					// "dir/sub/VC-TownDemo" the separator sits at index 7, so Remove(0, 8) leaves
					// "VC-TownDemo".
					int lastSeparator = filePath.LastIndexOf(Path.DirectorySeparatorChar);
					fileNameList[fileNameCounter] = filePath.Remove(0, lastSeparator + 1);
				}
				// Counted outside the bound check, so the counter ends as the total file count
				// even when only the first 100 names were stored.
				fileNameCounter++;
			}
			container.Dispose();
			// Scrolls the load list back to its top after each refresh.
			firstFile = 0;
		}

		/// <summary>
		/// resets the world and all the sounds that might be playing
		/// return: void
		/// </summary>
		private void unloadGame() {
			// Sounds are stopped before the world is reset so none keep playing into the next
			// game.
			stopAllSounds();

			allowInput = true;

			// Map 0 is made current before clearing, since map count drops to 1 at the end and
			// only map 0 survives.
			world.setCurrentMap(0);
			//clear the map file

			for (int mp = 0; mp < world.getMapCount(); mp++) {

				//clear tile map
				for (int i = 0; i < DEFAULT_MAP_SIZE; i++) {
					for (int j = 0; j < DEFAULT_MAP_SIZE; j++) {
						world.gMap[mp].gTile[i, j].setTexIdent(0);
						// The cached texture must be refreshed along with the ident, or the old
						// image would still be drawn.
						world.gMap[mp].gTile[i, j].texture = gameTex[world.gMap[mp].gTile[i, j].getTexIdent()];
					}
				}

				//clear object data
				for (int i = 0; i < world.gMap[mp].getObjectCount(); i++) {
					world.gMap[mp].gObject[i].setVisibleState(1);
					world.gMap[mp].gObject[i].setScore(0);
					world.gMap[mp].gObject[i].setLayer(0);
					world.gMap[mp].gObject[i].setLifeState(1);
					world.gMap[mp].gObject[i].setSolidState(1);
					world.gMap[mp].gObject[i].setTexIdent(28);
					for (int j = 0; j < world.gMap[mp].gObject[i].getLogicCount(); j++) {
						for (int k = 0; k < gameLogic.LOGIC_ID_AMOUNT; k++) {
							world.gMap[mp].gObject[i].gLogic[j].setLogicId(k, 0);
						}
						world.gMap[mp].gObject[i].gLogic[j].setExecuted(false);
						world.gMap[mp].gObject[i].gLogic[j].setExecutedTime(0);
					}
					// Setting the count to zero after clearing hides the old sentences from later
					// loops even though their slots are reused.
					world.gMap[mp].gObject[i].setLogicCount(0);
				}

				//clear local logic sentence data
				for (int j = 0; j < world.gMap[mp].getLogicCount(); j++) {
					for (int k = 0; k < gameLogic.LOGIC_ID_AMOUNT; k++) {
						world.gMap[mp].gLogic[j].setLogicId(k, 0);
					}
					world.gMap[mp].gLogic[j].setExecuted(false);
					world.gMap[mp].gLogic[j].setExecutedTime(0);
				}

				// New maps default to 20 by 20 tiles with no objects or logic.
				world.gMap[mp].setTileSizeW(20);
				world.gMap[mp].setTileSizeH(20);
				world.gMap[mp].setObjectCount(0);
				world.gMap[mp].setLogicCount(0);
			}
			//clear phrase table
			for (int i = 0; i < 1024; i++) {
				world.setGamePhrase(i, "");
			}

			//clear global score
			for (int i = 0; i < 50; i++) {
				world.setGlobalScore(i, 0);
			}

			// Done last because every loop above depends on the old map count.
			world.setMapCount(1);

			camera.X = 0;
			camera.Y = 0;
			camera.Z = 0;

			// Centers the pointer in the viewport so it starts in the same place after every
			// reset.
			mousePointer.setPos(graphics.GraphicsDevice.Viewport.Width / 2, graphics.GraphicsDevice.Viewport.Height / 2);
		}

		/// <summary>
		/// function that loads the demo cartridges from content onto the storage device
		/// return: void
		/// </summary>
		/// <param name="device"></param>
		private void DoCopyDemos(StorageDevice device) {
			// Copies each bundled demo from the title's Content/demos folder into the storage
			// container under a new name beginning with "VC-". Overwrite is true, so calling this
			// again replaces earlier copies.
			string source ="", dest="";

			if (device == null || !device.IsConnected) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}
			StorageContainer container = device.OpenContainer("VC Storage");

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/akinotoki.dem");
			dest = Path.Combine(container.Path, "VC-AkiNoToki");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/rpgdemo.dem");
			dest = Path.Combine(container.Path, "VC-RpgDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/town.dem");
			dest = Path.Combine(container.Path, "VC-TownDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/hud.dem");
			dest = Path.Combine(container.Path, "VC-HudDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/cutscene.dem");
			dest = Path.Combine(container.Path, "VC-CutsceneDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/platformdemo.dem");
			dest = Path.Combine(container.Path, "VC-PlatformDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/complexplatformer.dem");
			dest = Path.Combine(container.Path, "VC-ScrollerDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/shooter.dem");
			dest = Path.Combine(container.Path, "VC-ShooterDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/menudemo.dem");
			dest = Path.Combine(container.Path, "VC-MenuDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/crate.dem");
			dest = Path.Combine(container.Path, "VC-CrateDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/paddles.dem");
			dest = Path.Combine(container.Path, "VC-PaddlesDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/breakfree.dem");
			dest = Path.Combine(container.Path, "VC-BreakDemo");
			File.Copy(source, dest, true);

			source = Path.Combine(StorageContainer.TitleLocation, "Content/demos/textscroll.dem");
			dest = Path.Combine(container.Path, "VC-TextDemo");
			File.Copy(source, dest, true);


			container.Dispose();
		}

		/// <summary>
		/// Writes the map, local and global logic sentence data to the storage device.
		/// return: void
		/// </summary>
		/// <param name="device"></param>
		private void DoSaveGame(StorageDevice device) {
			// Saving is blocked in trial mode with errorMsg 6 before the device is even checked.
			if (Guide.IsTrialMode) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 6;
				return;
			}

			if (device == null || !device.IsConnected) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}

			// A blank name, null, or the literal text "null" is replaced with "default", so the
			// file still gets a usable name and the save goes on.
			if (world.getGameName() == "" || world.getGameName() == null || world.getGameName() == "null") {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 1;
				world.setGameName("default");
			}

			StorageContainer container = device.OpenContainer("VC Storage");
			// The game name is the file name, so saving under an existing name overwrites it
			// through FileMode.Create.
			string filePath = Path.Combine(container.Path, world.getGameName());
			FileStream file = File.Open(filePath, FileMode.Create);
			StreamWriter fileStream = new StreamWriter(file);

			// File layout: name, map count, then per map width, height, object count, tiles,
			// objects and local logic, then 1024 phrases, one value per line. DoLoadGame reads
			// back in exactly this order.
			fileStream.WriteLine(world.getGameName());

			fileStream.WriteLine(world.getMapCount());

			for (int i = 0; i < world.getMapCount(); i++) {
				//write map data to file
				fileStream.WriteLine(world.gMap[i].getTileSizeW());
				fileStream.WriteLine(world.gMap[i].getTileSizeH());
				fileStream.WriteLine(world.gMap[i].getObjectCount());

				// Tiles go out column by column, outer loop over width. A 20 by 20 map writes 400
				// tile lines.
				for (int m = 0; m < world.gMap[i].getTileSizeW(); m++) {
					for (int n = 0; n < world.gMap[i].getTileSizeH(); n++) {
						fileStream.WriteLine(world.gMap[i].gTile[m, n].getTexIdent());
					}
				}

				// Each object writes ten lines, X position through visible state, then
				// LOGIC_ID_AMOUNT ids for each of its sentences. Size is cast to int because the
				// loader parses integers.
				for (int m = 0; m < world.gMap[i].getObjectCount(); m++) {
					fileStream.WriteLine(world.gMap[i].gObject[m].getPosX());
					fileStream.WriteLine(world.gMap[i].gObject[m].getPosY());
					fileStream.WriteLine((int)world.gMap[i].gObject[m].getSize().X);
					fileStream.WriteLine((int)world.gMap[i].gObject[m].getSize().Y);
					fileStream.WriteLine(world.gMap[i].gObject[m].getTexIdent());
					fileStream.WriteLine(world.gMap[i].gObject[m].getLayer());
					fileStream.WriteLine(world.gMap[i].gObject[m].getLogicCount());
					fileStream.WriteLine(world.gMap[i].gObject[m].getSolidState());
					fileStream.WriteLine(world.gMap[i].gObject[m].getLifeState());
					fileStream.WriteLine(world.gMap[i].gObject[m].getVisibleState());

					for (int n = 0; n < world.gMap[i].gObject[m].getLogicCount(); n++) {
						for (int q = 0; q < gameLogic.LOGIC_ID_AMOUNT; q++) {
							fileStream.WriteLine(world.gMap[i].gObject[m].gLogic[n].getLogicId(q));
						}
					}
				}

				// The local logic count comes after all objects so the loader knows how many
				// sentence blocks follow.
				fileStream.WriteLine(world.gMap[i].getLogicCount());

				for (int m = 0; m < world.gMap[i].getLogicCount(); m++) {
					for (int n = 0; n < gameLogic.LOGIC_ID_AMOUNT; n++) {
						fileStream.WriteLine(world.gMap[i].gLogic[m].getLogicId(n));
					}
				}
			}
			for (int i = 0; i < 1024; i++) {
				fileStream.WriteLine(world.getGamePhrase(i));
			}
			// The writer is closed before the stream so buffered lines are flushed into the file.
			fileStream.Close();
			file.Close();

			container.Dispose();

			// Message 5 reports success and replaces any message set earlier during this save.
			errorMsg = 5;
			errorTimer = DEFAULT_ERROR_TIMER;

			playSound(1, false);
		}

		/// <summary>
		/// loads a map, local and global logic sentences from selected file in the save path
		/// return: void
		/// </summary>
		/// <param name="game"></param>
		/// <param name="device"></param>
		private void DoLoadGame(string game, StorageDevice device) {
			// The world is reset before the name and device checks, so an empty name or missing
			// device still leaves an empty world.
			unloadGame();
			if (game == null || game == "null" || game == "") {
				return;
			}
			if (device == null || !device.IsConnected) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}

			StorageContainer container = device.OpenContainer("VC Storage");

			string filePath = Path.Combine(container.Path, game);
			// The container is disposed on this early return too, so it is never left open.
			if (!File.Exists(filePath)) {
				//handle file not found
				container.Dispose();
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}
			FileStream file = File.Open(filePath, FileMode.Open);
			StreamReader fileStream = new StreamReader(file);

			// Reads in the same order DoSaveGame writes. Any change to one format must be made in
			// both methods.
			world.setGameName(fileStream.ReadLine());
			world.setMapCount(Convert.ToInt32(fileStream.ReadLine()));

			for (int i = 0; i < world.getMapCount(); i++) {
				world.gMap[i].setTileSizeW(Convert.ToInt32(fileStream.ReadLine()));
				world.gMap[i].setTileSizeH(Convert.ToInt32(fileStream.ReadLine()));
				world.gMap[i].setObjectCount(Convert.ToInt32(fileStream.ReadLine()));

				// Only the map's stored width and height are read; the rest of the grid keeps the
				// zero idents unloadGame set.
				for (int j = 0; j < world.gMap[i].getTileSizeW(); j++) {
					for (int k = 0; k < world.gMap[i].getTileSizeH(); k++) {
						world.gMap[i].gTile[j, k].setTexIdent(Convert.ToInt32(fileStream.ReadLine()));
						// Reading an ident also caches its texture, so the drawing code can use
						// the tile's texture directly.
						world.gMap[i].gTile[j, k].texture = gameTex[world.gMap[i].gTile[j, k].getTexIdent()];
					}
				}

				for (int j = 0; j < world.gMap[i].getObjectCount(); j++) {
					// C# evaluates arguments left to right, so the first ReadLine fills X and the
					// second fills Y, matching the write order. setSize works the same way.
					world.gMap[i].gObject[j].setPos(Convert.ToInt32(fileStream.ReadLine()), Convert.ToInt32(fileStream.ReadLine()));
					world.gMap[i].gObject[j].setSize(Convert.ToInt32(fileStream.ReadLine()), Convert.ToInt32(fileStream.ReadLine()));
					world.gMap[i].gObject[j].setTexIdent(Convert.ToInt32(fileStream.ReadLine()));
					// The object's texture is looked up right after its ident is read, before the
					// remaining fields.
					world.gMap[i].gObject[j].objTex = gameTex[world.gMap[i].gObject[j].getTexIdent()];
					world.gMap[i].gObject[j].setLayer(Convert.ToInt32(fileStream.ReadLine()));
					// The logic count must be set before the sentence loop below, which uses it as
					// its bound.
					world.gMap[i].gObject[j].setLogicCount(Convert.ToInt32(fileStream.ReadLine()));
					world.gMap[i].gObject[j].setSolidState(Convert.ToInt32(fileStream.ReadLine()));
					world.gMap[i].gObject[j].setLifeState(Convert.ToInt32(fileStream.ReadLine()));
					world.gMap[i].gObject[j].setVisibleState(Convert.ToInt32(fileStream.ReadLine()));

					for (int k = 0; k < world.gMap[i].gObject[j].getLogicCount(); k++) {
						for (int o = 0; o < gameLogic.LOGIC_ID_AMOUNT; o++) {
							world.gMap[i].gObject[j].gLogic[k].setLogicId(o, Convert.ToInt32(fileStream.ReadLine()));
						}
					}
				}

				// The local logic count is read after all object records, matching its place in
				// the file.
				world.gMap[i].setLogicCount(Convert.ToInt32(fileStream.ReadLine()));

				for (int j = 0; j < world.gMap[i].getLogicCount(); j++) {
					for (int k = 0; k < gameLogic.LOGIC_ID_AMOUNT; k++) {
						world.gMap[i].gLogic[j].setLogicId(k, Convert.ToInt32(fileStream.ReadLine()));
					}
				}
			}
			// Always reads 1024 phrase lines, the fixed number DoSaveGame writes.
			for (int i = 0; i < 1024; i++) {
				world.setGamePhrase(i, fileStream.ReadLine());
			}

			file.Close();
			container.Dispose();
		}

		/// <summary>
		/// deletes the selected map file if it exists on the storage device
		/// return: void
		/// </summary>
		/// <param name="name"></param>
		/// <param name="device"></param>
		private void DoDeleteGame(string name, StorageDevice device) {
			// An empty or null name returns at once, before the device is checked, so no error
			// message is shown.
			if (name == "" || name == null) {
				return;
			}
			if (device == null || !device.IsConnected) {
				errorTimer = DEFAULT_ERROR_TIMER;
				errorMsg = 9;
				return;
			}
			StorageContainer container = device.OpenContainer("VC Storage");

			string filePath = Path.Combine(container.Path, name);
			// Deleting a name that is not present does nothing and raises no error.
			if (File.Exists(filePath)) {
				File.Delete(filePath);
			}
			container.Dispose();
		}

		/// <summary>
		/// Draws one sprite at world position (x, y) with size w by h, shifted by the camera so the
		/// world scrolls. A null texture falls back to gameTex[0] with ident 0.
		/// </summary>
		private void renderGameSprite(int x, int y, int w, int h, Texture2D tex, int texId) {
			if (tex == null) {
				tex = gameTex[0];
				texId = 0;
			}
			Rectangle spriteSrc = new Rectangle();
			Rectangle spriteDst = new Rectangle();
			int animFrame = 0;

			// Only the ids handled below draw anything when isAnimated is true; any other animated
			// id returns without drawing.
			if (isAnimated(texId)) {
				//normal animated textures
				if (texId >= 41 && texId <= 44) {
					spriteSrc.X = 60 * currentFrame;
					spriteSrc.Y = 0;
					spriteSrc.Width = 60;
					spriteSrc.Height = 121;

					spriteDst.X = x - (int)camera.X;
					spriteDst.Y = y - (int)camera.Y;
					spriteDst.Width = w;
					spriteDst.Height = h;
					spriteBatch.Draw(tex, spriteDst, spriteSrc, Color.White);
					return;
				}
				//special animated textures
				if (texId == 60) {
					if (currentFrame < 2) {
						animFrame = 0;
					}
					else if (currentFrame < 4) {
						animFrame = 1;
					}
					else if (currentFrame < 6) {
						animFrame = 2;
					}
					else {
						animFrame = 3;
					}
					spriteSrc.X = 200 * animFrame;
					spriteSrc.Y = 0;
					spriteSrc.Width = 200;
					spriteSrc.Height = 177;

					spriteDst.X = x - (int)camera.X;
					spriteDst.Y = y - (int)camera.Y;
					spriteDst.Width = w;
					spriteDst.Height = h;
					spriteBatch.Draw(tex, spriteDst, spriteSrc, Color.White);
					return;
				}
			}
			else {
				//all other textures
				spriteDst.X = x - (int)camera.X;
				spriteDst.Y = y - (int)camera.Y;
				spriteDst.Width = w;
				spriteDst.Height = h;

				spriteBatch.Draw(tex, spriteDst, Color.White);
			}
		}
	}
}
