using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the In Game Button UI Element
    /// </summary>
    public class buttonui
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public buttonui() 
        {
            // Position and size start at zero. All three function ids start at 99, and getFunc1-3
            // return 99 until the matching setter is called.
            posX = 0;
            posY = 0;
            sizeX = 0;
            sizeY = 0;
            func1 = 99;
            func2 = 99;
            func3 = 99;
        }

        /// <summary>
        /// Set the position of the button
        /// </summary>
        /// <param name="x">x location</param>
        /// <param name="y">y location</param>
        public void setPos(int x, int y)
        {
            posX = x;
            posY = y;
        }

        /// <summary>
        /// Move the button a specified amount of pixels
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void movePos(int x, int y)
        {
            // Adds the offset to the current position; setPos replaces the position instead.
            posX += x;
            posY += y;
        }

        /// <summary>
        /// Gets x position on screen
        /// </summary>
        /// <returns>x position</returns>
        public int getPosX()
        {
            return posX;
        }

        /// <summary>
        /// Gets y position on screen
        /// </summary>
        /// <returns>y position</returns>
        public int getPosY()
        {
            return posY;
        }

        /// <summary>
        /// Set dimensions of button
        /// </summary>
        /// <param name="x">width</param>
        /// <param name="y">height</param>
        public void setSize(int x, int y)
        {
            // Width and height are stored as given, with no check for zero or negative values.
            sizeX = x;
            sizeY = y;
        }

        /// <summary>
        /// Get buttons width
        /// </summary>
        /// <returns>width</returns>
        public int getSizeX()
        {
            return sizeX;
        }

        /// <summary>
        /// Get buttons height
        /// </summary>
        /// <returns></returns>
        public int getSizeY()
        {
            return sizeY;
        }

        /// <summary>
        /// Set 1st function to execute when pushed
        /// </summary>
        /// <param name="func">function id</param>
        public void setFunc1(int func)
        {
            // Any int is accepted as a function id; there is no range check in this class.
            func1 = func;
        }

        /// <summary>
        /// Set 2nd function to execute when pushed
        /// </summary>
        /// <param name="func">function id</param>
        public void setFunc2(int func)
        {
            func2 = func;
        }

        /// <summary>
        /// Set 3rd function to execute when pushed
        /// </summary>
        /// <param name="func">function id</param>
        public void setFunc3(int func)
        {
            func3 = func;
        }

        /// <summary>
        /// Gets 1st button function id
        /// </summary>
        /// <returns>function id</returns>
        public int getFunc1()
        {
            return func1;
        }

        /// <summary>
        /// Gets 2nd button function id
        /// </summary>
        /// <returns>function id</returns>
        public int getFunc2()
        {
            return func2;
        }

        /// <summary>
        /// Gets 3rd button function id
        /// </summary>
        /// <returns>function id</returns>
        public int getFunc3()
        {
            return func3;
        }

        /// <summary>
        /// Position and size are in screen pixels. The constructor does not set buttonTex, so it
        /// stays null until a caller assigns it.
        /// </summary>
        private int posX;
        private int posY;
        private int sizeX;
        private int sizeY;
        private int func1;
        private int func2;
        private int func3;
        public Texture2D buttonTex;
    }
}
