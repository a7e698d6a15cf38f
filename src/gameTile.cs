using Microsoft.Xna.Framework.Graphics;

namespace Xbox_360_Test_One
{
    /// <summary>
    /// This is the background tile class for the world
    /// </summary>
    public class gameTile
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public gameTile() 
        {
            // A new tile has no texture and texture id 0.
            texture = null;
            texIdent = 0;
        }

        /// <summary>
        /// Copy tile
        /// </summary>
        /// <returns>Copy of tile</returns>
        public gameTile Clone()
        {
            // MemberwiseClone gives a new tile object that holds the same Texture2D reference and
            // the same id. This is the same result as shallowCopy.
            gameTile newTile = (gameTile) this.MemberwiseClone();
            
            return newTile;
        }

        /// <summary>
        /// Shallow copy tile object
        /// </summary>
        /// <returns>Shallow copy of tile</returns>
        public gameTile shallowCopy()
        {
            // The copy is a separate tile, but both tiles point at the same Texture2D.
            return (gameTile)this.MemberwiseClone();
        }

        /// <summary>
        /// Sets the tile's texture
        /// </summary>
        /// <param name="tex">Texture to be used for the tile</param>
        public void setTexture(Texture2D tex)
        {
            // texture is also public, so it can be set without this method.
            texture = tex;
        }

        /// <summary>
        /// Gets the tile's texture.
        /// </summary>
        /// <returns>Texture of the tile</returns>
        public Texture2D getTexture()
        {
            return texture;
        }

        /// <summary>
        /// Sets the id of the texture for the tile
        /// </summary>
        /// <param name="ident">Id of the tile's texture</param>
        public void setTexIdent(int ident)
        {
            texIdent = ident;
        }

        /// <summary>
        /// Gets the id of the tile's texture
        /// </summary>
        /// <returns>Id of the tile's texture</returns>
        public int getTexIdent()
        {
            return texIdent;
        }

        public Texture2D texture;
        private int texIdent;
    }
}
