extern alias Game;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game::Xbox_360_Test_One;
using GamePad = Game::Microsoft.Xna.Framework.Input.GamePad;
using Guide = Game::Microsoft.Xna.Framework.GamerServices.Guide;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Xbox_360_Test_One.Tests
{
    /// <summary>
    /// Runs the real Game1 frame by frame under a temp storage device, with the keyboard pad
    /// of the controller stand-in pressed by the test.
    /// </summary>
    sealed class Driver : IDisposable
    {
        public readonly Game1 Game;
        public readonly string Storage;
        private readonly HashSet<Keys> held = new HashSet<Keys>();

        public Driver()
        {
            Storage = Path.Combine(Path.GetTempPath(), "storage-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("STORAGE_DEVICE_ROOT", Storage);
            Guide.SimulateTrialMode = true;
            GamePad.KeyboardSource = () => new KeyboardState(held.ToArray());
            // a disposed Game shuts the sound system down but leaves it marked as up: bring it
            // up again for the next Game
            typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            SoundEffect.Initialize();
            Game = new Game1();
            Game.IsFixedTimeStep = false;
            Game.InactiveSleepTime = TimeSpan.Zero;
            Frame();
        }

        public string Container
        {
            get { return Path.Combine(Storage, "VC Storage"); }
        }

        public void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
                Game.RunOneFrame();
        }

        /// <summary>
        /// Runs frames until the condition holds, failing after the limit.
        /// </summary>
        public void Until(Func<bool> condition, int limit = 1000)
        {
            for (int i = 0; i < limit && !condition(); i++)
                Frame();
            Assert.True(condition(), "condition not reached in " + limit + " frames");
        }

        public void Hold(params Keys[] keys)
        {
            held.UnionWith(keys);
        }

        public void Release()
        {
            held.Clear();
        }

        /// <summary>
        /// Holds the keys for one frame, then lets go for two (a frame that ends early keeps
        /// the press pending until the next).
        /// </summary>
        public void Press(params Keys[] keys)
        {
            Hold(keys);
            Frame();
            Release();
            Frame(2);
        }

        /// <summary>
        /// Steers the pointer with the left stick until it is within one step of (x, y).
        /// </summary>
        public void PointAt(float x, float y)
        {
            for (int i = 0; i < 200; i++)
            {
                Vector2 pos = Pointer;
                Release();
                if (pos.X < x - 8) Hold(Keys.Right);
                if (pos.X > x + 8) Hold(Keys.Left);
                if (pos.Y < y - 8) Hold(Keys.Down);
                if (pos.Y > y + 8) Hold(Keys.Up);
                if (held.Count == 0)
                    return;
                Frame();
            }
            Release();
            Assert.Fail("pointer did not reach " + x + "," + y);
        }

        public void Click(float x, float y, params Keys[] keys)
        {
            PointAt(x, y);
            Press(keys.Length == 0 ? new[] { Keys.A } : keys);
        }

        /// <summary>
        /// Draws one frame into a picture and counts its white (text) pixels inside the area,
        /// given on the game's 1280x720 screen.
        /// </summary>
        public int WhiteIn(Rectangle area)
        {
            GraphicsDevice device = Game.GraphicsDevice;
            int width = device.PresentationParameters.BackBufferWidth;
            int height = device.PresentationParameters.BackBufferHeight;
            using (RenderTarget2D target = new RenderTarget2D(device, width, height))
            {
                device.SetRenderTarget(target);
                typeof(Game1).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, new object[] { new GameTime() });
                device.SetRenderTarget(null);
                Color[] pixels = new Color[width * height];
                target.GetData(pixels);
                int count = 0;
                for (int y = area.Top * height / 720; y < area.Bottom * height / 720; y++)
                    for (int x = area.Left * width / 1280; x < area.Right * width / 1280; x++)
                        if (pixels[y * width + x] == Color.White)
                            count++;
                return count;
            }
        }

        public Vector2 Pointer
        {
            get { return Get<gameObject>("mousePointer").getPos(); }
        }

        public int State
        {
            get { return Get<int>("gameState"); }
        }

        public int Menu
        {
            get { return Get<menuShell>("menuUI").getCurMenu(); }
        }

        public gameWorld World
        {
            get { return Get<gameWorld>("world"); }
        }

        public gameEditor Editor
        {
            get { return Get<gameEditor>("editor"); }
        }

        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(Game);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// From the start: B closes the welcome help, A skips the splash screens, Start picks
        /// the storage device and menu 1 shows.
        /// </summary>
        public void ToMenu1()
        {
            Press(Keys.B);
            Press(Keys.A);
            Until(() => State == 0);
            Press(Keys.Enter);
            Until(() => Menu == 1);
        }

        /// <summary>
        /// Menu 3, Create New Game, the name on the keyboard's line: the editor opens.
        /// </summary>
        public void ToEditor(string name)
        {
            ToMenu1();
            Click(250, 370);
            Console.SetIn(new StringReader(name + "\n"));
            Click(337, 407);
            Until(() => State == 4);
        }

        /// <summary>
        /// On menu 2 or 3: scrolls the list to the file and picks its row.
        /// </summary>
        public void SelectFile(string name)
        {
            int index = Array.IndexOf(Get<string[]>("fileNameList"), name);
            Assert.True(index >= 0, name + " is not listed");
            while (index - Get<int>("firstFile") > 9)
                Click(830, 600);
            Click(890, 265 + 30 * (index - Get<int>("firstFile")));
            Assert.Equal(index, Get<int>("selectedFile"));
        }

        /// <summary>
        /// Menu 2, the file, Begin Game: the game plays.
        /// </summary>
        public void Play(string name)
        {
            ToMenu1();
            Click(250, 260);
            SelectFile(name);
            Click(337, 337);
            Assert.Equal(1, State);
        }

        public void Dispose()
        {
            Release();
            Game.Dispose();
            if (Directory.Exists(Storage))
                Directory.Delete(Storage, true);
        }
    }
}
