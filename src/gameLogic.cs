using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the Logic Data files used for a world, and each map, and the objects in the map
    /// </summary>
    public class gameLogic
    {
        /// <summary>
        /// Constructor, sets default values for all variables
        /// </summary>
        public gameLogic() 
        {
            // A sentence is a fixed array of ten ids. It starts with all ids zero, not executed,
            // and executed time zero.
            logicId = new int[LOGIC_ID_AMOUNT];
            for (int i = 0; i < LOGIC_ID_AMOUNT; i++)
            {
                logicId[i] = 0;
            }
            executed = false;
            executedTime = 0;
        }

        /// <summary>
        /// Deep Copy the game logic sentence
        /// </summary>
        /// <returns>A deep copy of the game logic sentence</returns>
        public gameLogic Clone()
        {
            // Copies the ids into the new sentence's own array, so the clone and this sentence
            // never share logicId.
            gameLogic newLogic = new gameLogic();
            for(int i=0; i<LOGIC_ID_AMOUNT; i++)
            {
                newLogic.logicId[i] = logicId[i];
            }
            newLogic.executed = this.executed;
            newLogic.executedTime = this.executedTime;

            return newLogic;
        }

        /// <summary>
        /// Sets the id of the logic in the logic sentence
        /// </summary>
        /// <param name="id">Position of the logic</param>
        /// <param name="newval">The logic id to be put in place</param>
        public void setLogicId(int id, int newval)
        {
            // A position outside 0-9 is ignored and nothing changes.
            if (id >= 0 && id < LOGIC_ID_AMOUNT)
            {
                logicId[id] = newval;
            }
        }

        /// <summary>
        /// Sets the logic ids in the logic sentence
        /// </summary>
        /// <param name="newval">The logic ids to be put in place</param>
        public void setLogicIdGroup(int[] newval)
        {
            // Stores the caller's array itself, not a copy, and does not check its length. Later
            // writes to that array show up in this sentence.
            logicId = newval;
        }

        /// <summary>
        /// Gets the specified logic id
        /// </summary>
        /// <param name="id">Position in Logic Sentence</param>
        /// <returns>Logic Id</returns>
        public int getLogicId(int id)
        {
            // Unlike setLogicId, there is no range check here. An index outside the array throws
            // IndexOutOfRangeException.
            return logicId[id];
        }

        /// <summary>
        /// Gets the logic ids in the logic sentence
        /// </summary>
        /// <returns>Logic Sentence</returns>
        public int[] getLogicIdGroup()
        {
            // Returns the internal array, so writes through it change this sentence.
            return logicId;
        }

        /// <summary>
        /// Sets whether or not the logic sentence has been executed
        /// </summary>
        /// <param name="state">True or false</param>
        public void setExecuted(bool state)
        {
            executed = state;
        }

        /// <summary>
        /// Gets if the logic sentence has been executed
        /// </summary>
        /// <returns>If Logic Sentence has been Executed</returns>
        public bool getExecuted()
        {
            return executed;
        }

        /// <summary>
        /// Sets the time a sentence has been executed
        /// </summary>
        /// <param name="time"></param>
        public void setExecutedTime(int time)
        {
            executedTime = time;
        }

        /// <summary>
        /// Gets the time at which the logic sentence was executed
        /// </summary>
        /// <returns></returns>
        public int getExecutedTime()
        {
            return executedTime;
        }

        //!The amount of ids in one logic sentence
        public const int LOGIC_ID_AMOUNT = 10;

        private int[] logicId;
        private bool executed;
        private int executedTime;
    }
}
