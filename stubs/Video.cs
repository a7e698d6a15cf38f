// Stand-in for XNA's video playback (a renderer), which MonoGame does not have on DesktopGL: the
// player keeps the real play, pause and loop state and hands out a blank frame. The video asset
// is a placeholder holding the frame's width and height, read by VideoContentReader below.
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class Video
    {
        internal Video(Texture2D frame)
        {
            Frame = frame;
        }

        internal Texture2D Frame { get; }
    }

    public sealed class VideoPlayer
    {
        private Video video;

        public bool IsLooped { get; set; }

        public MediaState State { get; private set; } = MediaState.Stopped;

        public void Play(Video video)
        {
            this.video = video;
            State = MediaState.Playing;
        }

        public void Pause()
        {
            if (State == MediaState.Playing)
                State = MediaState.Paused;
        }

        public void Resume()
        {
            if (State == MediaState.Paused)
                State = MediaState.Playing;
        }

        /// <summary>
        /// The frame on show: blank, as the placeholder video has no pictures.
        /// </summary>
        public Texture2D GetTexture()
        {
            return video == null ? null : video.Frame;
        }
    }

    public sealed class VideoContentReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            int width = input.ReadInt32();
            int height = input.ReadInt32();
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService));
            Texture2D frame = new Texture2D(graphics.GraphicsDevice, width, height);
            Color[] pixels = new Color[width * height];
            Array.Fill(pixels, Color.Black);
            frame.SetData(pixels);
            return new Video(frame);
        }
    }
}
