// Stand-in for the XNA 3.1 sprite batch settings that MonoGame dropped: the blend and state-saving
// modes, and the Begin overload that takes them, handed on to MonoGame's own Begin.
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        None,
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
            BlendState blendState = blendMode == SpriteBlendMode.AlphaBlend ? BlendState.AlphaBlend : BlendState.Opaque;
            spriteBatch.Begin(sortMode, blendState, null, null, null, null, transformMatrix);
        }
    }
}
