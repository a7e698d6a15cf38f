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
            spriteBatch.Begin(sortMode, BlendState.AlphaBlend, null, null, null, null, transformMatrix);
        }
    }
}
