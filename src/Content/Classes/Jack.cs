/*
 * Draws and moves the player sprite: each update reads the keyboard, shifts the position and picks
 * an animation set, then advances the frame index once enough game time has passed. Update and
 * KeyPressed write the shared state aSS, actualSprite and position, and Draw reads it through
 * getSprite. The textures come as a list from the ContentLoader service and are split into one
 * field per set in LoadContent. The constructor must therefore run after that service and the
 * SpriteBatch service are registered.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Harvest_Moon
{
    class Jack : DrawableGameComponent
    {
        //all images of the sprite jacks
        Texture2D[] walkLeft = new Texture2D[2];
        Texture2D[] walkRight = new Texture2D[2];
        Texture2D[] walkDown = new Texture2D[2];
        Texture2D[] walkUp = new Texture2D[2];
        Texture2D[] stand = new Texture2D[4];
        Texture2D[] blackout1 = new Texture2D[4];
        Texture2D[] blackout2 = new Texture2D[4];
        Texture2D[] blackout3 = new Texture2D[4];
        Texture2D[] specials = new Texture2D[6];
        //current seconds to calculate the animation speed
        double oldSeconds;
        //the sprite which actually is displayed
        int actualSprite;
        //move rate of jack
        const float MOVERATE = 0.8f;
        //loader to get the sprites
        ContentLoader contentLoader;
        //spriteset holding the actual action
        enum actualSpriteSet
        {
            /// <summary>
            /// Member order must match the list indices returned by loadJackSprites, since
            /// LoadContent assigns loader[0] through loader[8] in this same order.
            /// </summary>
            walkLeft,
            walkRight,
            walkDown,
            walkUp,
            stand,
            blackout1,
            blackout2,
            blackout3,
            specials
        }
        //the actualSpriteSet of the actual spriteset
        actualSpriteSet aSS = actualSpriteSet.stand;
        //sprite animation rate
        const float SPRITERATE = 0.4f;
        //sprite batch from the main class
        SpriteBatch sb;
        //position of jacks sprite
        Vector2 position;

        /// <summary>
        /// Create a new Jack
        /// </summary>
        /// <param name="game">the game called from main</param>
        public Jack(Main game) : base(game)
        {
            // Starting in walkLeft overrides the stand initializer above; position is left at its
            // default of (0, 0).
            aSS = actualSpriteSet.walkLeft;
            actualSprite = 0;
            oldSeconds = 0;
            // Both services are read once here; if either was not registered, the cast yields null
            // and the later LoadContent or Draw call fails.
            sb = (SpriteBatch)game.Services.GetService(typeof(SpriteBatch));
            contentLoader = (ContentLoader)game.Services.GetService(typeof(ContentLoader));
        }

        /// <summary>
        /// Load all the jack content.
        /// </summary>
        protected override void LoadContent()
        {
            // Each field is replaced by the loaded array, so the empty arrays created by the field
            // initializers are discarded.
            List<Texture2D[]> loader = contentLoader.loadJackSprites();
            walkLeft = loader[0];
            walkRight = loader[1];
            walkDown = loader[2];
            walkUp = loader[3];
            stand = loader[4];
            blackout1 = loader[5];
            blackout2 = loader[6];
            blackout3 = loader[7];
            specials = loader[8];
            base.LoadContent();
        }

        /// <summary>
        /// update the DrawableGameComponent
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Input is handled before the frame timer, so a key that switches the set takes effect
            // in this same update. actualSprite may still hold an index from the previous set
            // until getSprite or updateSpriteNumber adjusts it.
            KeyPressed(Keyboard.GetState());
                //check if enough seconds are elapsed to draw the next image of the current set
                if (oldSeconds + SPRITERATE <= gameTime.TotalGameTime.TotalSeconds)
                {
                    // Storing the current time rather than adding SPRITERATE lets late updates
                    // push the schedule back: a step at 0.41 s makes the next one due at 0.81 s or
                    // later, not at 0.8 s.
                    oldSeconds = gameTime.TotalGameTime.TotalSeconds;
                    //update sprite number
                    updateSpriteNumber();
                }
            base.Update(gameTime);
        }

        /// <summary>
        /// Draw method of jack
        /// </summary>
        /// <param name="gameTime">the current game time</param>
        public override void Draw(GameTime gameTime)
        {
            // This component opens and closes its own batch around its single draw, separate from
            // the Begin/End pair in Main.Draw.
            sb.Begin();
            sb.Draw(getSprite(), position, Color.White);
            sb.End();
        }

        /// <summary>
        /// checks the actualSpriteSet & actualSprite
        /// to return the right texture for drawing
        /// </summary>
        /// <returns>the actual sprite</returns>
        private Texture2D getSprite()
        {
            // Maps the current set and index to a texture; an index beyond the set's last frame is
            // reset to 0, and the first specials frame is returned instead. For example, standing
            // with actualSprite 3 and then pressing Left gives walkLeft with an index above 1, so
            // that draw shows specials[0] and the walk cycle restarts from 0.
            switch (aSS)
            {
                case actualSpriteSet.walkLeft:
                    if (actualSprite <= 1)
                    {
                        return walkLeft[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.walkRight:
                    if (actualSprite <= 1)
                    {
                        return walkRight[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.walkDown:
                    if (actualSprite <= 1)
                    {
                        return walkDown[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.walkUp:
                    if (actualSprite <= 1)
                    {
                        return walkUp[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.stand:
                    if (actualSprite <= 3)
                    {
                        return stand[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.blackout1:
                    if (actualSprite <= 3)
                    {
                        return blackout1[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.blackout2:
                    if (actualSprite <= 3)
                    {
                        return blackout2[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.blackout3:
                    // blackout3 has five frames, so indices 0 to 4 are drawn directly.
                    if (actualSprite <= 4)
                    {
                        return blackout3[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                case actualSpriteSet.specials:
                    // specials itself holds six frames, so 0 to 5 are in range, and the reset
                    // branch returns its own first frame.
                    if (actualSprite <= 5)
                    {
                        return specials[actualSprite];
                    }
                    else
                    {
                        actualSprite = 0;
                        return specials[actualSprite];
                    }
                default:
                    // Every enum member has a case above, so null is returned only if aSS holds a
                    // value outside the enum.
                    return null;
            }
        }

        /// <summary>
        /// updates the actual Sprite of the current actualSpriteSet
        /// </summary>
        private void updateSpriteNumber()
        {
            // Runs at most once per SPRITERATE interval from Update and cycles the index within
            // the current set, returning to 0 after that set's wrap value. Walk sets alternate 0,
            // 1, 0, 1, while blackout1 and blackout2 run from 0 to 3.
            switch (aSS)
            {
                case actualSpriteSet.walkLeft:
                    if (actualSprite == 1)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.walkRight:
                    if (actualSprite == 1)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.walkDown:
                    if (actualSprite == 1)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.walkUp:
                    if (actualSprite == 1)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.blackout1:
                    if (actualSprite == 3)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.blackout2:
                    if (actualSprite == 3)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.blackout3:
                    if (actualSprite == 5)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                case actualSpriteSet.specials:
                    if (actualSprite == 5)
                    {
                        actualSprite = 0;
                    }
                    else
                    {
                        actualSprite++;
                    }
                    break;
                // The standing set never advances, so the facing frame chosen in KeyPressed stays
                // on screen until a direction key is pressed.
                case actualSpriteSet.stand:
                    break;
            }
        }

        /// <summary>
        /// Only one direction is applied per call, checked in the order Down, Up, Left, Right, so
        /// holding Down and Left together moves down only. Movement is MOVERATE per call and is not
        /// scaled by elapsed time, so speed follows the update rate.
        /// </summary>
        public void KeyPressed(KeyboardState KS)
        {
            if (KS.IsKeyDown(Keys.Down))
            {
                aSS = actualSpriteSet.walkDown;
                position.Y += MOVERATE;
            }
            else
                if (KS.IsKeyDown(Keys.Up))
                {
                    aSS = actualSpriteSet.walkUp;
                    position.Y -= MOVERATE;
                }
                else
                    if (KS.IsKeyDown(Keys.Left))
                    {
                        aSS = actualSpriteSet.walkLeft;
                        position.X -= MOVERATE;
                    }
                    else
                        if (KS.IsKeyDown(Keys.Right))
                        {
                            aSS = actualSpriteSet.walkRight;
                            position.X += MOVERATE;
                        }
                        else
                        {
                            // With no arrow key held, the last walking direction picks the
                            // matching standing frame (loadJackSprites orders them down, left, up,
                            // right) and applies one more step in that direction before switching
                            // to stand. If the set was already stand, no case matches and
                            // actualSprite keeps its value.
                            switch (aSS)
                            {
                                case actualSpriteSet.walkLeft:
                                    actualSprite = 1;
                                    position.X -= MOVERATE;
                                    break;
                                case actualSpriteSet.walkRight:
                                    actualSprite = 3;
                                    position.X += MOVERATE;
                                    break;
                                case actualSpriteSet.walkDown:
                                    actualSprite = 0;
                                    position.Y += MOVERATE;
                                    break;
                                case actualSpriteSet.walkUp:
                                    actualSprite = 2;
                                    position.Y -= MOVERATE;
                                    break;
                            }
                            aSS = actualSpriteSet.stand;
                        }
        }
    }
}
