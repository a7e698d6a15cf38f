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
        /// Reports whether the active controller currently shows the input in sentence. sentence[0]
        /// picks the control (8 through 29) and sentence[1] picks the state: 0 asks for pressed or
        /// deflected, any other value asks for released or centred. Codes outside 8 to 29 fall
        /// through the switch and give false. sentence must have at least two elements, or indexing
        /// throws. Returns false when allowInput is off, when no pad passes the filters, or when
        /// the active pad does not match.
        /// </summary>
        private bool checkInput(int[] sentence)
        {
            // The default PlayerIndex is PlayerIndex.One. P is only read after a branch below has
            // set it, because each branch either continues or assigns P for the current slot.
            PlayerIndex P = new PlayerIndex(); //Initialized in loop
            // Nothing in this method ever sets exit to true, so the loop always visits all four
            // slots unless a case returns.
            bool exit = false;
            if (allowInput == true)
            {
                // Slots 0 to 3 map to PlayerIndex.One to Four. Only the slot equal to
                // activeController gets as far as the switch. If activeController is outside 0 to
                // 3, every slot is skipped and the method returns false.
                for (int playerCount = 0; playerCount <= 3; playerCount++)
                {
                    if (exit == true)
                    {
                        break;
                    }
                    if (playerCount == 0)
                    {
                        // A disconnected pad is skipped before its capabilities are read, so no
                        // input is taken from an empty port.
                        if (GamePad.GetState(PlayerIndex.One).IsConnected == false)
                            continue;
                        // Guitar and AlternateGuitar controllers are left out, since their sticks
                        // and buttons do not follow the standard gamepad layout tested below.
                        if (GamePad.GetCapabilities(PlayerIndex.One).GamePadType == GamePadType.Guitar)
                            continue;
                        // The activeController test sits on the same line as the AlternateGuitar
                        // test, so a non-active slot is still skipped only after its connection
                        // and type have been checked.
                        if (GamePad.GetCapabilities(PlayerIndex.One).GamePadType == GamePadType.AlternateGuitar || playerCount != activeController)
                            continue;
                        P = PlayerIndex.One;
                    }
                    else if (playerCount == 1)
                    {
                        if (GamePad.GetState(PlayerIndex.Two).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Two).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Two).GamePadType == GamePadType.AlternateGuitar || playerCount != activeController)
                            continue;
                        P = PlayerIndex.Two;
                    }
                    else if (playerCount == 2)
                    {
                        if (GamePad.GetState(PlayerIndex.Three).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Three).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Three).GamePadType == GamePadType.AlternateGuitar || playerCount != activeController)
                            continue;
                        P = PlayerIndex.Three;
                    }
                    else if (playerCount == 3)
                    {
                        if (GamePad.GetState(PlayerIndex.Four).IsConnected == false)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Four).GamePadType == GamePadType.Guitar)
                            continue;
                        if (GamePad.GetCapabilities(PlayerIndex.Four).GamePadType == GamePadType.AlternateGuitar || playerCount != activeController)
                            continue;
                        P = PlayerIndex.Four;
                    }

                    // Each case reads a fresh GamePad.GetState(P), so the answer reflects the pad
                    // at the moment of the call. Two calls in the same frame can disagree if the
                    // input changes between them.
                    switch (sentence[0])
                    {
                        // For the stick codes 8 to 15, "pressed" means any deflection of the right
                        // sign on that axis, with no threshold. "Released" needs the axis to be
                        // exactly 0. With the default dead zone a resting stick reads 0, but a
                        // stick held slightly off-centre reads neither pressed in the other
                        // direction nor released. For example, Left.Y = 0.1 satisfies code 8
                        // pressed, fails code 9 pressed and fails both released checks.
                        case 8:
                            // A released check on one axis does not look at direction. For
                            // example, code 8 with sentence[1] = 1 and code 9 with sentence[1] = 1
                            // both pass whenever Left.Y is 0.
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.Y > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.Y == 0)
                                {
                                    return true;
                                }
                            }
                            // A failed test breaks out of the switch and the loop goes on to the
                            // next slot. Later slots are not the active controller, so the method
                            // ends up returning false.
                            break;
                        case 9:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.Y < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // X-axis codes are ordered left then right (10 before 11, and 14 before
                        // 15). Y-axis codes are ordered up then down (8 before 9, and 12 before
                        // 13). In XNA, positive Y is up.
                        case 10:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.X < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 11:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.X > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Left.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 12:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.Y > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 13:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.Y < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.Y == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 14:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.X < 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 15:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.X > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).ThumbSticks.Right.X == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        // D-pad, face buttons, Start/Back and shoulders (16 to 25, 28 and 29)
                        // compare against ButtonState directly. They have no dead-zone or partial
                        // state.
                        case 16:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).DPad.Up == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).DPad.Up == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 17:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).DPad.Down == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).DPad.Down == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 18:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).DPad.Left == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).DPad.Left == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 19:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).DPad.Right == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).DPad.Right == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 20:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.A == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.A == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 21:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.B == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.B == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 22:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.X == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.X == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 23:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.Y == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.Y == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 24:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.Start == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.Start == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 25:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.Back == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.Back == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;

                        // The trigger codes put the right trigger (26) before the left (27). The
                        // shoulder codes follow the same order, with right (28) before left (29).
                        // Any nonzero trigger value counts as pressed, and only exactly 0 counts
                        // as released.
                        case 26:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Triggers.Right > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Triggers.Right == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 27:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Triggers.Left > 0)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Triggers.Left == 0)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 28:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.RightShoulder == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.RightShoulder == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                        case 29:
                            if (sentence[1] == 0)
                            {
                                if (GamePad.GetState(P).Buttons.LeftShoulder == ButtonState.Pressed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (GamePad.GetState(P).Buttons.LeftShoulder == ButtonState.Released)
                                {
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            // Reached when input is disallowed, when no connected non-guitar pad is at
            // activeController, when the code in sentence[0] is not handled, or when the requested
            // state does not hold.
            return false;
        }
    }
}
