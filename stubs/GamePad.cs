// Stand-in for the Xbox 360 controller (a device). A pad that MonoGame sees is handed on to
// MonoGame's own GamePad; player One without a pad is the keyboard:
//   arrows = left stick, I/J/K/L = right stick, T/F/G/H = D-pad up/left/down/right,
//   A/B/X/Y = buttons, Enter = Start, Escape = Back, Home = Big Button,
//   Q/E = left/right shoulder, 1/3 = left/right trigger, C/V = left/right stick click.
extern alias MonoGame;

using System;
using Real = MonoGame::Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.Input
{
    public struct GamePadCapabilities
    {
        public GamePadType GamePadType { get; internal set; }
    }

    public static class GamePad
    {
        /// <summary>
        /// Where the keyboard pad reads its keys; a test may hand in its own.
        /// </summary>
        public static Func<KeyboardState> KeyboardSource = Keyboard.GetState;

        private static Vector2[] vibration = new Vector2[4];

        private static bool keyboardPad(PlayerIndex playerIndex)
        {
            return playerIndex == PlayerIndex.One && !Real.GamePad.GetState(playerIndex).IsConnected;
        }

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            GamePadState real = Real.GamePad.GetState(playerIndex);
            if (playerIndex != PlayerIndex.One || real.IsConnected)
                return real;

            KeyboardState keys = KeyboardSource();
            Buttons buttons = 0;
            if (keys.IsKeyDown(Keys.A)) buttons |= Buttons.A;
            if (keys.IsKeyDown(Keys.B)) buttons |= Buttons.B;
            if (keys.IsKeyDown(Keys.X)) buttons |= Buttons.X;
            if (keys.IsKeyDown(Keys.Y)) buttons |= Buttons.Y;
            if (keys.IsKeyDown(Keys.Enter)) buttons |= Buttons.Start;
            if (keys.IsKeyDown(Keys.Escape)) buttons |= Buttons.Back;
            if (keys.IsKeyDown(Keys.Home)) buttons |= Buttons.BigButton;
            if (keys.IsKeyDown(Keys.Q)) buttons |= Buttons.LeftShoulder;
            if (keys.IsKeyDown(Keys.E)) buttons |= Buttons.RightShoulder;
            if (keys.IsKeyDown(Keys.C)) buttons |= Buttons.LeftStick;
            if (keys.IsKeyDown(Keys.V)) buttons |= Buttons.RightStick;

            return new GamePadState(
                new GamePadThumbSticks(axes(keys, Keys.Left, Keys.Right, Keys.Down, Keys.Up), axes(keys, Keys.J, Keys.L, Keys.K, Keys.I)),
                new GamePadTriggers(keys.IsKeyDown(Keys.D1) ? 1.0f : 0.0f, keys.IsKeyDown(Keys.D3) ? 1.0f : 0.0f),
                new GamePadButtons(buttons),
                new GamePadDPad(state(keys, Keys.T), state(keys, Keys.G), state(keys, Keys.F), state(keys, Keys.H)));
        }

        public static GamePadCapabilities GetCapabilities(PlayerIndex playerIndex)
        {
            GamePadCapabilities capabilities = new GamePadCapabilities();
            if (keyboardPad(playerIndex))
                capabilities.GamePadType = GamePadType.GamePad;
            else
                capabilities.GamePadType = Real.GamePad.GetCapabilities(playerIndex).GamePadType;
            return capabilities;
        }

        /// <summary>
        /// Sets the motors of a real pad; the keyboard pad keeps the speeds it was given.
        /// </summary>
        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            vibration[(int)playerIndex] = new Vector2(leftMotor, rightMotor);
            if (keyboardPad(playerIndex))
                return true;
            return Real.GamePad.SetVibration(playerIndex, leftMotor, rightMotor);
        }

        private static Vector2 axes(KeyboardState keys, Keys left, Keys right, Keys down, Keys up)
        {
            return new Vector2((keys.IsKeyDown(right) ? 1.0f : 0.0f) - (keys.IsKeyDown(left) ? 1.0f : 0.0f),
                (keys.IsKeyDown(up) ? 1.0f : 0.0f) - (keys.IsKeyDown(down) ? 1.0f : 0.0f));
        }

        private static ButtonState state(KeyboardState keys, Keys key)
        {
            return keys.IsKeyDown(key) ? ButtonState.Pressed : ButtonState.Released;
        }
    }
}
