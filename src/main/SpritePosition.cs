/*
 * Wraps a Vector2 position that only this class can assign.
 */
using Microsoft.Xna.Framework;

namespace Harvest_Moon
{
    class SpritePosition
    {
        public SpritePosition(){}
        public Vector2 realPosition
        {
            get;
            private set;
        }
    }
}
