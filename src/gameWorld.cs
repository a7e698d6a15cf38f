using System.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the world for the game, used to hold maps
    /// </summary>
    public class gameWorld
    {
        //!The amount of maps the world holds
        private const int DEFAULT_MAP_COUNT = 17;
        /// <summary>
        /// mapCount is the number of maps in use, counted from index 0. It starts at 1, and addMap
        /// and copyMap only raise it while it is below 16.
        /// </summary>
        private int mapCount;
        private int currentMap;
        private string gameName;
        /// <summary>
        /// There are 1024 phrases and 50 scores, indexed directly by id.
        /// </summary>
        private string[] gamePhrases;
        private int[] globalScores;
        private int victoryState;

        /// <summary>
        /// Constructor
        /// </summary>
        public gameWorld() 
        {
            // All 17 maps are allocated now. mapCount decides how many of them count as part of
            // the world.
            gMap = new gameMap[DEFAULT_MAP_COUNT];
            for (int i = 0; i < DEFAULT_MAP_COUNT; i++)
            {
                gMap[i] = new gameMap();
            }
            // Phrases start as empty strings, not null, so reading an unset phrase gives "".
            gamePhrases = new string[1024];
            for (int i = 0; i < 1024; i++)
            {
                gamePhrases[i] = "";
            }
            globalScores = new int[50];
            for (int i = 0; i < 50; i++)
            {
                globalScores[i] = 0;
            }
            mapCount = 1;   //set to one on default, cannot develop world without a map.
            currentMap = 0;
            gameName = "default";
            victoryState = 0;   //Continue Game upon Victory
        }

        /// <summary>
        /// Deep Copies the world
        /// </summary>
        /// <returns>A deep copy of the world</returns>
        public gameWorld Clone()
        {
            // For each map in use, copies the live objects with their sentences, the tiles in the
            // used area, and the map sentences. Counts and sizes are set afterwards, because the
            // new maps start with 0 objects and a 20x20 size.
            gameWorld newWorld = new gameWorld();
            for (int j = 0; j < this.mapCount; j++)
            {
                for(int i=0; i<this.gMap[j].getObjectCount(); i++){
                    newWorld.gMap[j].gObject[i] = this.gMap[j].gObject[i].Clone();
                    for (int k = 0; k < this.gMap[j].gObject[i].getLogicCount(); k++)
                    {
                        newWorld.gMap[j].gObject[i].gLogic[k] = this.gMap[j].gObject[i].gLogic[k].Clone();
                    }
                }
                for (int i = 0; i < this.gMap[j].getTileSizeW(); i++)
                {
                    for (int k = 0; k < this.gMap[j].getTileSizeH(); k++)
                    {
                        // Tiles are new objects but share the source textures.
                        newWorld.gMap[j].gTile[i,k] = this.gMap[j].gTile[i,k].shallowCopy();
                    }
                }
                for (int k = 0; k < this.gMap[j].getLogicCount(); k++)
                {
                    newWorld.gMap[j].gLogic[k] = this.gMap[j].gLogic[k].Clone();
                }
                newWorld.gMap[j].setObjectCount(this.gMap[j].getObjectCount());
                newWorld.gMap[j].setTileSizeW(this.gMap[j].getTileSizeW());
                newWorld.gMap[j].setTileSizeH(this.gMap[j].getTileSizeH());
                newWorld.gMap[j].setLogicCount(this.gMap[j].getLogicCount());
            }

            for (int i = 0; i < 1024; i++)
            {
                newWorld.gamePhrases[i] = this.gamePhrases[i];
            }
            for (int i = 0; i < 50; i++)
            {
                newWorld.globalScores[i] = this.globalScores[i];
            }
            // currentMap is not copied, so the copy starts on map 0.
            newWorld.setMapCount(this.mapCount);
            newWorld.setGameName(this.gameName);
            newWorld.setVictoryState(this.victoryState);
            
            return newWorld;
        }

        /// <summary>
        /// sets the amount of maps in the world
        /// </summary>
        /// <param name="count">amount of maps</param>
        public void setMapCount(int count)
        {
            mapCount = count;
        }

        /// <summary>
        /// gets the amount of maps in the world
        /// </summary>
        /// <returns>amount of maps</returns>
        public int getMapCount()
        {
            return mapCount;
        }

        /// <summary>
        /// Sets which map is currently active
        /// </summary>
        /// <param name="map">id of the map</param>
        public void setCurrentMap(int map)
        {
            // Not checked against mapCount or the 17-map array.
            currentMap = map;
        }

        /// <summary>
        /// gets the id of the map
        /// </summary>
        /// <returns>id of the current map</returns>
        public int getCurrentMap()
        {
            return currentMap;
        }

        /// <summary>
        /// adds a map to the map array
        /// </summary>
        public void addMap()
        {
            // Only raises the count. The map at the new index keeps whatever data is already
            // stored there.
            if (mapCount < 16)
            {
                mapCount++;
            }
        }

        /// <summary>
        /// makes a copy of a map, and adds the copied map to the end of the map array
        /// </summary>
        /// <param name="map">map to be copied</param>
        public void copyMap(int map)
        {
            // Copies map into slot mapCount, then counts it. Example: with mapCount 3, copyMap(0)
            // fills gMap[3] and mapCount becomes 4. The map index itself is not range-checked.
            if (mapCount < 16)
            {
                for (int i = 0; i < gMap[map].getObjectCount(); i++)
                {
                    gMap[mapCount].gObject[i] = gMap[map].gObject[i].Clone();
                    for (int j = 0; j < gMap[map].gObject[i].getLogicCount(); j++)
                    {
                        gMap[mapCount].gObject[i].gLogic[j] = gMap[map].gObject[i].gLogic[j].Clone();
                    }
                }
                for (int i = 0; i < gMap[map].getTileSizeW(); i++)
                {
                    for (int j = 0; j < gMap[map].getTileSizeH(); j++)
                    {
                        gMap[mapCount].gTile[i, j] = gMap[map].gTile[i, j].shallowCopy();
                    }
                }
                for (int j = 0; j < gMap[map].getLogicCount(); j++)
                {
                    gMap[mapCount].gLogic[j] = gMap[map].gLogic[j].Clone();
                }
                gMap[mapCount].setObjectCount(gMap[map].getObjectCount());
                gMap[mapCount].setTileSizeW(gMap[map].getTileSizeW());
                gMap[mapCount].setTileSizeH(gMap[map].getTileSizeH());
                gMap[mapCount].setLogicCount(gMap[map].getLogicCount());
                mapCount++;
            }
        }

        /// <summary>
        /// Deletes a map from the map array
        /// </summary>
        /// <param name="map">the map id to be deleted</param>
        public void deleteMap(int map)
        {
            if (mapCount > 1)
            {
                // Shifts every map from index map through 15 down one slot, reading from i+1,
                // which goes up to 16. Maps past mapCount are shifted too, and gMap[16] itself is
                // left unchanged.
                for (int i = map; i < 16; i++)
                {
                    for (int j = 0; j < gMap[i + 1].getObjectCount(); j++)
                    {
                        gMap[i].gObject[j] = gMap[i + 1].gObject[j].Clone();
                        for (int k = 0; k < gMap[i + 1].gObject[j].getLogicCount(); k++)
                        {
                            gMap[i].gObject[j].gLogic[k] = gMap[i + 1].gObject[j].gLogic[k].Clone();
                        }
                    }
                    for (int j = 0; j < gMap[i + 1].getTileSizeW(); j++)
                    {
                        for (int k = 0; k < gMap[i + 1].getTileSizeH(); k++)
                        {
                            gMap[i].gTile[j, k] = gMap[i + 1].gTile[j, k].shallowCopy();
                        }
                    }
                    for (int j = 0; j < gMap[i + 1].getLogicCount(); j++)
                    {
                        for (int k = 0; k < gameLogic.LOGIC_ID_AMOUNT; k++)
                        {
                            // The ids of map sentences are copied here, then their executed flag
                            // and time.
                            gMap[i].gLogic[j].setLogicId(k, gMap[i + 1].gLogic[j].getLogicId(k));
                        }
                        gMap[i].gLogic[j].setExecuted(gMap[i + 1].gLogic[j].getExecuted());
                        gMap[i].gLogic[j].setExecutedTime(gMap[i + 1].gLogic[j].getExecutedTime());
                    }
                    // Counts and sizes are copied after the arrays, so the moved map reports the
                    // same used area as its source.
                    gMap[i].setObjectCount(gMap[i + 1].getObjectCount());
                    gMap[i].setTileSizeW(gMap[i + 1].getTileSizeW());
                    gMap[i].setTileSizeH(gMap[i + 1].getTileSizeH());
                    gMap[i].setLogicCount(gMap[i + 1].getLogicCount());
                }
                mapCount--;
            }
        }

        /// <summary>
        /// Sets the name of the world
        /// </summary>
        /// <param name="name">name of the world</param>
        public void setGameName(string name)
        {
            gameName = name;
        }

        /// <summary>
        /// Gets the name of the world
        /// </summary>
        /// <returns>name of the world</returns>
        public string getGameName()
        {
            return gameName;
        }

        /// <summary>
        /// sets a global game phrase to be accessed through Game Logics
        /// </summary>
        /// <param name="id">Phrase identifier</param>
        /// <param name="phrase">world phrase value</param>
        public void setGamePhrase(int id, string phrase)
        {
            // The id must be 0-1023, otherwise IndexOutOfRangeException is thrown. null is stored
            // as given.
            gamePhrases[id] = phrase;
        }

        /// <summary>
        /// Gets a world phrase
        /// </summary>
        /// <param name="id">identifier of phrase</param>
        /// <returns>the world phrase specified if exists</returns>
        public string getGamePhrase(int id)
        {
            return gamePhrases[id];
        }

        /// <summary>
        /// Sets a world score
        /// </summary>
        /// <param name="id">identifier for score value</param>
        /// <param name="score">value of score</param>
        public void setGlobalScore(int id, int score)
        {
            // The id must be 0-49, otherwise IndexOutOfRangeException is thrown.
            globalScores[id] = score;
        }

        /// <summary>
        /// gets a world score
        /// </summary>
        /// <param name="id">identifier for score value</param>
        /// <returns>value at specified identifier</returns>
        public int getGlobalScore(int id)
        {
            return globalScores[id];
        }

        /// <summary>
        /// Sets whether or not a victory will stop the game
        /// </summary>
        /// <param name="state">Whether Continue playing or victory screen after victory</param>
        public void setVictoryState(int state)
        {
            victoryState = state;
        }

        /// <summary>
        /// Gets the state after a player victory.
        /// </summary>
        /// <returns>Victor screen or continue</returns>
        public int getVictoryState()
        {
            return victoryState;
        }

        public gameMap[] gMap;
    }
}
