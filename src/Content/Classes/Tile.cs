using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Harvest_Moon.TileMap
{
    //enum um den Walk-Status der Tiles zu speichern
    enum Walkability
    {
        /// <summary>
        /// Walkable is 0, so default(Walkability) is Walkable.
        /// </summary>
        Walkable,
        Unwalkable,
        BehindWalk
    }

    /// <summary>
    /// Class that represents the tiles which build a map.
    /// </summary>
    class Tile 
    {
        /// <summary>
        /// Constructor for a tile
        /// </summary>
        /// <param name="t">the texture the tile shows</param>
        /// <param name="w">determines if the player can walk over it or not</param>
        public Tile(Texture2D t, Walkability w)
        {
            // Both properties are set only here, so a tile never changes; replace the Tile to
            // change one cell.
            Texture = t;
            Walkability = w;
        }

        /// <summary>
        /// Gets the texture of the tile.
        /// Only the constructor can write it
        /// </summary>
        public Texture2D Texture { get; private set; }

        /// <summary>
        /// Gets the Walkability of the Tile.
        /// Only the constructor can write it.
        /// </summary>
        public Walkability Walkability { get; private set; }
    }
}
