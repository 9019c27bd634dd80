/*
 * Checks that the game's Map holds a 25 by 15 grid of placeholder tiles and sits before Jack in
 * the component list. It then renders every component into an offscreen target to confirm that the
 * map fills the window and Jack is drawn over it.
 */
using System.Linq;
using Harvest_Moon;
using Harvest_Moon.TileMap;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace HarvestMoon.Tests
{
    [Collection("Game")]
    public class MapTests
    {
        readonly GameFixture fixture;

        public MapTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Reads the top-left pixel and treats it as the texture's colour.
        /// </summary>
        static Color ColorOf(Texture2D texture)
        {
            Color[] pixels = new Color[texture.Width * texture.Height];
            texture.GetData(pixels);
            return pixels[0];
        }

        [Fact]
        public void MainFillsTheMapWithNoTexTilesAheadOfJack()
        {
            GameComponentCollection components = fixture.Game.Components;
            Map map = components.OfType<Map>().Single();
            // The components are drawn in list order below, so the map must come first for Jack to
            // appear on top.
            Assert.True(components.IndexOf(map) < components.IndexOf(components.OfType<Jack>().Single()));
            Texture2D noTexture = ((ContentLoader)fixture.Game.Services.GetService(typeof(ContentLoader))).noTexture;
            Tile[,] tiles = GameFixture.Field<Tile[,]>(map, "tiles");
            Assert.Equal(new[] { 25, 15 }, new[] { tiles.GetLength(0), tiles.GetLength(1) });
            Assert.All(tiles.Cast<Tile>(), tile => Assert.Same(noTexture, tile.Texture));
        }

        [Fact]
        public void TheMapCoversTheWindowBeneathJack()
        {
            GraphicsDevice device = fixture.Game.GraphicsDevice;
            int width = GraphicsDeviceManager.DefaultBackBufferWidth, height = GraphicsDeviceManager.DefaultBackBufferHeight;
            using RenderTarget2D target = new RenderTarget2D(device, width, height);
            device.SetRenderTarget(target);
            // Any pixel that no component draws keeps this clear colour.
            device.Clear(Color.CornflowerBlue);
            foreach (IDrawable component in fixture.Game.Components)
            {
                component.Draw(new GameTime());
            }
            device.SetRenderTarget(null);
            Color[] pixels = new Color[width * height];
            target.GetData(pixels);
            Color tile = ColorOf(((ContentLoader)fixture.Game.Services.GetService(typeof(ContentLoader))).noTexture);
            // Pixels are indexed as x plus y times width. The pixel at (40, 30) and the
            // bottom-right corner pixel both show the tile colour.
            Assert.Equal(tile, pixels[40 + 30 * width]);
            Assert.Equal(tile, pixels[pixels.Length - 1]);
            // The pixel at (8, 12) matches the top-left colour of Jack's standing-left sprite,
            // which shows he is drawn over the map.
            Assert.Equal(ColorOf(fixture.Game.Content.Load<Texture2D>("Jack/Stand/BS02_LookLeft")), pixels[8 + 12 * width]);
        }
    }
}
