/*
 * Builds a width-by-height grid of walkable tiles that all show the ContentLoader placeholder
 * texture, and draws the whole grid each frame inside its own sprite batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Harvest_Moon.TileMap
{
    class Map : DrawableGameComponent 
    {
        private Tile[,] tiles;
        //sprite batch from the main class
        SpriteBatch sb;
        public Map(Main game, int width, int height) 
            : base(game)
        {
            sb = (SpriteBatch)game.Services.GetService(typeof(SpriteBatch));
            // Both services must be registered before a Map is constructed, since they are read
            // here rather than in LoadContent.
            Texture2D noTexture = ((ContentLoader)game.Services.GetService(typeof(ContentLoader))).noTexture;
            //initialize TileMap
            tiles = new Tile[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    tiles[x, y] = new Tile(noTexture, Walkability.Walkable);
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        protected override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Draw (GameTime gameTime)
        {
            sb.Begin();
            for (int x = 0; x < tiles.GetLength(0); x++)
            {
                for (int y = 0; y < tiles.GetLength(1); y++)
                {
                    Texture2D texture = tiles[x, y].Texture;
                    // Each tile is placed at its grid index times its own texture size; with a
                    // 32-pixel texture, tile (3, 2) lands at (96, 64).
                    sb.Draw(texture, new Vector2(x * texture.Width, y * texture.Height), Color.White);
                }
            }
            sb.End();
            base.Draw(gameTime);
        }
    }
}
