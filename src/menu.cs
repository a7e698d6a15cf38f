using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the In Game UI Menu class
    /// </summary>
    public class menu
    {
        /// <summary>
        /// This is the Game UI menu class
        /// </summary>
        public menu() 
        {
            // Fills every slot so that none of the 30 buttons or 11 texts is null after
            // construction.
            for (int i = 0; i < 30; i++) {
                uiButton[i] = new buttonui();
            }
            for (int i = 0; i < 11; i++) {
                uiText[i] = new text();
            }
        }
        public Texture2D backTex;
        public buttonui[] uiButton = new buttonui[30];
        public text[] uiText = new text[11];
    }
}
