// Stand-in for the XNA 3.1 sprite batch settings that MonoGame dropped: the blend and state-saving
// modes, and the Begin overload that takes them, handed on to MonoGame's own Begin.
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        AlphaBlend,
    }

    public enum SaveStateMode
    {
        None,
    }

    public static class SpriteBatchExtensions
    {
        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix)
        {
            // XNA drew sprites of the same depth in the order they were given; MonoGame's
            // back-to-front sort mixes them up. Every sprite here is drawn at depth 0, so the call
            // order (Deferred) is the back-to-front order.
            if (sortMode == SpriteSortMode.BackToFront)
                sortMode = SpriteSortMode.Deferred;
            spriteBatch.Begin(sortMode, BlendState.AlphaBlend, null, null, null, null, transformMatrix);
        }
    }
}
