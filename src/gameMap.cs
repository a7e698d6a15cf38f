using System;
using System.Linq;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This class is the data needed for a game world map
    /// </summary>
    public class gameMap
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public gameMap() 
        {
            // The full 80x80 grid is always allocated. tileSizeW and tileSizeH only mark the part
            // in use (20x20 by default), so resizing up to 80 needs no new array.
            gTile = new gameTile[DEFAULT_MAP_SIZE, DEFAULT_MAP_SIZE];
            for(int i=0; i< DEFAULT_MAP_SIZE; i++){
                for(int j=0; j< DEFAULT_MAP_SIZE; j++){
                    gTile[i, j] = new gameTile();
                }
            }
            // All 150 objects and 50 map sentences are created up front. objectCount and
            // logicCount mark how many are live, counted from index 0.
            gObject = new gameObject[DEFAULT_OBJECT_COUNT];
            for (int i = 0; i < DEFAULT_OBJECT_COUNT; i++) {
                gObject[i] = new gameObject();
            }

            logicCount = 0;
            gLogic = new gameLogic[DEFAULT_LOGIC_COUNT];
            for (int i = 0; i < DEFAULT_LOGIC_COUNT; i++) {
                gLogic[i] = new gameLogic();
            }

            tileSizeW = 20;     //default width of tile count
            tileSizeH = 20;     //default height of tile count
            objectCount = 0;
        }

        /// <summary>
        /// Deep copies the map
        /// </summary>
        /// <returns>deep copy of map</returns>
        public gameMap Clone()
        {
            // Copies only the live objects, the tiles inside tileSizeW by tileSizeH, and the live
            // sentences, with their counts and the map size. Everything else in the new map keeps
            // constructor defaults.
            gameMap newMap = new gameMap();
            for (int i = 0; i < objectCount; i++)
            {
                newMap.gObject[i] = this.gObject[i].Clone();
            }
            for (int i = 0; i < tileSizeW; i++)
            {
                for (int j = 0; j < tileSizeH; j++)
                {
                    // Each tile is a new object, but it shares the source tile's Texture2D.
                    newMap.gTile[i,j] = this.gTile[i,j].shallowCopy();
                }
            }

            for (int i = 0; i < logicCount; i++)
            {
                newMap.gLogic[i] = this.gLogic[i].Clone();
            }
            newMap.objectCount = objectCount;
            newMap.logicCount = logicCount;
            newMap.tileSizeW = tileSizeW;
            newMap.tileSizeH = tileSizeH;

            return newMap;
        }

        /// <summary>
        /// Shallow copies the map
        /// </summary>
        /// <returns>Shallow copy of map</returns>
        public gameMap shallowCopy()
        {
            return (gameMap)this.MemberwiseClone();
        }

        /// <summary>
        /// Deletes logic sentence from the map
        /// </summary>
        /// <param name="sentence">Position of logic sentence</param>
        public void deleteLogic(int sentence)
        {
            // Shifts later sentences down one slot by cloning, clears the ids in the last used
            // slot, and lowers logicCount by one.
            if (sentence < logicCount)
            {
                for (int i = sentence; i < logicCount - 1; i++)
                {
                    gLogic[i] = gLogic[i + 1].Clone();
                }
                for (int i = 0; i < gameLogic.LOGIC_ID_AMOUNT; i++)
                {
                    gLogic[logicCount - 1].setLogicId(i, 0);
                }
                logicCount--;
            }
        }

        /// <summary>
        /// Copies a logic sentence in the map
        /// </summary>
        /// <param name="sentence">Position of logic sentence</param>
        /// <returns>If logic sentence was created</returns>
        public bool copyLogic(int sentence)
        {
            // Appends a clone of the given sentence at index logicCount. Returns false with no
            // change when the index is past the used range or the capacity check fails.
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
        /// Sets the width of the map
        /// </summary>
        /// <param name="size">size of map</param>
        public void setTileSizeW(int size)
        {
            // Not checked against the 80-wide grid. Clone and the world copy loops index gTile up
            // to this value, so keep it at 80 or less.
            tileSizeW = size;
        }

        /// <summary>
        /// Sets the height of the map
        /// </summary>
        /// <param name="size">size of map</param>
        public void setTileSizeH(int size)
        {
            // Same limit as the width: keep it at 80 or less, because copy loops index gTile up to
            // this value.
            tileSizeH = size;
        }

        /// <summary>
        /// Gets the width of the map
        /// </summary>
        /// <returns>width of map in tiles</returns>
        public int getTileSizeW()
        {
            return tileSizeW;
        }

        /// <summary>
        /// Gets the Height of the map
        /// </summary>
        /// <returns>height of map in tiles</returns>
        public int getTileSizeH()
        {
            return tileSizeH;
        }

        /// <summary>
        /// Sets the number of objects in the map
        /// </summary>
        /// <param name="count">amount of objects</param>
        public void setObjectCount(int count)
        {
            objectCount = count;
        }

        /// <summary>
        /// Gets the number of objects in the map
        /// </summary>
        /// <returns>ammount of objects</returns>
        public int getObjectCount()
        {
            return objectCount;
        }

        /// <summary>
        /// Adds an object to the map
        /// </summary>
        /// <param name="x">X position</param>
        /// <param name="y">Y position</param>
        /// <param name="tex">The Texture the object will have</param>
        /// <returns>If object was created</returns>
        public bool addObject(int x, int y, Microsoft.Xna.Framework.Graphics.Texture2D tex)
        {
            // Fills the next free slot with a new gameObject, so nothing of an object deleted or
            // moved out of that slot is kept. Returns false without change when the capacity check
            // fails. New objects are always 150 by 150.
            if (objectCount + 1 < DEFAULT_OBJECT_COUNT)
            {
                gObject[objectCount] = new gameObject();
                gObject[objectCount].setPos(x, y);
                gObject[objectCount].setSize(150, 150);
                gObject[objectCount].objTex = tex;
                //Add reference for logic to itself
                for (int i = 0; i < DEFAULT_LOGIC_COUNT; i++)
                {
                    // Writes slot 1 of all 50 sentences, not just the used ones, so sentences
                    // added later already carry this object's index.
                    gObject[objectCount].gLogic[i].setLogicId(1, objectCount);
                }
                objectCount++;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a copy of selected object to the map
        /// </summary>
        /// <param name="obj">Position of object in Map</param>
        /// <returns>If object was copied.</returns>
        public bool copyObject(int obj)
        {
            // Copies field by field into the existing gameObject at index objectCount, instead of
            // replacing it with Clone, so the gLogic array in that slot is reused.
            if (obj < objectCount && objectCount + 1 < DEFAULT_OBJECT_COUNT)
            {
                gObject[objectCount].setPos(gObject[obj].getPos().X, gObject[obj].getPos().Y);
                gObject[objectCount].setSize(gObject[obj].getSize().X, gObject[obj].getSize().Y);
                gObject[objectCount].setTexIdent(gObject[obj].getTexIdent());
                gObject[objectCount].objTex = gObject[obj].objTex;
                gObject[objectCount].setLogicCount(gObject[obj].getLogicCount());
                gObject[objectCount].setSolidState(gObject[obj].getSolidState());
                gObject[objectCount].setLifeState(gObject[obj].getLifeState());
                gObject[objectCount].setVisibleState(gObject[obj].getVisibleState());
                gObject[objectCount].setScore(gObject[obj].getScore());
                gObject[objectCount].setLayer(gObject[obj].getLayer());
                for (int i = 0; i < gObject[obj].getLogicCount(); i++)
                {
                    gObject[objectCount].gLogic[i].setExecuted(gObject[obj].gLogic[i].getExecuted());
                    gObject[objectCount].gLogic[i].setExecutedTime(gObject[obj].gLogic[i].getExecutedTime());
                    for (int j = 0; j < gameLogic.LOGIC_ID_AMOUNT; j++)
                    {
                        if (j == 1)//Keep same reference if pointing to Map and not an Object
                        {
                            // If slot 0 of a sentence is 0-5 or 32-33, slot 1 is set to the new
                            // object's index; otherwise the source's slot 1 is kept. Example:
                            // source at index 3, copy at index 7, slot 0 is 2, so slot 1 becomes
                            // 7.
                            if ((gObject[obj].gLogic[i].getLogicId(j-1) >= 0 && gObject[obj].gLogic[i].getLogicId(j-1) <= 5)
                                        || (gObject[obj].gLogic[i].getLogicId(j-1) >= 32 && gObject[obj].gLogic[i].getLogicId(j-1) <= 33))
                            {
                                gObject[objectCount].gLogic[i].setLogicId(j, objectCount);
                            }
                            else
                            {
                                gObject[objectCount].gLogic[i].setLogicId(j, gObject[obj].gLogic[i].getLogicId(j));
                            }
                        }
                        else
                        {
                            gObject[objectCount].gLogic[i].setLogicId(j, gObject[obj].gLogic[i].getLogicId(j));
                        }
                    }
                }
                // Places the copy 50 pixels right and down from the source. A source at (100.6,
                // 40) gives a copy at (150.6, 90).
                gObject[objectCount].setPos(gObject[objectCount].getPos().X + 50.0f, gObject[objectCount].getPos().Y + 50.0f);
                objectCount++;
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Deletes the selected object from the map
        /// </summary>
        /// <param name="obj">Position of object in Map</param>
        /// <returns>if object was deleted</returns>
        public bool deleteObject(int obj)
        {
            // Shifts each later object down one slot, then lowers objectCount. The old last slot
            // keeps its data but falls outside objectCount.
            if (obj < objectCount)
            {
                // Copies fields rather than swapping array entries, so each gameObject instance
                // stays at its index.
                for (int i = obj; i < objectCount-1; i++)
                {
                    gObject[i].setPos(gObject[i + 1].getPos().X, gObject[i + 1].getPos().Y);
                    gObject[i].setSize(gObject[i + 1].getSize().X, gObject[i + 1].getSize().Y);
                    gObject[i].setTexIdent(gObject[i + 1].getTexIdent());
                    gObject[i].objTex = gObject[i + 1].objTex;
                    gObject[i].setLogicCount(gObject[i + 1].getLogicCount());
                    gObject[i].setSolidState(gObject[i + 1].getSolidState());
                    gObject[i].setVisibleState(gObject[i + 1].getVisibleState());
                    gObject[i].setLifeState(gObject[i + 1].getLifeState());
                    gObject[i].setScore(gObject[i + 1].getScore());
                    gObject[i].setLayer(gObject[i + 1].getLayer());
                    // Only the next object's in-use sentences are copied. Slots above its
                    // logicCount keep whatever this object had there. As in copyObject, slot 1 of
                    // a sentence whose slot 0 is 0-5 or 32-33 points at the object itself, so it
                    // follows the object to its new index.
                    for (int j = 0; j < gObject[i + 1].getLogicCount(); j++)
                    {
                        gObject[i].gLogic[j].setExecuted(gObject[i + 1].gLogic[j].getExecuted());
                        gObject[i].gLogic[j].setExecutedTime(gObject[i + 1].gLogic[j].getExecutedTime());
                        for (int k = 0; k < gameLogic.LOGIC_ID_AMOUNT; k++)
                        {
                            gObject[i].gLogic[j].setLogicId(k, gObject[i + 1].gLogic[j].getLogicId(k));
                        }
                        if ((gObject[i].gLogic[j].getLogicId(0) >= 0 && gObject[i].gLogic[j].getLogicId(0) <= 5)
                                || (gObject[i].gLogic[j].getLogicId(0) >= 32 && gObject[i].gLogic[j].getLogicId(0) <= 33))
                        {
                            gObject[i].gLogic[j].setLogicId(1, i);
                        }
                    }
                }
                objectCount--;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the number of logic sentences
        /// </summary>
        /// <param name="count">ammount of logic sentences</param>
        public void setLogicCount(int count)
        {
            logicCount = count;
        }

        /// <summary>
        /// Gets the number of logic sentences
        /// </summary>
        /// <returns>Logic Sentence count</returns>
        public int getLogicCount()
        {
            return logicCount;
        }

        /// <summary>
        /// Public arrays; callers index them directly. Entries past objectCount and logicCount hold
        /// stale or default data.
        /// </summary>
        public gameTile[,] gTile;
        public gameObject[] gObject;
        public gameLogic[] gLogic;

        private int tileSizeW;      //width of the tile count
        private int tileSizeH;      //height of the tile count
        private int objectCount;
        private int logicCount;

        private const int DEFAULT_MAP_COUNT = 17;   //number of maps a world can hold
        private const int DEFAULT_MAP_SIZE = 80;    //maximum width and height of the world and map can use
        private const int DEFAULT_OBJECT_COUNT = 150; //amount of objects a map can hold
        private const int DEFAULT_LOGIC_COUNT = 50; //amount of logic sentences a group can hold
    }
}
