using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the object class for each world and map
    /// </summary>
    public class gameObject
    {
        /// <summary>
        /// Every object pre-allocates 50 sentences. logicCount says how many of them, counted from
        /// index 0, are in use.
        /// </summary>
        private const int DEFAULT_LOGIC_COUNT = 50;     //default number of logic in each sentences group
        public gameLogic[] gLogic;                      //logic for the object

        /// <summary>
        /// Constructor
        /// </summary>
        public gameObject() 
        {
            pos.X = 0.0f;
            pos.Y = 0.0f;
            size.X = 0.0f;
            size.Y = 0.0f;
            texIdent = 28;      //first texture slot, blank one
            layer = 0;      //default layer, the background
            logicCount = 0;
            // All 50 slots are filled now, so gLogic entries are never null and callers can write
            // into any slot without allocating.
            gLogic = new gameLogic[DEFAULT_LOGIC_COUNT];
            for (int i = 0; i < DEFAULT_LOGIC_COUNT; i++)
            {
                gLogic[i] = new gameLogic();
            }

            solid = 1;          //collides with player
            visible = 1;        //visible
            life = 1;           //not dead
            score = 0;          //no score plus for touching
        }

        /// <summary>
        /// Deep copies object
        /// </summary>
        /// <returns>deep copy of the object</returns>
        public gameObject Clone()
        {
            // Starts from a fresh object, so the copy owns its own gLogic array. objTex is copied
            // by reference and shared. Only the first logicCount sentences are copied; the rest
            // keep constructor defaults.
            gameObject newObj= new gameObject();
            // Takes the whole position, not getPosX and getPosY, which truncate: (12.7, 3.2) stays
            // (12.7, 3.2).
            newObj.setPos(this.getPos().X, this.getPos().Y);
            newObj.setSize(this.getSize().X, this.getSize().Y);
            newObj.objTex = this.objTex;
            newObj.texIdent = this.texIdent;
            newObj.logicCount = this.logicCount;
            newObj.layer = this.layer;
            newObj.solid = this.solid;
            newObj.visible = this.visible;
            newObj.life = this.life;
            newObj.score = this.score;
            for (int i = 0; i < logicCount; i++)
            {
                for (int j = 0; j < gameLogic.LOGIC_ID_AMOUNT; j++)
                {
                    // Copies id by id into the new object's sentences, so no sentence is shared
                    // with the source.
                    newObj.gLogic[i].setLogicId(j, this.gLogic[i].getLogicId(j));
                }
                newObj.gLogic[i].setExecuted(this.gLogic[i].getExecuted());
                newObj.gLogic[i].setExecutedTime(this.gLogic[i].getExecutedTime());
            }
            return newObj;
        }

        /// <summary>
        /// Shallow copies object
        /// </summary>
        /// <returns>Shallow copy of object</returns>
        public gameObject shallowCopy()
        {
            return (gameObject)this.MemberwiseClone();
        }

        /// <summary>
        /// Deletes logic sentence from the object
        /// </summary>
        /// <param name="sentence">Position of logic sentence</param>
        public void deleteLogic(int sentence)
        {
            // Shifts each later sentence down one slot by cloning, then clears the ids in the last
            // used slot. Example: logicCount 3, delete 0 moves slots 1 and 2 to 0 and 1, zeroes
            // the ids in slot 2, and leaves logicCount 2.
            if (sentence < logicCount)
            {
                for (int i = sentence; i < logicCount - 1; i++)
                {
                    gLogic[i] = gLogic[i + 1].Clone();
                }
                for (int i = 0; i < gameLogic.LOGIC_ID_AMOUNT; i++)
                {
                    // Only the ids are reset. The executed flag and time in that slot are left as
                    // they were.
                    gLogic[logicCount - 1].setLogicId(i, 0);
                }
                logicCount--;
            }
        }

        /// <summary>
        /// Copies a logic sentence in the object
        /// </summary>
        /// <param name="sentence">Position of logic sentence</param>
        /// <returns>If logic sentence was created</returns>
        public bool copyLogic(int sentence)
        {
            // Appends a clone of the sentence at index logicCount. If the index is past the used
            // range, or the capacity check fails, nothing changes and the method returns false.
            if (sentence < logicCount && logicCount + 1 < DEFAULT_LOGIC_COUNT)
            {
                gLogic[logicCount] = gLogic[sentence].Clone();
                logicCount++;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the postion of the object
        /// </summary>
        /// <param name="x">X position</param>
        /// <param name="y">Y position</param>
        public void setPos(float x, float y)
        {
            pos.X = x;
            pos.Y = y;
        }

        /// <summary>
        /// Moves the object a specified amount of pixels
        /// </summary>
        /// <param name="x">X position</param>
        /// <param name="y">Y position</param>
        public void movePos(float x, float y)
        {
            // Adds the offset to the current position; setPos replaces the position instead.
            pos.X += x;
            pos.Y += y;
        }

        /// <summary>
        /// Gets the object's Position
        /// </summary>
        /// <returns>Entire Position</returns>
        public Vector2 getPos()
        {
            // Vector2 is a struct, so the caller receives a copy and cannot change pos through it.
            return pos;
        }

        /// <summary>
        /// Gets the object's X position
        /// </summary>
        /// <returns>X Position</returns>
        public int getPosX()
        {
            // The cast truncates toward zero: 12.7 becomes 12 and -3.5 becomes -3.
            return (int)pos.X;
        }

        /// <summary>
        /// Gets the object's Y position
        /// </summary>
        /// <returns>Y Position</returns>
        public int getPosY()
        {
            return (int)pos.Y;
        }

        /// <summary>
        /// Sets the size of the object
        /// </summary>
        /// <param name="x">widht</param>
        /// <param name="y">height</param>
        public void setSize(float x, float y)
        {
            size.X = x;
            size.Y = y;
        }

        /// <summary>
        /// Gets the size of the object
        /// </summary>
        /// <returns>size of the object</returns>
        public Vector2 getSize()
        {
            return size;
        }

        /// <summary>
        /// Sets the id for the object's texture
        /// </summary>
        /// <param name="ident">object texture id</param>
        public void setTexIdent(int ident)
        {
            texIdent = ident;
        }

        /// <summary>
        /// Gets the object's texture id
        /// </summary>
        /// <returns>object texture id</returns>
        public int getTexIdent()
        {
            return texIdent;
        }

        /// <summary>
        /// Sets the layer the object is on
        /// </summary>
        /// <param name="layerNum">Which Level it is on</param>
        public void setLayer(int layerNum)
        {
            layer = layerNum;
        }

        /// <summary>
        /// Gets which level the object is on
        /// </summary>
        /// <returns>Level</returns>
        public int getLayer()
        {
            return layer;
        }

        /// <summary>
        /// Sets the count of the logic sentences in the object
        /// </summary>
        /// <param name="count">count of logic sentences</param>
        public void setLogicCount(int count)
        {
            // Not checked against the 50 allocated sentences. Clone and copy loops read this many
            // slots.
            logicCount = count;
        }

        /// <summary>
        /// Gets the count of logic sentences in the object
        /// </summary>
        /// <returns>logic sentence count</returns>
        public int getLogicCount()
        {
            return logicCount;
        }

        /// <summary>
        /// Sets the life state of the object
        /// </summary>
        /// <param name="state">whether life or death state</param>
        public void setLifeState(int state)
        {
            life = state;
        }

        /// <summary>
        /// Gets the life state of the object
        /// </summary>
        /// <returns>life or death</returns>
        public int getLifeState()
        {
            return life;
        }

        /// <summary>
        /// Sets the visible state of the object
        /// </summary>
        /// <param name="state">whether the object is visible or not</param>
        public void setVisibleState(int state)
        {
            visible = state;
        }

        /// <summary>
        /// Gets the visible state of the object
        /// </summary>
        /// <returns>Whether the object if visible</returns>
        public int getVisibleState()
        {
            return visible;
        }

        /// <summary>
        /// Sets the solide state of the object
        /// </summary>
        /// <param name="state">whether the object collides with the player or not</param>
        public void setSolidState(int state)
        {
            solid = state;
        }

        /// <summary>
        /// Gets the solid state of the object
        /// </summary>
        /// <returns>Whether the object collides with the player</returns>
        public int getSolidState()
        {
            return solid;
        }

        /// <summary>
        /// Sets the score the object holds
        /// </summary>
        /// <param name="newScore">the new object's score</param>
        public void setScore(int newScore)
        {
            score = newScore;
        }

        /// <summary>
        /// Gets the score of an object
        /// </summary>
        /// <returns>the object's score</returns>
        public int getScore()
        {
            return score;
        }

        private Vector2 pos;
        private Vector2 size;
        /// <summary>
        /// objTex is public and null by default. Clone and copyObject share the same reference
        /// rather than copying the texture.
        /// </summary>
        public Texture2D objTex;
        private int texIdent;   //the id for the texture w/o counting backgrounds
        private int layer;      //layer the object is on.  Background equals 0, game piece would equal 1, and menus would equal 2, and so forth.
        private int logicCount;
        /// <summary>
        /// solid, visible and life are ints used as flags. The constructor sets each to 1.
        /// </summary>
        private int solid;
        private int visible;
        private int life;
        private int score;
    }
}
