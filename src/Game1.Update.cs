/*
 * Runs the per-frame update: it raises storage and controller errors, sets rich presence from the
 * game state, calls handleVideo, then polls gamepads one to four and turns their input into menu,
 * editor, test and play actions. Storage and keyboard work is split over frames. A button starts a
 * Guide dialog and sets a request flag or result handle, and a later pass finishes it once the
 * result is complete and the guide is closed. The buttonPressed latch for each controller and the
 * shared logicCompleted flag limit each press to one action and keep later controllers from acting
 * in the same frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Xbox_360_Test_One
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called by the XNA game loop once per frame. Many branches below end with return, which
        /// leaves the method for the rest of the frame without reaching base.Update at the end. A
        /// continue only moves on to the next controller index, so the remaining pads can still be
        /// read in the same frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // The controller branch that is matched for this pass sets this before any of that
            // pad's input is read, so all later GetState, SetVibration and keyboard calls in the
            // pass address the pad being handled.
            PlayerIndex playerIndex = PlayerIndex.One;
            // Shared by the whole controller loop. Many handlers set it once they act, and the
            // next pass of the loop then breaks, so no further controller is handled in this
            // frame.
            bool logicCompleted = false;

            // Adds the millisecond component (0 to 999) of the frame's elapsed TimeSpan to the
            // running logic time.
            logicTime += gameTime.ElapsedGameTime.Milliseconds;

            #region Update Errors

            // On every menu other than the title menu, a missing or disconnected storage device
            // sets error 9 and resets its timer again on each frame, so the message stays up until
            // a device is connected.
            if (menuUI.getCurMenu() != 0)
            {
                if (gameDevice == null || !gameDevice.IsConnected)
                {
                    errorMsg = 9;
                    errorTimer = DEFAULT_ERROR_TIMER;
                }
            }

            #endregion

            #region Update Rich Presence

            // Every signed-in gamer gets the same presence mode, picked from the current game
            // state, with numeric values cast straight to GamerPresenceMode. A state that matches
            // none of the five branches leaves each gamer's presence as it was on the previous
            // frame.
            foreach (SignedInGamer gamer in Gamer.SignedInGamers)
            {
                if (gameState == STATE_MENU)
                    gamer.Presence.PresenceMode = (GamerPresenceMode)46;
                else if (gameState == STATE_PLAY)
                    gamer.Presence.PresenceMode = (GamerPresenceMode)1;
                else if (gameState == STATE_EDIT)
                    gamer.Presence.PresenceMode = (GamerPresenceMode)53;
                else if (gameState == STATE_TEST)
                    gamer.Presence.PresenceMode = (GamerPresenceMode)16;
                else if (gameState == STATE_SPLASH)
                    gamer.Presence.PresenceMode = (GamerPresenceMode)47;
            }

            #endregion

            // Called each frame before any controller is read. A fullVideo change made by a button
            // later in this frame is therefore seen by handleVideo only on the next frame.
            handleVideo();

            #region Game/Events Updater

            // The index i also selects this controller's slots in buttonPressed and
            // thumbStickSpeedCounter. It is stored in activeController when Start opens the
            // storage selector, and from then on it decides which pad may drive the non-title
            // menus.
            for (int i = 0; i < 4; ++i) // 4 Controllers
            {

                #region Locked Controller

                // Once an earlier controller has acted this frame, the rest are skipped. With two
                // pads pressing at the same time, only the lower-indexed one acts.
                if (logicCompleted)
                    break;

                GamePadState padState;
                GamePadCapabilities gpCap;

                // Each of the four branches repeats one pattern for its PlayerIndex. A connected
                // pad that is not a guitar is accepted, but outside the title menu only if it is
                // the active controller. Any other pad is skipped, and a guitar also raises error
                // 35.
                if (i == INDEX_CONTROLLER_1)
                {
                    padState = GamePad.GetState(PlayerIndex.One);
                    if (padState.IsConnected
                        && GamePad.GetCapabilities(PlayerIndex.One).GamePadType != GamePadType.Guitar
                        && GamePad.GetCapabilities(PlayerIndex.One).GamePadType != GamePadType.AlternateGuitar)
                    {
                        // The title menu (menu 0) accepts any connected pad. Every other menu
                        // takes input only from the controller that pressed Start on the title
                        // menu.
                        if (menuUI.getCurMenu() != 0 && activeController != INDEX_CONTROLLER_1)
                            continue;

                        playerIndex = PlayerIndex.One;
                    }
                    else
                    {
                        // Also reached for a disconnected pad. Such a pad raises the error only if
                        // its reported type is a guitar; otherwise it is skipped with no message.
                        gpCap = GamePad.GetCapabilities(PlayerIndex.One);
                        if (gpCap.GamePadType == GamePadType.Guitar || GamePad.GetCapabilities(PlayerIndex.One).GamePadType == GamePadType.AlternateGuitar)
                        {
                            // This path runs on every frame, so a connected guitar keeps
                            // refreshing error 35 and its timer for as long as it stays plugged
                            // in.
                            errorMsg = 35;
                            errorTimer = DEFAULT_ERROR_TIMER;
                        }
                        continue;
                    }
                }
                else if (i == INDEX_CONTROLLER_2)
                {
                    // Mirrors the controller-one branch. Any change to the acceptance rules has to
                    // be made in all four branches to keep the pads consistent.
                    padState = GamePad.GetState(PlayerIndex.Two);
                    if (padState.IsConnected
                        && GamePad.GetCapabilities(PlayerIndex.Two).GamePadType != GamePadType.Guitar
                        && GamePad.GetCapabilities(PlayerIndex.Two).GamePadType != GamePadType.AlternateGuitar)
                    {
                        if (menuUI.getCurMenu() != 0 && INDEX_CONTROLLER_2 != activeController)
                            continue;

                        playerIndex = PlayerIndex.Two;
                    }
                    else
                    {
                        gpCap = GamePad.GetCapabilities(PlayerIndex.Two);
                        if (gpCap.GamePadType == GamePadType.Guitar || GamePad.GetCapabilities(PlayerIndex.Two).GamePadType == GamePadType.AlternateGuitar)
                        {
                            errorMsg = 35;
                            errorTimer = DEFAULT_ERROR_TIMER;
                        }
                        continue;
                    }
                }
                else if (i == INDEX_CONTROLLER_3)
                {
                    padState = GamePad.GetState(PlayerIndex.Three);
                    if (padState.IsConnected
                        && GamePad.GetCapabilities(PlayerIndex.Three).GamePadType != GamePadType.Guitar
                        && GamePad.GetCapabilities(PlayerIndex.Three).GamePadType != GamePadType.AlternateGuitar)
                    {
                        if (menuUI.getCurMenu() != 0 && INDEX_CONTROLLER_3 != activeController)
                            continue;

                        playerIndex = PlayerIndex.Three;
                    }
                    else
                    {
                        gpCap = GamePad.GetCapabilities(PlayerIndex.Three);
                        if (gpCap.GamePadType == GamePadType.Guitar || GamePad.GetCapabilities(PlayerIndex.Three).GamePadType == GamePadType.AlternateGuitar)
                        {
                            errorMsg = 35;
                            errorTimer = DEFAULT_ERROR_TIMER;
                        }
                        continue;
                    }
                }
                else if (i == INDEX_CONTROLLER_4)
                {
                    padState = GamePad.GetState(PlayerIndex.Four);
                    if (padState.IsConnected
                        && GamePad.GetCapabilities(PlayerIndex.Four).GamePadType != GamePadType.Guitar
                        && GamePad.GetCapabilities(PlayerIndex.Four).GamePadType != GamePadType.AlternateGuitar)
                    {
                        if (menuUI.getCurMenu() != 0 && INDEX_CONTROLLER_4 != activeController)
                            continue;

                        playerIndex = PlayerIndex.Four;
                    }
                    else
                    {
                        gpCap = GamePad.GetCapabilities(PlayerIndex.Four);
                        if (gpCap.GamePadType == GamePadType.Guitar || GamePad.GetCapabilities(PlayerIndex.Four).GamePadType == GamePadType.AlternateGuitar)
                        {
                            errorMsg = 35;
                            errorTimer = DEFAULT_ERROR_TIMER;
                        }
                        continue;
                    }
                }

                #endregion

                #region Menu State Input

                // On the title menu, while the storage step is still pending, Back quits the game.
                // The return skips the rest of the frame, including base.Update.
                if (gameState == STATE_MENU && menuUI.getCurMenu() == 0 && memorySelector)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.Back == ButtonState.Pressed)
                    {
                        Exit();
                        helpMenuState = false;
                        return;
                    }
                }
                // While storage has not been chosen, Start opens the device selector, records the
                // pressing pad as the active controller and moves to the finder stage. The Setup
                // Storage block completes that stage once the selector closes.
                if (memorySelector)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.Start == ButtonState.Pressed && !Guide.IsVisible)
                    {
                        // The returned IAsyncResult is the single handle shared by every storage
                        // step below. Each of them tests result.IsCompleted before acting, so it
                        // must be set before any of them runs.
                        result = Guide.BeginShowStorageDeviceSelector(null, null);
                        memorySelector = false;
                        fileFinder = true;
                        logicCompleted = true;
                        activeController = i;
                        // logicCompleted is already set, so the next loop pass breaks and no other
                        // controller is read this frame.
                        continue;
                    }
                }

                #endregion

                #region Keyboard Input

                // when the guide is closed the typed text is read from keyboardResult
                if (keyboardResult != null)
                    if (keyboardResult.IsCompleted)
                    {
                        // The keyboard is finished here only after the guide reports completion. A
                        // null result is treated as empty text, which the menu branch ignores and
                        // the editor branch stores as an empty phrase.
                        keyboardInput = Guide.EndShowKeyboardInput(keyboardResult);
                        if (keyboardInput == null)
                            keyboardInput = "";

                        // What the text is used for depends on the state when the keyboard closes:
                        // a new game name on the menu, or a phrase in the editor. In any other
                        // state the text is dropped, but the handle is still cleared below.
                        switch (gameState)
                        {
                            case STATE_MENU:

                                #region MENU UPDATE BLOCK

                                // Empty text, which includes a cancelled keyboard, creates no
                                // game.
                                if (keyboardInput != "")
                                {
                                    // Names longer than 15 characters are shortened to 15 before
                                    // validation and the duplicate check.
                                    if (keyboardInput.Length > 15)
                                        keyboardInput = keyboardInput.Remove(15, keyboardInput.Length - 15);

                                    // A single forbidden character rejects the whole name with
                                    // error 25. keyboardResult is cleared here because the return
                                    // below skips the clearing at the end of this block, and the
                                    // finished handle would otherwise be read again next frame.
                                    for (int j = 0; j < keyboardInput.Length; j++)
                                    {
                                        if (checkForForbiddenChar(keyboardInput[j]))
                                        {
                                            errorMsg = 25;
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            keyboardInput = "";
                                            keyboardResult = null;
                                            return;
                                        }
                                    }

                                    // Compares the name with the first fileNameCounter entries
                                    // that findFiles collected from the device.
                                    for (int j = 0; j < fileNameCounter; j++)
                                        if (keyboardInput == fileNameList[j])
                                        {
                                            errorMsg = 30;
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            break;
                                        }
                                    createGame(keyboardInput);
                                }

                                #endregion

                                break;

                            case STATE_EDIT:

                                // Phrase text is limited to 50 characters. It is stored against
                                // the id held in the selected sentence slot, for a map or an
                                // object depending on the editor mode.
                                if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                {
                                    // Remove(50, Length - 50) keeps the first 50 characters. For
                                    // example, a 72-character entry loses its last 22.
                                    if (keyboardInput.Length > 50)
                                        keyboardInput = keyboardInput.Remove(50, keyboardInput.Length - 50);

                                    // The phrase id is the logic id stored in slot
                                    // sentenceIdSelected of the selected map sentence. The phrase
                                    // editor opens the keyboard only when the slot before it holds
                                    // a TYPE_MESSAGE keyword, so this id indexes a phrase.
                                    world.setGamePhrase(world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected), keyboardInput);
                                }
                                else if (editor.getEditorMode() == EDITOR_LOCALLOGIC)
                                {
                                    if (keyboardInput.Length > 50)
                                        keyboardInput = keyboardInput.Remove(50, keyboardInput.Length - 50);

                                    // Same as the map case, but the sentence is read from the
                                    // current object's logic list.
                                    world.setGamePhrase(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected), keyboardInput);
                                }
                                break;

                            default:

                                break;
                        }
                        // Clearing the handle consumes the finished keyboard result, so the same
                        // text is not applied again on the next frame.
                        keyboardResult = null;
                    }

                #endregion

                #region Setup Storage Input

                // Runs after Start opened the selector: memorySelector is false, fileFinder is
                // true, the async result has completed and the guide has closed.
                if (!memorySelector && !Guide.IsVisible)
                    if (result.IsCompleted)
                        if (fileFinder && !Guide.IsVisible)
                        {
                            gameDevice = Guide.EndShowStorageDeviceSelector(result);

                            // Cancelling the selector gives a null device. memorySelector is set
                            // again so the player must press Start to reopen the selector on a
                            // later frame.
                            if (gameDevice == null)
                            {
                                memorySelector = true;
                                continue;
                            }

                            // Cleared before the file work, so a failure below does not run this
                            // block again on the next frame.
                            fileFinder = false;

                            // Any exception while copying the demo files or listing saves is
                            // handled as a removed memory card. The menu still moves on to the
                            // file menu afterwards.
                            try
                            {
                                DoCopyDemos(gameDevice);
                                findFiles(gameDevice);
                            }
                            catch
                            {
                                memoryCardPulled();
                            }

                            // Leaves the title menu once a device is chosen. From here the
                            // controller branches accept input only from activeController.
                            menuUI.setCurMenu(1);

                        }

                #endregion

                #region Guide-Dependent Storage Input
                // The storage guide does not appear in the XNA Framework emulator

                // ==========
                // Save game
                // ==========

                if (GameSaveRequested && result.IsCompleted)
                {
                    // Save waits until the guide has closed: while the guide is visible the
                    // request stays, and the save runs on a later frame.
                    if (!Guide.IsVisible)
                    {
                        // When no connected device is held, the device is taken from the selector
                        // that the Save button started. Otherwise the existing device is kept, and
                        // result serves only as a completion check.
                        if (gameDevice == null || !gameDevice.IsConnected)
                            gameDevice = Guide.EndShowStorageDeviceSelector(result);

                        if (gameDevice != null && gameDevice.IsConnected)
                        {
                            // Saves, then lists the device again so the file menu shows the new
                            // save. Any exception is treated as a pulled card.
                            try
                            {
                                DoSaveGame(gameDevice);
                                findFiles(gameDevice);
                            }
                            catch
                            {
                                memoryCardPulled();
                            }
                        }
                        // The request is cleared whether or not a device was found, so a save that
                        // fails is not retried on later frames.
                        GameSaveRequested = false;
                    }
                }


                // ===========
                // Delete game
                // ===========

                if (GameDeleteRequested && result.IsCompleted && !Guide.IsVisible)
                {
                    // The selected slot must hold a real name. A null, an empty string or the
                    // literal text "null" cancels the request with error 0.
                    if (fileNameList[selectedFile] == null || fileNameList[selectedFile] == "null" || fileNameList[selectedFile] == "")
                    {
                        GameDeleteRequested = false;
                        errorTimer = DEFAULT_ERROR_TIMER;
                        errorMsg = 0;
                        // continue skips the rest of this controller's handling, including the
                        // load checks below, until the next controller pass.
                        continue;
                    }

                    if (gameDevice == null || !gameDevice.IsConnected)
                        gameDevice = Guide.EndShowStorageDeviceSelector(result);

                    if (gameDevice != null && gameDevice.IsConnected)
                    {
                        try
                        {
                            // Deletes the selected save and lists the files again so the menu
                            // drops the entry.
                            DoDeleteGame(fileNameList[selectedFile], gameDevice);
                            findFiles(gameDevice);
                            // Zeroes the error timer that the delete request started together with
                            // error 14.
                            errorTimer = 0;
                        }
                        catch
                        {
                            memoryCardPulled();
                        }
                    }
                    GameDeleteRequested = false;
                }

                // ==============
                // Load game play
                // ==============

                if (GameLoadPlayRequested && result.IsCompleted && !Guide.IsVisible)
                {
                    // Uses the same slot check as delete; an empty or "null" slot cancels the play
                    // load.
                    if (fileNameList[selectedFile] == null || fileNameList[selectedFile] == "null" || fileNameList[selectedFile] == "")
                    {
                        GameLoadPlayRequested = false;
                        errorTimer = DEFAULT_ERROR_TIMER;
                        errorMsg = 0;
                        continue;
                    }

                    if (gameDevice == null || !gameDevice.IsConnected)
                        gameDevice = Guide.EndShowStorageDeviceSelector(result);

                    if (gameDevice != null && gameDevice.IsConnected)
                    {
                        try
                        {
                            // The state switches to play only after DoLoadGame returns. If it
                            // throws, the state is left as it was and memoryCardPulled handles the
                            // failure.
                            DoLoadGame(fileNameList[selectedFile], gameDevice);
                            gameState = STATE_PLAY;
                            errorTimer = 0;
                        }
                        catch
                        {
                            memoryCardPulled();
                        }
                    }
                    GameLoadPlayRequested = false;
                }

                // ==============
                // Load game edit
                // ==============

                if (GameLoadEditRequested && result.IsCompleted && !Guide.IsVisible)
                {
                    // Uses the same slot check as delete and play load, for the load that opens
                    // the editor.
                    if (fileNameList[selectedFile] == null || fileNameList[selectedFile] == "null" || fileNameList[selectedFile] == "")
                    {
                        GameLoadEditRequested = false;
                        errorTimer = DEFAULT_ERROR_TIMER;
                        errorMsg = 0;
                        continue;
                    }

                    if (gameDevice == null || !gameDevice.IsConnected)
                        gameDevice = Guide.EndShowStorageDeviceSelector(result);

                    if (gameDevice != null && gameDevice.IsConnected)
                    {
                        try
                        {
                            // As with the play load, the state switches to the editor only if
                            // loading succeeds.
                            DoLoadGame(fileNameList[selectedFile], gameDevice);
                            gameState = STATE_EDIT;
                            errorTimer = 0;
                        }
                        catch
                        {
                            memoryCardPulled();
                        }
                    }
                    GameLoadEditRequested = false;

                }
                #endregion

                #region Update Logic/Input/Etc...


                #region Rumble

                // rumbleTimer is a single frame count shared by all controllers. It is lowered
                // once for each controller handled, so with two pads handled in a frame it drops
                // by two. Only handled pads get their vibration set or cleared.
                if (rumbleTimer > 0)
                {
                    GamePad.SetVibration(playerIndex, 1.0f, 1.0f);
                    rumbleTimer--;
                }
                else
                {
                    GamePad.SetVibration(playerIndex, 0.0f, 0.0f);
                }
                #endregion Rumble

                // Animation
                updateAnimation();

                #region Exit Test Mode

                // Test mode ends only while A, X, LB and RB are all held together. Each check
                // takes a fresh pad snapshot.
                if (gameState == STATE_TEST)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.A == ButtonState.Pressed)
                    {
                        padState = GamePad.GetState(playerIndex);
                        if (padState.Buttons.X == ButtonState.Pressed)
                        {
                            padState = GamePad.GetState(playerIndex);
                            if (padState.Buttons.LeftShoulder == ButtonState.Pressed)
                            {
                                padState = GamePad.GetState(playerIndex);
                                if (padState.Buttons.RightShoulder == ButtonState.Pressed)
                                    endTestEditor();
                            }
                        }
                    }
                }
                #endregion

                #region Restrict Camera

                // Clamps the editor camera. X stays between -700 and (map width in tiles - 5) *
                // TILE_SIZE, and Y between -280 and (map height - 2) * TILE_SIZE. For example, a
                // 20-tile-wide map with a TILE_SIZE of 64 caps X at 960.
                if (gameState == STATE_EDIT)
                {
                    if (camera.X >= (world.gMap[world.getCurrentMap()].getTileSizeW() - 5) * TILE_SIZE)
                        camera.X = (world.gMap[world.getCurrentMap()].getTileSizeW() - 5) * TILE_SIZE;
                    else if (camera.X <= -700.0f)
                        camera.X = -700.0f;

                    if (camera.Y >= (world.gMap[world.getCurrentMap()].getTileSizeH() - 2) * TILE_SIZE)
                        camera.Y = (world.gMap[world.getCurrentMap()].getTileSizeH() - 2) * TILE_SIZE;
                    else if (camera.Y <= -280.0f)
                        camera.Y = -280.0f;
                }
                #endregion

                #region Check Thumbstick Error

                bool thumbStickError = false;
                padState = GamePad.GetState(playerIndex);
                if (padState.ThumbSticks.Left.X == 0.0f)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.ThumbSticks.Left.Y == 0.0f)
                    {
                        padState = GamePad.GetState(playerIndex);
                        if (padState.ThumbSticks.Left.Y != 0.0f)
                            thumbStickError = true;
                    }
                }

                // When the flag is set, only the previous-pointer fields are refreshed. Hover
                // detection, the ID selector and pointer movement are all skipped for this pass.
                if (thumbStickError)
                {
                    Vector2 pointerPos = mousePointer.getPos();
                    pMouseX = (int)pointerPos.X;
                    pMouseY = (int)pointerPos.Y;
                }
                else
                {
                    // Reset on each pass before hit-testing, with -1 meaning nothing is hovered.
                    // Later matches overwrite earlier ones, so the last hit in scan order decides
                    // the value.
                    buttonHovered = -1;

                    // The current menu has 30 button slots. A hit on a textured button marks that
                    // slot. A hit on a textureless one marks the slot before it unless its code is
                    // 98 or 99, so a blank label in slot 5 highlights slot 4.
                    if (gameState == STATE_MENU)
                    {
                        for (int j = 0; j < 30; j++)
                        {
                            Vector2 mousePointerPos = mousePointer.getPos();
                            Rectangle mouseBase;
                            mouseBase.X = (int)mousePointerPos.X;
                            mouseBase.Y = (int)mousePointerPos.Y;
                            mouseBase.Width = 1;
                            mouseBase.Height = 1;
                            Rectangle tempTest;
                            tempTest = new Rectangle(menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getPosX(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getPosY(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getSizeX(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getSizeY());
                            if (mouseBase.Intersects(tempTest))
                            {
                                if (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].buttonTex != noneTex)
                                    buttonHovered = j;
                                else if (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc1() != 99 && menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc1() != 98)
                                    buttonHovered = j - 1;
                            }
                        }
                    }
                    else if (gameState == STATE_EDIT)
                    {
                        // The editor uses separate value ranges in buttonHovered. Toolkit button j
                        // maps to j + 30, general menu button j to j, image button j to j + 100,
                        // and logic editor buttons 1 to 4 to their own index.
                        for (int j = 0; j < 30; j++)
                        {
                            Vector2 mousePointerPos = mousePointer.getPos();
                            Rectangle mouseBase;
                            mouseBase.X = (int)mousePointerPos.X;
                            mouseBase.Y = (int)mousePointerPos.Y;
                            mouseBase.Width = 1;
                            mouseBase.Height = 1;

                            #region Editor Mouse Hover

                            // Only toolkit buttons whose third code equals the current editor mode
                            // take part, so each mode exposes its own set.
                            if (editorButtons[j].getFunc3() == editor.getEditorMode())
                            {
                                Rectangle editorBase;
                                editorBase = new Rectangle(editorButtons[j].getPosX(), editorButtons[j].getPosY(), editorButtons[j].getSizeX(), editorButtons[j].getSizeY());
                                if (mouseBase.Intersects(editorBase))
                                {
                                    // A textured button other than noneTex or opaqueBlur
                                    // highlights itself. Otherwise the previous slot is
                                    // highlighted, offset by 30; for example, a blank in slot 8
                                    // gives 37.
                                    if (editorButtons[j].buttonTex != noneTex && editorButtons[j].buttonTex != opaqueBlur)
                                        buttonHovered = j + 30;
                                    else if (editorButtons[j].getFunc1() != 99 && editorButtons[j].getFunc1() != 98)
                                        buttonHovered = j - 1 + 30;
                                }
                            }

                            #endregion

                            #region General Mouse Hover

                            Rectangle menuBase;
                            menuBase = new Rectangle(menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getPosX(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getPosY(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getSizeX(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getSizeY());
                            if (mouseBase.Intersects(menuBase))
                            {
                                if ((menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].buttonTex != noneTex && editorButtons[j].buttonTex != opaqueBlur))
                                    buttonHovered = j;
                                else if (menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getFunc1() != 99 && menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getFunc1() != 98)
                                    buttonHovered = j - 1;
                            }

                            #endregion

                            #region Image Mouse Hover

                            if (imageMenu)
                            {

                                // Image hover works only with the image menu open in tile or
                                // object mode. Slots 0 to 23 except 21 map to 100 to 123, and
                                // other slots are not highlighted.
                                if (editor.getEditorMode() == EDITOR_TILE || editor.getEditorMode() == EDITOR_OBJECT)
                                {
                                    Rectangle imageBase;
                                    imageBase = new Rectangle(imageButtons[j].getPosX(), imageButtons[j].getPosY(), imageButtons[j].getSizeX(), imageButtons[j].getSizeY());
                                    if (mouseBase.Intersects(imageBase))
                                    {
                                        if (j < 24 && j != 21)
                                            buttonHovered = j + 100;
                                    }
                                }
                            }
                            #endregion
                        }

                        // Scans logic editor buttons from 4 down to 1; slot 0 is not tested.
                        // Because j falls, the lowest index that is hit is the value kept.
                        if (editor.getEditorMode() == EDITOR_LOCALLOGIC || editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                        {
                            for (int j = 4; j > 0; j--)
                            {
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X;
                                mouseBase.Y = (int)mousePointerPos.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;

                                Rectangle tempTest;
                                tempTest = new Rectangle(logicEditorButtons[j].getPosX(), logicEditorButtons[j].getPosY(), logicEditorButtons[j].getSizeX(), logicEditorButtons[j].getSizeY());
                                if (mouseBase.Intersects(tempTest))
                                {
                                    buttonHovered = j;
                                }

                            }
                        }
                    }

                    #region Thumbstick ID Setter , Move Thumbstick Commands
                    #region ID Selector Menu

                    if (gameState == STATE_EDIT && idSelectorMenu)
                    {
                        // After a step, input waits 20 / speed frames using integer division:
                        // speed 1 waits 21 frames, 2 waits 11, 3 waits 7, and from 21 upward it
                        // waits 1. Each repeat raises the speed. The A press that opened the
                        // selector is held until A is let go, so it cannot close it again. The
                        // return skips the rest of Update for the frame.
                        if (buttonPressed[i])
                        {
                            if (thumbStickCounter > 20 / thumbStickSpeedCounter[i] && GamePad.GetState(playerIndex).Buttons.A == ButtonState.Released)
                            {
                                thumbStickSpeedCounter[i]++;
                                thumbStickCounter = 0;
                                buttonPressed[i] = false;
                            }
                            thumbStickCounter++;
                            return;
                        }

                        // logicId is the current value of the selected slot. prevLogicId is the
                        // keyword in the slot before it, read only for parameter slots 1, 4 and 7,
                        // and it decides which range that parameter may take.
                        int logicId = 0;
                        int prevLogicId = 0;

                        if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                        {
                            logicId = world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected);
                            if (sentenceIdSelected == 1 || sentenceIdSelected == 4 || sentenceIdSelected == 7)
                                prevLogicId = world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1);
                        }
                        else
                        {
                            logicId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected);
                            if (sentenceIdSelected == 1 || sentenceIdSelected == 4 || sentenceIdSelected == 7)
                                prevLogicId = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1);
                        }

                        padState = GamePad.GetState(playerIndex);
                        // Pushing the stick down (negative Y) raises the id by one. The checks
                        // below return without any change when the new id would pass the slot's
                        // limit.
                        if (padState.ThumbSticks.Left.Y < 0)
                        {
                            // Slots 0, 2, 3, 5 and 6 are bounded by S1_LENGTH to S5_LENGTH, and
                            // the id may reach the length itself. For example, with S1_LENGTH 10,
                            // id 9 steps to 10 and id 10 stays.
                            if (sentenceIdSelected == 0) // Key word branch
                            {
                                if (logicId + 1 > S1_LENGTH)
                                    return;
                            }
                            else if (sentenceIdSelected == 2)
                            {
                                if (logicId + 1 > S2_LENGTH)
                                    return;
                            }
                            else if (sentenceIdSelected == 3)
                            {
                                if (logicId + 1 > S3_LENGTH)
                                    return;
                            }
                            else if (sentenceIdSelected == 5)
                            {
                                if (logicId + 1 > S4_LENGTH)
                                    return;
                            }
                            else if (sentenceIdSelected == 6)
                            {
                                if (logicId + 1 > S5_LENGTH)
                                    return;

                            } // if we are changing a keyword , or a type , or a sub-branch setting block 1, 4, 7
                            // A parameter's upper bound depends on the type of the keyword before
                            // it. Type 1 parameters cannot be changed. Type 0 is bounded by the
                            // map's object count, type 8 by the map count, type 6 by 1023 phrase
                            // ids, and type 2 by the 50 global scores.
                            if (sentenceIdSelected == 1 || sentenceIdSelected == 4 || sentenceIdSelected == 7)
                            {
                                if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_NONE) // if on a sub branch
                                {
                                    // do not change or adapt value 
                                    return;
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_OBJECT) // if on a game obj state
                                {
                                    // Object ids run from 0 to object count - 1. With 5 objects,
                                    // id 3 steps to 4 and id 4 stays.
                                    if (logicId + 1 >= world.gMap[world.getCurrentMap()].getObjectCount())
                                    {
                                        return;
                                    }
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_MAP)
                                {
                                    if (logicId + 1 >= world.getMapCount())
                                    {
                                        return;
                                    }
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_MESSAGE) // if on a game phrase
                                {
                                    // Phrase ids stop at 1022, since the step returns once logicId
                                    // + 1 reaches 1023.
                                    if (logicId + 1 >= 1023)
                                    {
                                        return;
                                    }
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_GLOBALSCORE)
                                {
                                    // Global score ids stop at 49.
                                    if (logicId + 1 >= 50)
                                    {
                                        return;
                                    }
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_PUSHRELEASE)
                                {
                                    // A push/release parameter only takes 0 or 1.
                                    if (logicId + 1 > 1)
                                        return;
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_IMAGE)
                                {
                                    // Image and sound ids stop at the last valid index,
                                    // GAME_IMAGE_COUNT - 1 and SOUND_COUNT - 1.
                                    if (logicId + 1 > GAME_IMAGE_COUNT - 1)
                                        return;
                                }
                                else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_SOUND)
                                {
                                    if (logicId + 1 > SOUND_COUNT - 1)
                                    {
                                        return;
                                    }
                                }
                            }

                            // Changing a keyword resets the parameter after it. In object logic,
                            // changing slot 0 also clears slots 3, 4, 6 and 7, and an object-state
                            // or sub-branch keyword points its parameter at the current object
                            // instead of 0. The choice uses logicId as read before this step.
                            if (sentenceIdSelected == 0 || sentenceIdSelected == 3 || sentenceIdSelected == 6) // Causes , Triggers , Actions
                            {
                                if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                {
                                    world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);
                                }
                                else
                                {
                                    if (sentenceIdSelected == 0)
                                    {
                                        if (logicIdToType(0, logicId) == TYPE_OBJECT || logicIdToType(0, logicId) == TYPE_NONE) // if we have a game state check or sub-branch we can reset the others to zero
                                        {
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, editor.getCurrentObject());

                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(3, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(4, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(6, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(7, 0);
                                        }
                                        else
                                        {
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);

                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(3, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(4, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(6, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(7, 0);
                                        }
                                    }
                                    else
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);
                                    }
                                }
                            }

                            // In object logic, slot 1 that follows any keyword other than
                            // push/release or global score is pinned to the current object, and
                            // the step ends there. buttonPressed is not set on this path.
                            if (editor.getEditorMode() == EDITOR_LOCALLOGIC
                                && logicIdToType(sentenceIdSelected - 1, prevLogicId) != TYPE_PUSHRELEASE
                                && logicIdToType(sentenceIdSelected - 1, prevLogicId) != TYPE_GLOBALSCORE
                                && sentenceIdSelected == 1)
                            {
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(1, editor.getCurrentObject());
                                return;
                            }

                            // The id is written one higher, then moved on while logicIdToString
                            // reports the new id as "SKIP", so reserved ids are passed over. For
                            // example, from 4, if 5 and 6 read SKIP, the slot ends at 7.
                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                            {
                                world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId + 1);
                                logicId++;
                                while (logicIdToString(sentenceIdSelected, logicId, sentenceSelected) == "SKIP")
                                {
                                    world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId + 1);
                                    logicId++; // move over skipped ID's
                                }
                                // Latches this controller so the step happens once. The wait at
                                // the top of the ID selector block releases it after 20 / speed
                                // frames, once A is up.
                                buttonPressed[i] = true;
                            }
                            else
                            {
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId + 1);
                                logicId++;
                                while (logicIdToString(sentenceIdSelected, logicId, sentenceSelected) == "SKIP")
                                {
                                    world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId + 1);
                                    logicId++; // move over skipped ID's
                                }
                                buttonPressed[i] = true;
                            }
                        }
                        else
                        {
                            padState = GamePad.GetState(playerIndex);
                            // Pushing the stick up lowers the id. Each parameter type stops at 0,
                            // and for the other slots the write is skipped when the stored id is
                            // already 0.
                            if (padState.ThumbSticks.Left.Y > 0)
                            {
                                if (sentenceIdSelected == 1 || sentenceIdSelected == 4 || sentenceIdSelected == 7)
                                {
                                    if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_NONE) // if on a sub branch
                                    {
                                        // do not change or adapt value 
                                        return;
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_OBJECT) // if on a game obj state
                                    {
                                        if (logicId - 1 < 0)
                                        {
                                            return;
                                        }
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_MAP)
                                    {
                                        if (logicId - 1 < 0)
                                        {
                                            return;
                                        }
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_MESSAGE) // if on a game phrase
                                    {
                                        if (logicId - 1 < 0)
                                        {
                                            return;
                                        }
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_GLOBALSCORE)
                                    {
                                        if (logicId - 1 < 0)
                                        {
                                            return;
                                        }
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_PUSHRELEASE)
                                    {
                                        if (logicId - 1 < 0)
                                            return;
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_IMAGE)
                                    {
                                        if (logicId - 1 < 0)
                                            return;
                                    }
                                    else if (logicIdToType(sentenceIdSelected - 1, prevLogicId) == TYPE_SOUND)
                                    {
                                        if (logicId - 1 < 0)
                                        {
                                            return;
                                        }
                                    }

                                }

                                // Same slot-1 pin to the current object in object logic as on the
                                // downward path.
                                if (editor.getEditorMode() == EDITOR_LOCALLOGIC
                                    && logicIdToType(sentenceIdSelected - 1, prevLogicId) != TYPE_PUSHRELEASE
                                    && logicIdToType(sentenceIdSelected - 1, prevLogicId) != TYPE_GLOBALSCORE
                                    && sentenceIdSelected == 1)
                                {
                                    world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(1, editor.getCurrentObject());
                                    return;
                                }

                                // As on the downward path, changing a keyword clears its parameter
                                // and, for slot 0 in object logic, also slots 3, 4, 6 and 7.
                                if (sentenceIdSelected == 0 || sentenceIdSelected == 3 || sentenceIdSelected == 6) // Causes , Triggers , Actions
                                {
                                    if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                    {
                                        world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);
                                    }
                                    else if (sentenceIdSelected == 0)
                                    {
                                        if (logicIdToType(0, logicId) == TYPE_OBJECT || logicIdToType(0, logicId) == TYPE_NONE) // if we have a game state check or sub-branch we can reset the others to zero
                                        {
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, editor.getCurrentObject());

                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(3, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(4, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(6, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(7, 0);
                                        }
                                        else
                                        {
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);

                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(3, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(4, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(6, 0);
                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(7, 0);
                                        }
                                    }
                                    else
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected + 1, 0);
                                    }
                                }

                                // Map logic: the stored id is lowered only while it is above 0,
                                // and SKIP ids are then passed over the same way as when raising.
                                if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                {
                                    if (world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) > 0)
                                    {
                                        world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId - 1);
                                    }
                                    logicId--;
                                    while (logicIdToString(sentenceIdSelected, logicId, sentenceSelected) == "SKIP")
                                    {
                                        if (world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) > 0)
                                        {
                                            world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId - 1);
                                        }
                                        logicId--; // move over skipped Id's
                                    }

                                    buttonPressed[i] = true;
                                }
                                else if (world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected) > 0)
                                {
                                    world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId - 1);
                                    logicId--;
                                    while (logicIdToString(sentenceIdSelected, logicId, sentenceSelected) == "SKIP")
                                    {
                                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].setLogicId(sentenceIdSelected, logicId - 1);
                                        logicId--; // move over skipped Id's
                                    }
                                }

                                buttonPressed[i] = true;
                            }
                            else
                            {
                                // With the stick centred the repeat speed drops back to 1, so the
                                // next push waits the full 21 frames before it repeats.
                                thumbStickSpeedCounter[i] = 1;
                            }
                        }
                    }

                    #endregion

                    #region Camera Movement

                    // The pointer moves only outside full-screen video, the title menu, the help
                    // screen and the ID selector. At full tilt the stick moves it 15 pixels per
                    // frame, and Y is negated because stick up is positive while screen Y grows
                    // downward.
                    if (!fullVideo && !(gameState == STATE_MENU && menuUI.getCurMenu() == 0) && !helpMenuState && !idSelectorMenu)
                    {
                        Vector2 mousePos = mousePointer.getPos();
                        pMouseX = mousePos.X;
                        pMouseY = mousePos.Y;

                        if (!idSelectorMenu)
                            mousePointer.movePos(GamePad.GetState(playerIndex).ThumbSticks.Left.X * 15.0f, -GamePad.GetState(playerIndex).ThumbSticks.Left.Y * 15.0f);

                        mousePos = mousePointer.getPos();
                        // A pointer pushed past an edge is clamped to that edge. In the editor the
                        // same stick push then scrolls the camera by up to 10 per frame, so
                        // holding the stick against the edge pans the map.
                        if (mousePos.X < 0)
                        {
                            mousePointer.setPos(0, mousePos.Y);

                            if (gameState == STATE_EDIT)
                                camera.X += GamePad.GetState(playerIndex).ThumbSticks.Left.X * 10.0f;
                        }
                        else if (mousePos.X > graphics.GraphicsDevice.Viewport.Width)
                        {
                            mousePointer.setPos(graphics.GraphicsDevice.Viewport.Width, mousePos.Y);

                            if (gameState == STATE_EDIT)
                                camera.X += GamePad.GetState(playerIndex).ThumbSticks.Left.X * 10.0f;
                        }

                        if (mousePos.Y < 0)
                        {
                            mousePointer.setPos(mousePos.X, 0);

                            if (gameState == STATE_EDIT)
                                camera.Y -= GamePad.GetState(playerIndex).ThumbSticks.Left.Y * 10.0f;
                        }
                        else if (mousePos.Y > graphics.GraphicsDevice.Viewport.Height)
                        {
                            mousePointer.setPos(mousePos.X, graphics.GraphicsDevice.Viewport.Height);

                            if (gameState == STATE_EDIT)
                                camera.Y -= GamePad.GetState(playerIndex).ThumbSticks.Left.Y * 10.0f;
                        }
                    }

                    #endregion

                    #endregion
                }

                #endregion

                #region X Button Click

                // X sets logicCompleted in every state, even when nothing moves. It runs before
                // the latch check, so holding X in object mode keeps the selection following the
                // pointer on each frame.
                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.X == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    if (gameState == STATE_EDIT)
                    {
                        if (editor.getEditorMode() == EDITOR_OBJECT)
                        {
                            if (objListAmount == 0)
                            {
                                // Without a selection list, only the current object moves, to the
                                // pointer's world position (pointer plus camera).
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setPos(mousePointer.getPosX() + camera.X, mousePointer.getPosY() + camera.Y);
                            }
                            else
                            {
                                // The selection keeps its layout: each object goes to the pointer
                                // plus its offset from the first selected object. For example,
                                // objects at (100,100) and (150,120) with the pointer at world
                                // (400,300) end at (400,300) and (450,320).
                                float firstObjX = world.gMap[world.getCurrentMap()].gObject[objList[0]].getPosX();
                                float firstObjY = world.gMap[world.getCurrentMap()].gObject[objList[0]].getPosY();

                                for (int j = 0; j < objListAmount; j++)
                                {
                                    float offsetX = world.gMap[world.getCurrentMap()].gObject[objList[j]].getPosX() - firstObjX;
                                    float offsetY = world.gMap[world.getCurrentMap()].gObject[objList[j]].getPosY() - firstObjY;
                                    world.gMap[world.getCurrentMap()].gObject[objList[j]].setPos(mousePointer.getPosX() + camera.X + offsetX, mousePointer.getPosY() + camera.Y + offsetY);
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Edit Mode UI Scalers

                // Any right-stick movement sets logicCompleted in every state. In the editor the
                // stick either resizes the current object or pans the camera by up to 20 per
                // frame.
                padState = GamePad.GetState(playerIndex);
                if (padState.ThumbSticks.Right.X != 0.0f || GamePad.GetState(playerIndex).ThumbSticks.Right.Y != 0.0f)
                {
                    logicCompleted = true;

                    if (gameState == STATE_EDIT)
                    {
                        padState = GamePad.GetState(playerIndex);
                        if (editor.getEditorMode() == EDITOR_OBJECT && padState.Triggers.Left > 0.0f)
                        {
                            // Applies only in object mode with the left trigger held. Stick right
                            // widens the object and stick up shortens it, since Y is subtracted.
                            // For example, size (100, 80) with the stick at (0.5, 0.5) becomes
                            // (105, 75), and each side is then kept at 50 or more.
                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setSize(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().X + padState.ThumbSticks.Right.X * 10, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().Y - padState.ThumbSticks.Right.Y * 10);

                            if (world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().X < 50.0f)
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setSize(50.0f, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().Y);
                            if (world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().Y < 50.0f)
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setSize(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSize().X, 50.0f);
                        }
                        else
                        {
                            camera.X += padState.ThumbSticks.Right.X * 20.0f;
                            camera.Y -= padState.ThumbSticks.Right.Y * 20.0f;
                        }
                    }
                }

                #endregion

                #region BIG Check All Buttons+Triggers For Pushed

                // This controller's latch is cleared only when B, A, Y, X, Start, Back, all four
                // D-pad directions, both shoulders and both stick clicks are released and
                // left-stick Y is exactly 0. Triggers, the Big Button and left-stick X are not
                // part of the test.
                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.B == ButtonState.Released)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.A == ButtonState.Released)
                    {
                        padState = GamePad.GetState(playerIndex);
                        if (padState.Buttons.Y == ButtonState.Released)
                        {
                            padState = GamePad.GetState(playerIndex);
                            if (padState.Buttons.X == ButtonState.Released)
                            {
                                padState = GamePad.GetState(playerIndex);
                                if (padState.Buttons.Start == ButtonState.Released)
                                {
                                    padState = GamePad.GetState(playerIndex);
                                    if (padState.Buttons.Back == ButtonState.Released)
                                    {
                                        padState = GamePad.GetState(playerIndex);
                                        if (padState.DPad.Up == ButtonState.Released)
                                        {
                                            padState = GamePad.GetState(playerIndex);
                                            if (padState.DPad.Down == ButtonState.Released)
                                            {
                                                padState = GamePad.GetState(playerIndex);
                                                if (padState.DPad.Left == ButtonState.Released)
                                                {
                                                    padState = GamePad.GetState(playerIndex);
                                                    if (padState.DPad.Right == ButtonState.Released)
                                                    {
                                                        padState = GamePad.GetState(playerIndex);
                                                        if (padState.Buttons.LeftShoulder == ButtonState.Released)
                                                        {
                                                            padState = GamePad.GetState(playerIndex);
                                                            if (padState.Buttons.RightShoulder == ButtonState.Released)
                                                            {
                                                                padState = GamePad.GetState(playerIndex);
                                                                if (padState.Buttons.LeftStick == ButtonState.Released)
                                                                {
                                                                    padState = GamePad.GetState(playerIndex);
                                                                    if (padState.Buttons.RightStick == ButtonState.Released)
                                                                    {
                                                                        padState = GamePad.GetState(playerIndex);
                                                                        if (padState.ThumbSticks.Left.Y == 0.0f)
                                                                        {
                                                                            buttonPressed[i] = false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // While latched, the frame ends here, so no button handler below repeats until
                // everything is let go. This also skips the remaining controllers and base.Update.
                if (buttonPressed[i])
                    return;

                #endregion

                #region Button/Trigger Input

                #region Marketplace
                // In trial mode on menu 1, X opens the Marketplace for this pad's gamer. It first
                // checks, in order, that the gamer is signed in, is on Live and may buy content.
                // The first failing check sets error 20, 21 or 22 and ends the frame.
                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.X == ButtonState.Pressed)
                {
                    if (gameState == STATE_MENU && menuUI.getCurMenu() == 1 && Guide.IsTrialMode)
                    {
                        // The signed-in gamer is looked up by the pressing controller's
                        // PlayerIndex, so a pad with nobody signed in gives null.
                        SignedInGamer signedInGamer = Gamer.SignedInGamers[playerIndex];

                        if (signedInGamer == null)
                        {
                            errorTimer = DEFAULT_ERROR_TIMER;
                            errorMsg = 20;
                            return;
                        }

                        // -Player is online
                        if (!signedInGamer.IsSignedInToLive)
                        {
                            errorTimer = DEFAULT_ERROR_TIMER;
                            errorMsg = 21;
                            return;
                        }

                        // -Payment method
                        if (!signedInGamer.Privileges.AllowPurchaseContent)
                        {
                            errorTimer = DEFAULT_ERROR_TIMER;
                            errorMsg = 22;
                            return;
                        }

                        Guide.ShowMarketplace(playerIndex);
                    }
                    #endregion

                    #region Copy Sentence

                    // In a logic editor, X copies the sentence under the pointer. Buttons are
                    // scanned from 90 down to 0. The first hit with code 4 or 99 ends the scan,
                    // while hits with other codes play the click and let the scan go on.
                    if (gameState == STATE_EDIT)
                    {

                        // Latched before the scan, so the copy happens once per press even when no
                        // sentence is hit.
                        buttonPressed[i] = true;

                        if (editor.getEditorMode() == EDITOR_LOCALLOGIC || editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                        {
                            for (int j = 90; j >= 0; j--)
                            {
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X;
                                mouseBase.Y = (int)mousePointerPos.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;

                                Rectangle tempTest;
                                tempTest = new Rectangle(logicEditorButtons[j].getPosX(), logicEditorButtons[j].getPosY(), logicEditorButtons[j].getSizeX(), logicEditorButtons[j].getSizeY());
                                if (mouseBase.Intersects(tempTest))
                                {
                                    playSound(SOUND_CLICK, false);

                                    switch (logicEditorButtons[j].getFunc1())
                                    {
                                        case 4:
                                            // The sentence index is the button's row (second code)
                                            // plus the scroll offset firstLogicSentence. For
                                            // example, row 2 with an offset of 5 picks sentence 7.
                                            sentenceSelected = logicEditorButtons[j].getFunc2() + firstLogicSentence;
                                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                                world.gMap[world.getCurrentMap()].copyLogic(sentenceSelected);
                                            else
                                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].copyLogic(sentenceSelected);
                                            return;

                                        case 99:
                                            return;
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }

                // RightStick Click
                padState = GamePad.GetState(playerIndex);
                // Clicking the right stick in the editor recentres the camera at (0, 0).
                if (padState.Buttons.RightStick == ButtonState.Pressed && gameState == STATE_EDIT)
                {
                    buttonPressed[i] = true;
                    camera.X = 0.0f;
                    camera.Y = 0.0f;
                }

                // LeftStick Click
                padState = GamePad.GetState(playerIndex);
                // Clicking the left stick toggles the current object's solid state: 0 becomes 1,
                // and any other value becomes 0.
                if (padState.Buttons.LeftStick == ButtonState.Pressed && gameState == STATE_EDIT)
                {
                    buttonPressed[i] = true;
                    if (world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getSolidState() == 0)
                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setSolidState(1);
                    else
                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setSolidState(0);
                }

                #endregion

                #region Help Menu

                // On the menu and in the editor, Back toggles the help screen and restarts it at
                // page 0. The continue moves to the next controller without handling other
                // buttons, and the latch keeps the toggle from repeating.
                if (gameState == STATE_MENU)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.Back == ButtonState.Pressed)
                    {
                        helpMenu = 0;
                        buttonPressed[i] = true;
                        if (helpMenuState)
                        {
                            helpMenuState = false;
                            playSound(1, false);
                        }
                        else
                        {
                            helpMenuState = true;
                            playSound(1, false);
                        }
                        continue;
                    }
                }
                else if (gameState == STATE_EDIT)
                {
                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.Back == ButtonState.Pressed)
                    {
                        helpMenu = 0;
                        buttonPressed[i] = true;
                        if (helpMenuState)
                        {
                            helpMenuState = false;
                            playSound(1, false);
                        }
                        else
                        {
                            helpMenuState = true;
                            playSound(1, false);
                        }
                        continue;
                    }
                }

                #endregion

                // Layers

                padState = GamePad.GetState(playerIndex);
                // The shoulder buttons move the current object down or up one layer, kept within 0
                // to 5. Both of them latch and set logicCompleted in every state.
                if (padState.Buttons.LeftShoulder == ButtonState.Pressed)
                {
                    buttonPressed[i] = true;
                    logicCompleted = true;
                    if (gameState == STATE_EDIT)
                        if (editor.getEditorMode() == EDITOR_OBJECT)
                        {
                            int currentLayer = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLayer();
                            if (currentLayer > 0)
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setLayer(currentLayer - 1);
                        }
                }

                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.RightShoulder == ButtonState.Pressed)
                {
                    buttonPressed[i] = true;
                    logicCompleted = true;
                    if (gameState == STATE_EDIT)
                        if (editor.getEditorMode() == EDITOR_OBJECT)
                        {
                            int currentLayer = world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLayer();
                            if (currentLayer < 5)
                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setLayer(currentLayer + 1);
                        }
                }

                #region Logic Menu

                // In the logic editors, Y deletes the sentence under the pointer, using the same
                // scan and row-plus-offset index as copy. In tile and object modes it toggles the
                // image picker instead.
                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.Y == ButtonState.Pressed)
                {
                    buttonPressed[i] = true;

                    if (gameState == STATE_EDIT)
                    {
                        buttonPressed[i] = true;
                        if (editor.getEditorMode() == EDITOR_LOCALLOGIC || editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                        {
                            for (int j = 90; j >= 0; j--)
                            {
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X;
                                mouseBase.Y = (int)mousePointerPos.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;

                                Rectangle tempTest;
                                tempTest = new Rectangle(logicEditorButtons[j].getPosX(), logicEditorButtons[j].getPosY(), logicEditorButtons[j].getSizeX(), logicEditorButtons[j].getSizeY());
                                if (mouseBase.Intersects(tempTest))
                                {
                                    playSound(SOUND_CLICK, false);

                                    switch (logicEditorButtons[j].getFunc1())
                                    {
                                        case 4:
                                            sentenceSelected = logicEditorButtons[j].getFunc2() + firstLogicSentence;
                                            if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                                world.gMap[world.getCurrentMap()].deleteLogic(sentenceSelected);
                                            else
                                                world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].deleteLogic(sentenceSelected);
                                            return;

                                        case 99:
                                            return;
                                    }

                                }
                            }
                        }
                    }

                    if (gameState == STATE_EDIT)
                    {
                        if (editor.getEditorMode() == EDITOR_TILE || editor.getEditorMode() == EDITOR_OBJECT)
                        {
                            if (imageMenu)
                            {
                                imageMenu = false;
                                playSound(9, false);
                            }
                            else
                            {
                                imageMenu = true;
                                playSound(9, false);
                            }
                        }
                    }
                }

                #endregion

                #region Return

                // B backs out one level. It first closes the help screen. On menus 1 and 7 it
                // stops a full-screen video, or else returns to the title menu. On other menus it
                // moves the pointer, and in the editor it closes the innermost open tool.
                padState = GamePad.GetState(playerIndex);
                if (padState.Buttons.B == ButtonState.Pressed)
                {
                    if (helpMenuState)
                    {
                        buttonPressed[i] = true;
                        helpMenuState = false;
                        playSound(1, false);
                        return;
                    }

                    if (gameState == STATE_MENU)
                        if (menuUI.getCurMenu() == 1 || menuUI.getCurMenu() == 7)
                        {
                            if (fullVideo)
                            {
                                // Only the video stops here; continue leaves the menu as it is and
                                // skips the rest of this controller.
                                fullVideo = false;
                                buttonPressed[i] = true;
                                continue;
                            }

                            // Returning to the title menu sets memorySelector again, so Start must
                            // be pressed to pick a storage device once more. No latch is set on
                            // this path.
                            menuUI.setCurMenu(0);
                            memorySelector = true;
                        }

                    if ((gameState == STATE_MENU) && (menuUI.getCurMenu() != 0) && (menuUI.getCurMenu() != 1 && menuUI.getCurMenu() != 7))
                    {
                        // Moves the pointer to a fixed screen position and skips the rest of this
                        // controller. The menu itself is not changed here.
                        mousePointer.setPos(98, 578);
                        continue;
                    }

                    if (phraseActive)
                        phraseActive = false;

                    // In the editor, B closes the image menu and then the innermost open level.
                    // That is the ID selector if it is open; otherwise the editor returns to
                    // EDITOR_NONE and the logic list scrolls back to the top.
                    if (gameState == STATE_EDIT)
                    {
                        buttonPressed[i] = true;
                        imageMenu = false;
                        if (idSelectorMenu)
                        {
                            idSelectorMenu = false;
                        }
                        else
                        {
                            editor.setEditorMode(EDITOR_NONE); // editor toolkit
                            firstLogicSentence = 0;
                        }
                    }
                }

                #endregion

                #region Start Button

                padState = GamePad.GetState(playerIndex);
                // Start sets logicCompleted in every state. In the editor it closes the image menu
                // and then either the ID selector or the current mode, like B but without
                // resetting firstLogicSentence.
                if (padState.Buttons.Start == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    if (gameState != STATE_MENU)
                    {
                        if (gameState == STATE_EDIT)
                        {
                            buttonPressed[i] = true;
                            imageMenu = false;
                            if (idSelectorMenu)
                            {
                                idSelectorMenu = false;
                            }
                            else
                                editor.setEditorMode(EDITOR_NONE); // editor toolkit
                        }
                    }
                }

                #endregion

                #region Other Buttons

                padState = GamePad.GetState(playerIndex);
                // In test mode the Big Button returns to the editor. In play it unloads the game
                // and returns to the file menu (menu 1); that path sets no latch.
                if (padState.Buttons.BigButton == ButtonState.Pressed)
                {
                    if (gameState == STATE_TEST)
                    {
                        buttonPressed[i] = true;
                        endTestEditor();
                    }
                    else if (gameState == STATE_PLAY)
                    {
                        unloadGame();
                        menuUI.setCurMenu(1);
                        gameState = STATE_MENU;
                    }
                }

                // Map Navigation

                padState = GamePad.GetState(playerIndex);
                // In map mode, D-pad up and down shrink or grow the map height within 4 to 79
                // tiles. In other editor modes they set nextMap or prevMap when such a map exists,
                // instead of switching maps here.
                if (padState.DPad.Up == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    if (gameState == STATE_EDIT)
                    {
                        buttonPressed[i] = true;
                        if (editor.getEditorMode() == EDITOR_EDITMAP)
                        {
                            if (world.gMap[world.getCurrentMap()].getTileSizeH() > 4)
                                world.gMap[world.getCurrentMap()].setTileSizeH(world.gMap[world.getCurrentMap()].getTileSizeH() - 1);
                        }
                        else
                            if (world.getCurrentMap() < world.getMapCount() - 1)
                            nextMap = 1;
                    }
                }

                padState = GamePad.GetState(playerIndex);
                if (padState.DPad.Down == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    if (gameState == STATE_EDIT)
                    {
                        buttonPressed[i] = true;
                        if (editor.getEditorMode() == EDITOR_EDITMAP)
                        {
                            if (world.gMap[world.getCurrentMap()].getTileSizeH() < 79)
                                world.gMap[world.getCurrentMap()].setTileSizeH(world.gMap[world.getCurrentMap()].getTileSizeH() + 1);
                        }
                        else
                            if (world.getCurrentMap() > 0)
                            prevMap = 1;
                    }
                }

                padState = GamePad.GetState(playerIndex);
                // D-pad left always latches and sets logicCompleted. It turns the help screen back
                // a page when help is open; otherwise, in map mode, it shrinks the width down to a
                // minimum of 4 tiles.
                if (padState.DPad.Left == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    buttonPressed[i] = true;

                    if (helpMenuState)
                    {
                        helpMenu--;
                        playSound(SOUND_CLICK, false);
                        return;
                    }

                    // The width changes only in the editor's map mode.
                    if (gameState == STATE_EDIT && editor.getEditorMode() == EDITOR_EDITMAP)
                        if (world.gMap[world.getCurrentMap()].getTileSizeW() > 4)
                            world.gMap[world.getCurrentMap()].setTileSizeW(world.gMap[world.getCurrentMap()].getTileSizeW() - 1);
                }

                padState = GamePad.GetState(playerIndex);
                // D-pad right turns the help page forward, or in the editor grows the map width in
                // map mode up to 79. Outside help and the editor it sets logicCompleted but no
                // latch.
                if (padState.DPad.Right == ButtonState.Pressed)
                {
                    logicCompleted = true;
                    if (helpMenuState)
                    {
                        buttonPressed[i] = true;
                        helpMenu++;
                        playSound(SOUND_CLICK, false);
                        return;
                    }

                    if (gameState == STATE_EDIT)
                    {
                        buttonPressed[i] = true;
                        if (editor.getEditorMode() == EDITOR_EDITMAP)
                            if (world.gMap[world.getCurrentMap()].getTileSizeW() < 79)
                                world.gMap[world.getCurrentMap()].setTileSizeW(world.gMap[world.getCurrentMap()].getTileSizeW() + 1);
                    }
                }

                #endregion

                #region Check A buttons

                // A is the main select button. It is ignored while the help screen is shown or a
                // full-screen video plays, and any press closes an open phrase.
                if (helpMenuState == false)
                {

                    padState = GamePad.GetState(playerIndex);
                    if (padState.Buttons.A == ButtonState.Pressed && !fullVideo)
                    {
                        logicCompleted = true;


                        if (phraseActive)
                            phraseActive = false;

                        #region Menu

                        if (gameState == STATE_MENU)
                        {
                            // Latched first, so holding A does not click again on the next frame.
                            buttonPressed[i] = true;

                            // Menu Check Button Clicks!
                            for (int j = 0; j < 30; j++)
                            {
                                // The pointer is treated as a 1x1 rectangle at its integer screen
                                // position, and each slot's rectangle comes from its position and
                                // size.
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X;
                                mouseBase.Y = (int)mousePointerPos.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;
                                Rectangle tempTest;
                                tempTest = new Rectangle(menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getPosX(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getPosY(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getSizeX(), menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getSizeY());
                                if (mouseBase.Intersects(tempTest))
                                {
                                    playSound(SOUND_CLICK, false);
                                    switch (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc1())
                                    {
                                        #region Checking Func1

                                        case 4:
                                            break;

                                        // Code 0 switches to the menu named by the button's second
                                        // code and ends the frame.
                                        case 0:
                                            menuUI.setCurMenu(menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc2());
                                            return;

                                        case 1:
                                            Exit();
                                            break;

                                        // Outside the title menu, a missing device is treated as a
                                        // pulled card. On the title menu without a device, the
                                        // selector is started. Error 15 stays up while the request
                                        // waits for the Load Game Play block to finish it on a
                                        // later frame.
                                        case 2: // Load to play
                                            if (menuUI.getCurMenu() != 0)
                                            {
                                                if (gameDevice == null || !gameDevice.IsConnected)
                                                {
                                                    memoryCardPulled();
                                                    memorySelector = true;
                                                    return;
                                                }
                                            }
                                            if (gameDevice == null || !gameDevice.IsConnected)
                                            {
                                                result = Guide.BeginShowStorageDeviceSelector(null, null);
                                            }
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            errorMsg = 15;

                                            GameLoadPlayRequested = true;
                                            return;

                                        case 3: // Load to edit
                                            if (menuUI.getCurMenu() != 0)
                                            {
                                                if (gameDevice == null || !gameDevice.IsConnected)
                                                {
                                                    memoryCardPulled();
                                                    memorySelector = true;
                                                    return;
                                                }
                                            }
                                            if (gameDevice == null || !gameDevice.IsConnected)
                                            {
                                                result = Guide.BeginShowStorageDeviceSelector(null, null);
                                            }
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            errorMsg = 15;
                                            GameLoadEditRequested = true;
                                            return;

                                        // Opens the on-screen keyboard. The Keyboard Input block
                                        // reads the name back once keyboardResult completes, and
                                        // only then shortens, validates and uses it.
                                        case 5: // Create game
                                            keyboardResult = Guide.BeginShowKeyboardInput(
                                              playerIndex,
                                              "Create Game",
                                              "Enter a name for your new game.\n(Note: Only alphanumeric characters are valid!)",
                                              "",
                                              null, null);
                                            return;

                                        // The file slot is the row (second code) plus the scroll
                                        // offset, and it is accepted only below 100. For example,
                                        // row 3 with firstFile 10 selects file 13.
                                        case 6: // Select file
                                            if (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc2() + firstFile < 100)
                                                selectedFile = menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc2() + firstFile;
                                            break;

                                        // Scrolls the file list by one entry, keeping firstFile
                                        // within 0 to 99.
                                        case 7:
                                            if (firstFile < 99)
                                                firstFile += 1;
                                            break;

                                        case 8:
                                            if (firstFile > 0)
                                                firstFile -= 1;
                                            break;

                                        // Only sets a request and shows error 14. The Delete Game
                                        // block performs the deletion once the selector result is
                                        // complete and the guide is closed. This case breaks, so
                                        // the scan goes on to later slots.
                                        case 9:  // Delete Game
                                            if (menuUI.getCurMenu() != 0)
                                            {
                                                if (gameDevice == null || !gameDevice.IsConnected)
                                                {
                                                    memoryCardPulled();
                                                    memorySelector = true;
                                                    return;
                                                }
                                            }
                                            if (gameDevice == null || !gameDevice.IsConnected) // re-initialize
                                            {
                                                result = Guide.BeginShowStorageDeviceSelector(null, null);
                                            }
                                            // Start deletion in update
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            errorMsg = 14;
                                            GameDeleteRequested = true;
                                            break;

                                        case 10:
                                            helpMenuState = true;
                                            break;

                                        #region Videos

                                        // On menu 1 the video button works only in the full game,
                                        // and on menu 7 only in trial mode. Otherwise it toggles
                                        // fullVideo.
                                        case 20:
                                            if (menuUI.getCurMenu() == 1 && Guide.IsTrialMode) break;
                                            if (menuUI.getCurMenu() == 7 && !Guide.IsTrialMode) break;

                                            if (!fullVideo)
                                            {
                                                fullVideo = true; // video playback is handled by handleVideo
                                            }
                                            else
                                            {
                                                fullVideo = false;
                                            }

                                            break;

                                        #endregion

                                        #endregion

                                        // Any code not listed above, other than 98, ends the
                                        // frame. Code 98 lets the scan go on.
                                        default:
                                            if (menuUI.uiMenu[menuUI.getCurMenu()].uiButton[j].getFunc1() != 98)
                                                return;
                                            break;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Edit

                        else if (gameState == STATE_EDIT)
                        {
                            // In the editor, A is checked in this order: logic editor buttons in
                            // the logic modes, then toolkit, image and general buttons for each
                            // slot, then objects, then tiles. The first handler that returns
                            // consumes the press.
                            buttonPressed[i] = true;
                            if (editor.getEditorMode() == EDITOR_LOCALLOGIC || editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                            {
                                for (int j = 90; j >= 0; j--)
                                {
                                    Vector2 mousePointerPos = mousePointer.getPos();
                                    Rectangle mouseBase;
                                    mouseBase.X = (int)mousePointerPos.X;
                                    mouseBase.Y = (int)mousePointerPos.Y;
                                    mouseBase.Width = 1;
                                    mouseBase.Height = 1;

                                    Rectangle tempTest;
                                    tempTest = new Rectangle(logicEditorButtons[j].getPosX(), logicEditorButtons[j].getPosY(), logicEditorButtons[j].getSizeX(), logicEditorButtons[j].getSizeY());
                                    if (mouseBase.Intersects(tempTest))
                                    {
                                        playSound(SOUND_CLICK, false);
                                        switch (logicEditorButtons[j].getFunc1())
                                        {
                                            #region CHECK THROUGH FUNC 1

                                            case 0:
                                                editor.setEditorMode(EDITOR_NONE); // Return to toolkit
                                                firstLogicSentence = 0;
                                                return;

                                            // Adds a sentence while fewer than 49 exist, so there
                                            // are never more than 49. In object logic, slot 1 of
                                            // the new sentence is first pointed at the current
                                            // object.
                                            case 1: // Add sentence

                                                if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                                {
                                                    if (world.gMap[world.getCurrentMap()].getLogicCount() < 49)
                                                        world.gMap[world.getCurrentMap()].setLogicCount(world.gMap[world.getCurrentMap()].getLogicCount() + 1);
                                                }
                                                else
                                                {
                                                    if (world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLogicCount() < 49)
                                                    {
                                                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLogicCount()].setLogicId(1, editor.getCurrentObject());
                                                        world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setLogicCount(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLogicCount() + 1);
                                                    }
                                                }

                                                return;

                                            // Scrolls the sentence list; firstLogicSentence stays
                                            // within 0 to DEFAULT_LOGIC_COUNT.
                                            case 3: // Sentence page up
                                                if (firstLogicSentence < DEFAULT_LOGIC_COUNT)
                                                    firstLogicSentence++;
                                                return;

                                            case 2: // Sentence page down
                                                if (firstLogicSentence > 0)
                                                    firstLogicSentence--;
                                                return;

                                            // Clicking a sentence slot opens the ID selector for
                                            // it. If the selector is already open, the click opens
                                            // the keyboard for the slot's phrase when the slot
                                            // before it holds a message keyword, and closes the
                                            // selector either way.
                                            case 4: // Phrase editor
                                                {
                                                    if (idSelectorMenu)
                                                    {

                                                        if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                                        {
                                                            if (sentenceIdSelected > 0)
                                                                if (logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_MESSAGE) // is a map game phrase
                                                                    keyboardResult = Guide.BeginShowKeyboardInput(
                                                                            playerIndex,
                                                                            "Enter Phrase",
                                                                            "Enter the message that you would like to display.",
                                                                            world.getGamePhrase
                                                                            (world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId
                                                                            (sentenceIdSelected)),
                                                                            null, null);
                                                        }
                                                        else if (editor.getEditorMode() == EDITOR_LOCALLOGIC)
                                                        {
                                                            if (sentenceIdSelected > 0)
                                                                if (logicIdToType(sentenceIdSelected - 1, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected - 1)) == TYPE_MESSAGE)
                                                                    keyboardResult = Guide.BeginShowKeyboardInput(playerIndex, "Enter Phrase", "Enter the message that you would like to display.", world.getGamePhrase(world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(sentenceIdSelected)), null, null);
                                                        }

                                                        idSelectorMenu = false;
                                                        return;
                                                    }

                                                    // The row (second code) plus the scroll offset gives
                                                    // the sentence, and the third code gives the slot
                                                    // within it. The selector opens only for sentences
                                                    // that exist.
                                                    sentencePositionSelected = logicEditorButtons[j].getFunc2();
                                                    sentenceSelected = logicEditorButtons[j].getFunc2() + firstLogicSentence;
                                                    sentenceIdSelected = logicEditorButtons[j].getFunc3();

                                                    if (editor.getEditorMode() == EDITOR_GLOBALLOGIC && sentenceSelected < world.gMap[world.getCurrentMap()].getLogicCount())
                                                    {
                                                        idSelectorMenu = true;
                                                    }
                                                    else if (editor.getEditorMode() == EDITOR_LOCALLOGIC && sentenceSelected < world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].getLogicCount())
                                                    {
                                                        idSelectorMenu = true;
                                                    }

                                                    if (editor.getEditorMode() == EDITOR_GLOBALLOGIC)
                                                    {
                                                        // Slots 1 to 4 are locked when keyword 0 is a
                                                        // sub-branch (TYPE_NONE). Slots 2 to 4 are also
                                                        // locked when it is push/release or, in map logic
                                                        // only, a position value. In these cases the
                                                        // selector is closed again.
                                                        if (sentenceIdSelected > 0)
                                                            if (sentenceIdSelected < 5)
                                                                if (logicIdToType(0, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(0)) == TYPE_NONE)
                                                                {
                                                                    idSelectorMenu = false;
                                                                    return;
                                                                }

                                                        if (sentenceIdSelected > 1)
                                                            if (sentenceIdSelected < 5)
                                                                if (logicIdToType(0, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(0)) == TYPE_PUSHRELEASE || logicIdToType(0, world.gMap[world.getCurrentMap()].gLogic[sentenceSelected].getLogicId(0)) == TYPE_POSVALUE)
                                                                {
                                                                    idSelectorMenu = false;
                                                                    return;
                                                                }
                                                    }
                                                    else if (editor.getEditorMode() == EDITOR_LOCALLOGIC)
                                                    {
                                                        if (sentenceIdSelected > 0)
                                                            if (sentenceIdSelected < 5)
                                                                if (logicIdToType(0, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(0)) == TYPE_NONE)
                                                                {
                                                                    idSelectorMenu = false;
                                                                    return;
                                                                }
                                                        if (sentenceIdSelected > 1)
                                                            if (sentenceIdSelected < 5)
                                                                if (logicIdToType(0, world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].gLogic[sentenceSelected].getLogicId(0)) == TYPE_PUSHRELEASE)
                                                                {
                                                                    idSelectorMenu = false;
                                                                }
                                                    }

                                                }
                                                return;

                                            case 99:
                                                return;

                                            #endregion
                                        }
                                    }
                                }
                            }

                            #region Check Other Buttons

                            for (int j = 0; j < 30; j++)
                            {
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X;
                                mouseBase.Y = (int)mousePointerPos.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;


                                #region Editor Mode

                                // Toolkit buttons act only when their third code matches the
                                // current editor mode.
                                if (editorButtons[j].getFunc3() == editor.getEditorMode())
                                {
                                    Rectangle editorBase;
                                    editorBase = new Rectangle(editorButtons[j].getPosX(), editorButtons[j].getPosY(), editorButtons[j].getSizeX(), editorButtons[j].getSizeY());
                                    if (mouseBase.Intersects(editorBase))
                                    {
                                        playSound(SOUND_CLICK, false);
                                        switch (editorButtons[j].getFunc1())
                                        {

                                            #region CHECKING FUNC 1

                                            case 0:
                                                unloadGame();
                                                gameState = STATE_MENU;
                                                menuUI.setCurMenu(1);
                                                break;

                                            case 1: // Add object
                                                // New objects are placed relative to the camera, at
                                                // (640, 384) minus 150 on each axis. The last
                                                // object index is selected even when adding failed.
                                                if (!world.gMap[world.getCurrentMap()].addObject((int)camera.X - 150 + 640, (int)camera.Y - 150 + 384, treeTex))
                                                {
                                                    errorMsg = 2;
                                                    errorTimer = DEFAULT_ERROR_TIMER;
                                                }
                                                // The new object becomes the only selected object
                                                // and the editor's current object, and the object
                                                // tool opens.
                                                objList[0] = world.gMap[world.getCurrentMap()].getObjectCount() - 1;
                                                objListAmount = 1;
                                                editor.setCurrentObject(world.gMap[world.getCurrentMap()].getObjectCount() - 1);
                                                editor.setEditorMode(EDITOR_OBJECT); // set to object window
                                                return;

                                            // With no selection list, the current object is
                                            // copied. Otherwise each selected object is copied,
                                            // and its selection entry is then set to the last
                                            // object index. Copy failures in that branch raise no
                                            // error.
                                            case 2: // Copy object
                                                if (objListAmount == 0)
                                                {
                                                    if (!world.gMap[world.getCurrentMap()].copyObject(editor.getCurrentObject()))
                                                    {
                                                        errorMsg = 3;
                                                        errorTimer = DEFAULT_ERROR_TIMER;
                                                    }
                                                }
                                                else
                                                    for (int k = 0; k < objListAmount; k++)
                                                    {
                                                        world.gMap[world.getCurrentMap()].copyObject(objList[k]);
                                                        objList[k] = world.gMap[world.getCurrentMap()].getObjectCount() - 1;
                                                    }
                                                editor.setCurrentObject(world.gMap[world.getCurrentMap()].getObjectCount() - 1);
                                                return;

                                            case 3: // Delete object
                                                if (objListAmount == 0)
                                                {
                                                    // Deleting the single current object returns to the
                                                    // toolkit and selects object 0.
                                                    if (!world.gMap[world.getCurrentMap()].deleteObject(editor.getCurrentObject()))
                                                    {
                                                        errorMsg = 4;
                                                        errorTimer = DEFAULT_ERROR_TIMER;
                                                    }

                                                    editor.setEditorMode(EDITOR_NONE);
                                                    editor.setCurrentObject(0);
                                                    return;
                                                }
                                                else
                                                {
                                                    // After each delete, remaining selection indices
                                                    // above the deleted one are lowered by one. For
                                                    // example, with selection [2, 5], deleting 2 turns 5
                                                    // into 4, which is then deleted.
                                                    for (int k = 0; k < objListAmount; k++)
                                                    {
                                                        int deletedIndex = objList[k];
                                                        world.gMap[world.getCurrentMap()].deleteObject(objList[k]);

                                                        for (int n = k; n < objListAmount; n++)
                                                            if (objList[n] > deletedIndex)
                                                                objList[n]--;
                                                    }
                                                }
                                                editor.setEditorMode(EDITOR_NONE);
                                                return;

                                            // Map copy, add and delete only set request flags
                                            // here, and the scan continues.
                                            case 4:
                                                copyMap = 1;
                                                break;

                                            case 5:
                                                addMap = 1;
                                                break;

                                            case 6:
                                                deleteMap = 1;
                                                break;

                                            // Save mirrors the load buttons. Outside the title
                                            // menu a missing device is a pulled card. Otherwise
                                            // the selector may open, and GameSaveRequested waits
                                            // for the Save Game block, with error 13 shown
                                            // meanwhile.
                                            case 7: // Save

                                                if (menuUI.getCurMenu() != 0)
                                                {
                                                    if (gameDevice == null || !gameDevice.IsConnected)
                                                    {
                                                        memoryCardPulled();
                                                        memorySelector = true;
                                                        return;
                                                    }
                                                }

                                                if (gameDevice == null || !gameDevice.IsConnected)
                                                {
                                                    result = Guide.BeginShowStorageDeviceSelector(null, null);
                                                }

                                                GameSaveRequested = true;
                                                errorTimer = DEFAULT_ERROR_TIMER;
                                                errorMsg = 13;

                                                return;

                                            default:
                                                if (editorButtons[j].getFunc1() != 98)
                                                    return;
                                                break;

                                            #endregion
                                        }
                                    }
                                }
                                #endregion

                                #region Image UI Editor

                                if (imageMenu)
                                {
                                    if (editor.getEditorMode() == EDITOR_TILE || editor.getEditorMode() == EDITOR_OBJECT)
                                    {
                                        Rectangle imageBase;
                                        imageBase = new Rectangle(imageButtons[j].getPosX(), imageButtons[j].getPosY(), imageButtons[j].getSizeX(), imageButtons[j].getSizeY());
                                        if (mouseBase.Intersects(imageBase))
                                        {
                                            playSound(SOUND_CLICK, false);
                                            switch (imageButtons[j].getFunc1())
                                            {
                                                // The image index is the button's second code plus
                                                // the scroll offset, and out-of-range values do
                                                // nothing. The image goes to every selected tile or
                                                // object, or to the current one if the list is
                                                // empty. Both the stored id and the texture are set,
                                                // then the picker closes.
                                                case 0: // Commit image

                                                    imageSelected = imageButtons[j].getFunc2() + firstImage;
                                                    if (imageSelected < 0 || imageSelected > GAME_IMAGE_COUNT - 1)
                                                        return;

                                                    if (editor.getEditorMode() == EDITOR_TILE)
                                                    {
                                                        if (tileListAmount != 0)
                                                        {
                                                            for (int k = 0; k < tileListAmount; k++)
                                                            {
                                                                // The tile selection is kept as parallel X and Y
                                                                // arrays, indexed together up to tileListAmount.
                                                                world.gMap[world.getCurrentMap()].gTile[tileListX[k], tileListY[k]].setTexIdent(imageSelected);
                                                                world.gMap[world.getCurrentMap()].gTile[tileListX[k], tileListY[k]].texture = gameTex[imageSelected];
                                                            }
                                                        }
                                                        else
                                                        {
                                                            world.gMap[world.getCurrentMap()].gTile[(int)editor.getCurrentTile().X, (int)editor.getCurrentTile().Y].setTexIdent(imageSelected);
                                                            world.gMap[world.getCurrentMap()].gTile[(int)editor.getCurrentTile().X, (int)editor.getCurrentTile().Y].texture = gameTex[imageSelected];
                                                        }
                                                    }
                                                    else if (editor.getEditorMode() == EDITOR_OBJECT)
                                                    {
                                                        if (objListAmount != 0)
                                                        {
                                                            for (int k = 0; k < objListAmount; k++)
                                                            {
                                                                world.gMap[world.getCurrentMap()].gObject[objList[k]].setTexIdent(imageSelected);
                                                                world.gMap[world.getCurrentMap()].gObject[objList[k]].objTex = gameTex[imageSelected];
                                                            }
                                                        }
                                                        else
                                                        {
                                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].setTexIdent(imageSelected);
                                                            world.gMap[world.getCurrentMap()].gObject[editor.getCurrentObject()].objTex = gameTex[imageSelected];
                                                        }
                                                    }
                                                    imageMenu = false;
                                                    return;

                                                case 1:
                                                    return;

                                                // For example, from firstImage 14 scrolling down
                                                // gives 7, and from 7 it gives 0, while 6 or less
                                                // stays. Scrolling up from 133 gives 140, which then
                                                // stays.
                                                case 2: // Scroll down

                                                    // The image list scrolls by rows of 7. Scrolling
                                                    // down stops once firstImage is 6 or less, and
                                                    // scrolling up stops at 140.
                                                    if (firstImage <= 6)
                                                        break;
                                                    firstImage -= 7;
                                                    break;

                                                case 3: // Scroll up

                                                    if (firstImage >= 140)
                                                        break;
                                                    firstImage += 7;

                                                    break;

                                                default:
                                                    // An image button with any code other than
                                                    // 98 ends the frame.
                                                    if (imageButtons[j].getFunc1() != 98)
                                                        return;
                                                    break;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region General UI

                                // General editor buttons are tested in every slot, even after a
                                // toolkit or image hit whose switch only broke.
                                Rectangle menuBase;
                                menuBase = new Rectangle(menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getPosX(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getPosY(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getSizeX(), menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getSizeY());
                                if (mouseBase.Intersects(menuBase))
                                {
                                    playSound(SOUND_CLICK, false);
                                    switch (menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getFunc1())
                                    {
                                        case 0:
                                            // Switches the general editor menu and lets the scan
                                            // continue.
                                            menuGE.setCurMenu(menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getFunc2());
                                            break;

                                        case 1:
                                            unloadGame();
                                            gameState = STATE_MENU;
                                            menuUI.setCurMenu(1);
                                            break;

                                        case 2:
                                            editor.setEditorMode(menuGE.uiMenu[menuGE.getCurMenu()].uiButton[j].getFunc2());
                                            return;

                                        case 3:
                                            // Adds an object like toolkit code 1, but any failure
                                            // to add is not reported.
                                            world.gMap[world.getCurrentMap()].addObject((int)camera.X - 150 + 640, (int)camera.Y - 150 + 384, treeTex);
                                            objList[0] = world.gMap[world.getCurrentMap()].getObjectCount() - 1;
                                            objListAmount = 1;
                                            editor.setCurrentObject(world.gMap[world.getCurrentMap()].getObjectCount() - 1);
                                            editor.setEditorMode(EDITOR_OBJECT); // set to object window
                                            return;

                                        case 7:
                                            if (menuUI.getCurMenu() != 0)
                                            {
                                                if (gameDevice == null || !gameDevice.IsConnected)
                                                {
                                                    memoryCardPulled();
                                                    memorySelector = true;
                                                    return;
                                                }
                                            }
                                            if (gameDevice == null || !gameDevice.IsConnected)
                                            {
                                                result = Guide.BeginShowStorageDeviceSelector(null, null);
                                            }
                                            GameSaveRequested = true;
                                            errorTimer = DEFAULT_ERROR_TIMER;
                                            errorMsg = 13;
                                            return;

                                        case 8:
                                            // Starts test mode. The Big Button, or A, X, LB and RB
                                            // held together, return to the editor.
                                            beginTestEditor();
                                            return;

                                        case 10:
                                            helpMenuState = true;
                                            return;
                                    }
                                }
                                #endregion
                            }

                            #endregion

                            #region Object And Tile Selection

                            // Objects are hit-tested from the highest index down, in world space
                            // (pointer plus camera), so higher indices take priority where objects
                            // overlap.
                            for (int j = world.gMap[world.getCurrentMap()].getObjectCount() - 1; j >= 0; j--)
                            {
                                Vector2 mousePointerPos = mousePointer.getPos();
                                Rectangle mouseBase;
                                mouseBase.X = (int)mousePointerPos.X + (int)camera.X;
                                mouseBase.Y = (int)mousePointerPos.Y + (int)camera.Y;
                                mouseBase.Width = 1;
                                mouseBase.Height = 1;

                                Rectangle tempTest;
                                tempTest.X = world.gMap[world.getCurrentMap()].gObject[j].getPosX();
                                tempTest.Y = world.gMap[world.getCurrentMap()].gObject[j].getPosY();
                                tempTest.Width = (int)world.gMap[world.getCurrentMap()].gObject[j].getSize().X;
                                tempTest.Height = (int)world.gMap[world.getCurrentMap()].gObject[j].getSize().Y;

                                if (mouseBase.Intersects(tempTest))
                                {
                                    padState = GamePad.GetState(playerIndex);
                                    // Holding the right trigger adds the object to the selection
                                    // if it is not already there. A plain click selects it alone,
                                    // and clicking the object that is already current in object
                                    // mode opens its logic editor.
                                    if (padState.Triggers.Right > 0.0f)
                                    {
                                        if (!objectInList(j))
                                        {
                                            objList[objListAmount] = j;
                                            objListAmount++;
                                        }
                                    }
                                    else
                                    {
                                        if (editor.getCurrentObject() == j && editor.getEditorMode() == EDITOR_OBJECT)
                                        {
                                            editor.setEditorMode(EDITOR_LOCALLOGIC);
                                        }
                                        else
                                        {
                                            editor.setEditorMode(EDITOR_OBJECT);
                                        }

                                        editor.setCurrentObject(j);// next object to edit

                                        // Old entries are cleared to -1 before the single new one
                                        // is stored.
                                        for (int k = 0; k < objListAmount; k++)
                                        {
                                            objList[k] = -1;    // clear object list of selections
                                        }
                                        objList[0] = j;
                                        objListAmount = 1;
                                    }

                                    playSound(SOUND_CLICK, false);
                                    return;
                                }
                            }

                            // Runs only when no object was hit. Tile (j, k) covers j*TILE_SIZE to
                            // (j+1)*TILE_SIZE - 1 in world X, and likewise in Y. For example, with
                            // a TILE_SIZE of 64, world point (130, 70) hits tile (2, 1).
                            for (int j = 0; j < world.gMap[world.getCurrentMap()].getTileSizeW(); j++)
                            {
                                for (int k = 0; k < world.gMap[world.getCurrentMap()].getTileSizeH(); k++)
                                {
                                    Vector2 mousePointerPos = mousePointer.getPos();
                                    Rectangle mouseBase;
                                    mouseBase.X = (int)mousePointerPos.X + (int)camera.X;
                                    mouseBase.Y = (int)mousePointerPos.Y + (int)camera.Y;
                                    mouseBase.Width = 1;
                                    mouseBase.Height = 1;

                                    Rectangle tempTest;
                                    tempTest.X = j * TILE_SIZE;
                                    tempTest.Y = k * TILE_SIZE;
                                    tempTest.Width = TILE_SIZE;
                                    tempTest.Height = TILE_SIZE;

                                    if (mouseBase.Intersects(tempTest))
                                    {
                                        playSound(SOUND_CLICK, false);

                                        padState = GamePad.GetState(playerIndex);
                                        if (padState.Triggers.Right > 0.0f)
                                        {
                                            // With the right trigger held, the tile joins the
                                            // selection, up to 49 tiles. A plain click selects it
                                            // alone and opens the tile tool. The click sound plays
                                            // and the frame ends either way.
                                            if (!tileInList(j, k))
                                                if (tileListAmount < 49)
                                                {
                                                    tileListX[tileListAmount] = j;
                                                    tileListY[tileListAmount] = k;
                                                    tileListAmount++;
                                                    return;
                                                }

                                        }
                                        else
                                        {
                                            editor.setCurrentTile(new Vector2(j, k));
                                            for (int l = 0; l < tileListAmount; l++)
                                            {
                                                tileListX[l] = -1;
                                                tileListY[l] = -1;
                                            }
                                            tileListX[0] = j;
                                            tileListY[0] = k;
                                            tileListAmount = 1;
                                            editor.setEditorMode(EDITOR_TILE); // tile editor menu
                                        }
                                        return;
                                    }
                                }
                            }

                            #endregion
                        }

                        #endregion

                        else if (gameState == STATE_SPLASH)
                        {
                            // On the splash screen, A stops the intro sound and goes to the menu.
                            stopSound(SOUND_INTRO);
                            gameState = STATE_MENU;
                        }
                    }
                }

                #endregion

                #endregion

            }

            #endregion

            // Reached only when the controller loop ends on its own or by break. Every earlier
            // return in this method leaves before this call.
            base.Update(gameTime);
        }
    }
}
