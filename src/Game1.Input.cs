/*
 * Answers whether one gamepad control is in a requested state on the single controller slot chosen
 * by activeController. The two-element sentence works like this: its first element picks a stick
 * direction, trigger, bumper, D-pad direction or face/menu button through the S1_ constants, and
 * its second chooses between testing for the active state (0) and the idle state (any other
 * value). Nothing is read while allowInput is false. The four slots are walked in order, and each
 * one that is disconnected, reports a guitar-type pad, or differs from activeController is skipped
 * before the pad is queried. The first matching control returns true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Returns true as soon as a queried slot shows the requested state. It returns false when
        /// input is disallowed, when no slot passes the filters, or when the state does not hold.
        /// Whenever the switch is reached, sentence must be non-null with at least two elements,
        /// otherwise indexing throws. For example, {S1_A, 0} is true while A is held on the active
        /// pad, and {S1_A, 1} is true while A is up. A sentence[0] value that matches no case
        /// leaves the switch without a result, and the method ends with false.
        /// </summary>
        private bool checkInput(int[] sentence)
        {
            // The default PlayerIndex is PlayerIndex.One. playerIndex is only read after a branch
            // below has set it, because each branch either continues or assigns playerIndex for the
            // current slot.
            PlayerIndex playerIndex = new PlayerIndex(); //Initialized in loop
            // Checked at the top of each pass; once it is true, the loop stops before examining
            // any further slot.
            bool exit = false;
            // With allowInput false the whole body is skipped and the method returns false without
            // touching any pad, so callers see no input at all while it is cleared.
            if (allowInput == true)
            {
                // Slots 0 to 3 are mapped onto the four PlayerIndex values by the branches below.
                // Only the iteration whose controllerIndex equals activeController can get past
                // the filters, so the loop in effect locates that one slot and checks that it is
                // usable.
                for (int controllerIndex = 0; controllerIndex <= 3; controllerIndex++)
                {
                    // Tested before the slot filters so that, once set, no further slot is
                    // queried.
                    if (exit == true)
                    {
                        break;
                    }
                    // Each branch applies the same three filters for its own PlayerIndex. A
                    // continue moves to the next slot without reaching the switch, so a filtered
                    // slot never contributes a result.
                    if (controllerIndex == INDEX_CONTROLLER_1)
                    {
                        // A disconnected pad is skipped first, so the capability queries below
                        // only run for pads that are plugged in.
                        if (GamePad.GetState(PlayerIndex.One).IsConnected == false)
                            continue;
                        // Guitar-type controllers are excluded even when they sit in the active
                        // slot, so checkInput never reads a guitar's buttons or sticks, and a
                        // guitar in the active slot yields no result.
                        if (GamePad.GetCapabilities(PlayerIndex.One).GamePadType == GamePadType.Guitar)
                            continue;
                        // The activeController comparison shares this test with the
                        // AlternateGuitar check, so a connected standard pad on any other slot is
                        // skipped as well; only the slot matching activeController reaches the
                        // assignment.
                        if (GamePad.GetCapabilities(PlayerIndex.One).GamePadType == GamePadType.AlternateGuitar || controllerIndex != activeController)
                            continue;
                        // playerIndex now names the pad that every case in the switch will query.
                        playerIndex = PlayerIndex.One;
                    }
                    else if (controllerIndex == INDEX_CONTROLLER_2)
                    {
                        // Same connection, guitar and active-slot filters as the first slot,
                        // applied to PlayerIndex.Two.
                        if (GamePad.GetState(PlayerIndex.Two).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Two).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Two).GamePadType == GamePadType.AlternateGuitar || controllerIndex != activeController)
                            continue;
                        // Assigned only after all three filters pass for the second slot.
                        playerIndex = PlayerIndex.Two;
                    }
                    else if (controllerIndex == INDEX_CONTROLLER_3)
                    {
                        // Same filters again, for PlayerIndex.Three.
                        if (GamePad.GetState(PlayerIndex.Three).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Three).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Three).GamePadType == GamePadType.AlternateGuitar || controllerIndex != activeController)
                            continue;
                        playerIndex = PlayerIndex.Three;
                    }
                    else if (controllerIndex == INDEX_CONTROLLER_4)
                    {
                        // Same filters again, for PlayerIndex.Four.
                        if (GamePad.GetState(PlayerIndex.Four).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Four).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Four).GamePadType == GamePadType.AlternateGuitar || controllerIndex != activeController)
                            continue;
                        playerIndex = PlayerIndex.Four;
                    }

                    // Each case reads a fresh GamePad.GetState(playerIndex), so the answer reflects the pad
                    // at the moment of the call. Two calls in the same frame can disagree if the
                    // input changes between them.
                    switch (sentence[0])
                    {
                        // The stick cases count any nonzero value on the named axis in the named
                        // direction as active. Idle means that axis reads exactly 0. So for
                        // S1_LEFTUP with sentence[1] = 1, a stick pushed fully down (Y = -1) gives
                        // false: idle is the centered axis, not the opposite direction.
                        case S1_LEFTUP:
                            // sentence[1] == 0 selects the active test; every other value,
                            // negative ones included, selects the idle test.
                            if (sentence[1] == 0)
                            {
                                // On the XNA thumbstick the axes run from -1 to 1, and a positive
                                // Y is up.
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.Y > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.Y == 0)
                                {
                                    return true;
                                }
                            }
                            // break leaves only the switch, not the loop, so a failed test moves
                            // on to the next slot, and later slots are filtered out unless they
                            // match activeController.
                            break;
                        // Down mirrors up: active when Y < 0, idle when Y == 0. For example, Y =
                        // -0.4 with sentence[1] = 0 returns true.
                        case S1_LEFTDOWN:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.Y < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // The horizontal cases use the X axis, where a negative value means left.
                        case S1_LEFTLEFT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.X < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // X > 0 means right. The idle test is the same X == 0 check as in
                        // S1_LEFTLEFT, so both idle sentences give the same answer for any stick
                        // position.
                        case S1_LEFTRIGHT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.X > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Left.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // The right-stick cases repeat the left-stick rules against
                        // ThumbSticks.Right, with the same exact-zero meaning of idle.
                        case S1_RIGHTUP:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // Active when the right stick's Y is below 0; idle again requires Y to be
                        // exactly 0.
                        case S1_RIGHTDOWN:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // Active when the right stick's X is below 0.
                        case S1_RIGHTLEFT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.X < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // Active when the right stick's X is above 0; it shares its idle test with
                        // S1_RIGHTLEFT.
                        case S1_RIGHTRIGHT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.X > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).ThumbSticks.Right.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // The D-pad and button cases compare ButtonState, and idle is Released,
                        // the exact complement of Pressed. Unlike the stick cases, the active and
                        // idle answers for one control are therefore always opposite within a
                        // single read.
                        case S1_DPADUP:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).DPad.Up == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).DPad.Up == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        // D-pad down, with the same Pressed/Released pair as D-pad up.
                        case S1_DPADDOWN:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).DPad.Down == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).DPad.Down == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_DPADLEFT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).DPad.Left == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).DPad.Left == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_DPADRIGHT:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).DPad.Right == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).DPad.Right == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        // The face buttons A, B, X and Y, then Start and Back, all follow the same
                        // Pressed/Released pattern against the Buttons group.
                        case S1_A:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.A == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.A == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_B:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.B == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.B == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_X:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.X == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.X == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_Y:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Y == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Y == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        // Start and Back are read exactly like the face buttons, with no special
                        // handling.
                        case S1_START:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_BACK:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Back == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.Back == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;

                        // Triggers report a float from 0 to 1. Any pull above 0 counts as active,
                        // while idle requires exactly 0, so a trigger held at 0.1 is active and
                        // the idle test only passes once it is fully released.
                        case S1_RIGHTTRIGGER:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Triggers.Right > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Triggers.Right == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // The left trigger uses the same threshold rules as the right one.
                        case S1_LEFTTRIGGER:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Triggers.Left > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Triggers.Left == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // Bumpers are read as the RightShoulder and LeftShoulder buttons, with the
                        // same Pressed/Released tests as the other buttons.
                        case S1_RIGHTBUMPER:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.RightShoulder == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.RightShoulder == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case S1_LEFTBUMPER:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(playerIndex).Buttons.LeftShoulder == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(playerIndex).Buttons.LeftShoulder == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            // Reached when input is locked, when no slot passes its filters, when sentence[0]
            // matches no case, or when the requested state does not hold on the active pad.
            return false;
        }
    }
}
