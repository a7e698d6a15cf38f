using System;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is Game UI text class
    /// </summary>
    public class text
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public text() 
        {
            // Starts at the origin with an empty string, so getString on a text that was never set
            // returns "" rather than null.
            posX = 0;
            posY = 0;
            textString = "";
        }

        /// <summary>
        /// Set the position of the text
        /// </summary>
        /// <param name="x">x location</param>
        /// <param name="y">y location</param>
        public void setPos(int x, int y)
        {
            posX = x;
            posY = y;
        }

        /// <summary>
        /// Move the text a specified amount of pixels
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
        /// Sets the new string for the text
        /// </summary>
        /// <param name="newString">New String Value</param>
        public void setString(string newString)
        {
            // Stored as given, so null is accepted and getString then returns null.
            textString = newString;
        }

        /// <summary>
        /// Gets the text's string value
        /// </summary>
        /// <returns>Text's String Value</returns>
        public string getString()
        {
            return textString;
        }

        /// <summary>
        /// Position in screen pixels; setPos and movePos accept any int, including off-screen
        /// values.
        /// </summary>
        private int posX;
        private int posY;
        private string textString;
    }
}
