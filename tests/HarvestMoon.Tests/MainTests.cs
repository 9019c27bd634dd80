/*
 * Checks that starting the shared game registers exactly one Jack component and that each of his
 * nine sprite arrays is loaded, with no null texture in any of them.
 */
using System.Linq;
using Harvest_Moon;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace HarvestMoon.Tests
{
    [Collection("Game")]
    public class MainTests
    {
        readonly GameFixture fixture;

        public MainTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void StartRegistersJackWithHisNineSpriteSetsLoaded()
        {
            Jack jack = fixture.Game.Components.OfType<Jack>().Single();
            foreach (string set in new[] { "walkLeft", "walkRight", "walkDown", "walkUp", "stand", "blackout1", "blackout2", "blackout3", "specials" })
            {
                Assert.All(GameFixture.Field<Texture2D[]>(jack, set), Assert.NotNull);
            }
        }
    }
}
