using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the game in UI menu shell
    /// </summary>
    public class menuShell
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public menuShell() 
        {
            // Builds all 10 menus up front, each with its own buttons and texts.
            for (int i = 0; i < 10; i++) {
                uiMenu[i] = new menu();
            }
        }

        /// <summary>
        /// Sets the id of the currently open menu
        /// </summary>
        /// <param name="menuID">menu id</param>
        public void setCurMenu(int menuID)
        {
            // The id is not checked against the 10-entry uiMenu array. currentMenu starts at 0
            // because int fields default to zero.
            currentMenu = menuID;
        }

        /// <summary>
        /// Gets the id of the currently open menu
        /// </summary>
        /// <returns>menu id</returns>
        public int getCurMenu()
        {
            return currentMenu;
        }

        private int currentMenu;
        public menu[] uiMenu = new menu[10];
    }
}
