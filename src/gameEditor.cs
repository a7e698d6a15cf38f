using Microsoft.Xna.Framework;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the file for the world editor in the UI
    /// </summary>
    public class gameEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public gameEditor() 
        {
            editorMode = 0;         //No mode, the editor toolkit, by default
            currentTile = new Vector2(0, 0);     //Current tile that is selected
            currentObject = 0;      //Current object that is selected
            camPos = new Vector2(0, 0);          //Camera Position
            mapLastOn = 0;
        }

        /// <summary>
        /// Sets the editor mode
        /// </summary>
        /// <param name="mode">Mode of the editor</param>
        public void setEditorMode(int mode)
        {
            editorMode = mode;
        }

        /// <summary>
        /// Gets the editor mode
        /// </summary>
        /// <returns>editor mode</returns>
        public int getEditorMode()
        {
            return editorMode;
        }

        /// <summary>
        /// Sets the currently selected tile
        /// </summary>
        /// <param name="tile">tile value</param>
        public void setCurrentTile(Vector2 tile)
        {
            // Vector2 is a struct, so this stores a copy. Later changes to the caller's vector do
            // not affect the selection.
            currentTile = tile;
        }

        /// <summary>
        /// Gets the current selected tile
        /// </summary>
        /// <returns>current tile</returns>
        public Vector2 getCurrentTile()
        {
            return currentTile;
        }

        /// <summary>
        /// Sets the current selected object
        /// </summary>
        /// <param name="obj">currently selected object</param>
        public void setCurrentObject(int obj)
        {
            // Stored as given; not checked against any map's objectCount.
            currentObject = obj;
        }

        /// <summary>
        /// Gets the currently selected object
        /// </summary>
        /// <returns>currently selected object</returns>
        public int getCurrentObject()
        {
            return currentObject;
        }

        /// <summary>
        /// Sets the position of the camera
        /// </summary>
        /// <param name="pos">camera position</param>
        public void setCamPos(Vector2 pos)
        {
            // Stored by value; not clamped to the map size.
            camPos = pos;
        }

        /// <summary>
        /// gets the position of the camera
        /// </summary>
        /// <returns>camera position</returns>
        public Vector2 getCamPos()
        {
            return camPos;
        }

        /// <summary>
        /// Stores the map index as given, with no check against the world's map count.
        /// </summary>
        public void setLastMap(int map)
        {
            mapLastOn = map;
        }

        public int getLastMap()
        {
            return mapLastOn;
        }

        private int editorMode;
        private Vector2 currentTile;
        private int currentObject;
        private Vector2 camPos;
        private int mapLastOn;
    }
}
