/*
 * Drives a fresh Jack through KeyPressed and Update and checks two things, both read by
 * reflection: his private position and the sprite getSprite picks. The key tests pass in a built
 * KeyboardState. The timing test swaps the static key list that Keyboard reads, so Update sees
 * held keys without a real keyboard.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Harvest_Moon;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace HarvestMoon.Tests
{
    [Collection("Game")]
    public class JackTests
    {
        readonly Jack jack;

        /// <summary>
        /// xUnit builds this class anew for each test, so every test starts from its own newly
        /// initialized Jack.
        /// </summary>
        public JackTests(GameFixture fixture)
        {
            jack = new Jack(fixture.Game);
            jack.Initialize();
        }

        /// <summary>
        /// the asset name of the sprite Jack draws now
        /// </summary>
        string Sprite()
        {
            // Texture2D.Name holds the asset name it was loaded under, so the tests compare asset
            // paths instead of pixels.
            return ((Texture2D)typeof(Jack).GetMethod("getSprite", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(jack, null)).Name;
        }

        static GameTime At(double seconds)
        {
            return new GameTime(TimeSpan.FromSeconds(seconds), TimeSpan.FromSeconds(1 / 60.0));
        }

        /// <summary>
        /// Each row holds the keys of the row below it plus one more, so Down wins over all, Up
        /// over Left and Right, and Left over Right. One call moves Jack 0.8 along the winning
        /// axis.
        /// </summary>
        [Theory]
        [InlineData(0f, 0.8f, "Jack/Walk/BS04_RunDownL", Keys.Down, Keys.Up, Keys.Left, Keys.Right)]
        [InlineData(0f, -0.8f, "Jack/Walk/BS13_RunUpL", Keys.Up, Keys.Left, Keys.Right)]
        [InlineData(-0.8f, 0f, "Jack/Walk/BS05_RunLeftL", Keys.Left, Keys.Right)]
        [InlineData(0.8f, 0f, "Jack/Walk/BS17_RunRightL", Keys.Right)]
        public void HeldArrowKeyMovesJackThatWayAndShowsItsWalkSet(float dx, float dy, string sprite, params Keys[] held)
        {
            jack.KeyPressed(new KeyboardState(held));
            Assert.Equal(new Vector2(dx, dy), GameFixture.Field<Vector2>(jack, "position"));
            Assert.Equal(sprite, Sprite());
        }

        [Theory]
        [InlineData(Keys.Down, "Jack/Stand/BS01_LookDown")]
        [InlineData(Keys.Left, "Jack/Stand/BS02_LookLeft")]
        [InlineData(Keys.Up, "Jack/Stand/BS10_LookUp")]
        [InlineData(Keys.Right, "Jack/Stand/BS11_LookRight")]
        public void OnReleaseJackStandsFacingTheWayHeWalked(Keys walked, string sprite)
        {
            jack.KeyPressed(new KeyboardState(walked));
            jack.KeyPressed(new KeyboardState(Keys.A));
            Assert.Equal(sprite, Sprite());
        }

        [Fact]
        public void UpdateAdvancesTheWalkFrameEverySpriteRateOfGameTime()
        {
            // The finally block restores this list so that later tests read the platform's real
            // key list again.
            FieldInfo keys = typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static);
            object platformKeys = keys.GetValue(null);
            keys.SetValue(null, new List<Keys> { Keys.Left });
            try
            {
                // The checks at 0.39 and 0.41 bracket the switch to the right-foot frame, and the
                // checks at 0.8 and 0.82 bracket the switch back. The frame therefore flips about
                // every 0.4 seconds.
                jack.Update(At(0.39));
                Assert.Equal("Jack/Walk/BS05_RunLeftL", Sprite());
                jack.Update(At(0.41));
                Assert.Equal("Jack/Walk/BS08_RunLeftR", Sprite());
                jack.Update(At(0.8));
                Assert.Equal("Jack/Walk/BS08_RunLeftR", Sprite());
                jack.Update(At(0.82));
                Assert.Equal("Jack/Walk/BS05_RunLeftL", Sprite());
                keys.SetValue(null, new List<Keys>());
                jack.Update(At(0.9));
                Assert.Equal("Jack/Stand/BS02_LookLeft", Sprite());
            }
            finally
            {
                keys.SetValue(null, platformKeys);
            }
        }
    }
}
