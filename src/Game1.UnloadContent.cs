/*
 * Frees the game's loaded assets when the framework unloads content.
 */
using Microsoft.Xna.Framework;

namespace Xbox_360_Test_One
{
    public partial class Game1 : Game
    {
        protected override void UnloadContent()
        {
            // Disposes the assets this content manager has loaded.
            Content.Unload();
        }
    }
}
