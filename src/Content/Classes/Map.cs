using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Harvest_Moon.TileMap
{
    class Map : DrawableGameComponent 
    {
        private Tile[,] tiles;
        public Map(Main game, int width, int height) 
            : base(game)
        {
            //initialize TileMap
            tiles = new Tile[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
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
            base.Draw(gameTime);
        }
    }
}
