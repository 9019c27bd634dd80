/*
 * Loads Jack's animation textures through a shared ContentManager and hands them back as a list of
 * frame arrays. It also keeps a preloaded placeholder texture for other components to read. It is
 * registered as a game service, so Jack calls loadJackSprites during its own content loading and
 * Map reads noTexture when it builds its tiles.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Harvest_Moon
{
    public class ContentLoader
    {
        /// <summary>
        /// stores a no-texture-texture because it is a reference only
        /// </summary>
        Texture2D notexture;

        /// <summary>
        /// Returns notTexture.
        /// </summary>
        public Texture2D noTexture
        {
            get { return notexture; }
        }

        /// <summary>
        /// Textures loaded here belong to this ContentManager: unloading it disposes them, and a
        /// repeat load of the same asset name returns the cached instance rather than reading the
        /// file again.
        /// </summary>
        ContentManager contentManager;

        /// <summary>
        /// takes a contentmanager and a pre-loaded no-texture
        /// </summary>
        /// <param name="cm">the content manager used for loading</param>
        /// <param name="noTexture">the pre-loaded no-texture</param>
        public ContentLoader(ContentManager cm, Texture2D noTexture)
        {
            notexture = noTexture;
            contentManager = cm;
        }

        /// <summary>
        /// Builds nine frame arrays whose list positions match the order of Jack's actualSpriteSet
        /// enum: four two-frame walk sets (left, right, down, up), a four-frame standing set,
        /// blackout sets of four, four and five frames, and a six-frame specials set. Callers index
        /// the result by position, so reordering or resizing an entry changes which frames Jack
        /// draws.
        /// </summary>
        public List<Texture2D[]> loadJackSprites()
        {
            // Capacity 9 only preallocates; the nine Add calls below create the slots, and each
            // array holds nulls until its loads run.
            List<Texture2D[]> loader = new List<Texture2D[]>(9);
            loader.Add(new Texture2D[2]);
            loader.Add(new Texture2D[2]);
            loader.Add(new Texture2D[2]);
            loader.Add(new Texture2D[2]);
            loader.Add(new Texture2D[4]);
            loader.Add(new Texture2D[4]);
            loader.Add(new Texture2D[4]);
            loader.Add(new Texture2D[5]);
            loader.Add(new Texture2D[6]);
            loader[0][0] = contentManager.Load<Texture2D>("Jack/Walk/BS05_RunLeftL");
            loader[0][1] = contentManager.Load<Texture2D>("Jack/Walk/BS08_RunLeftR");
            loader[1][0] = contentManager.Load<Texture2D>("Jack/Walk/BS17_RunRightL");
            loader[1][1] = contentManager.Load<Texture2D>("Jack/Walk/BS14_RunRightR");
            loader[2][0] = contentManager.Load<Texture2D>("Jack/Walk/BS04_RunDownL");
            loader[2][1] = contentManager.Load<Texture2D>("Jack/Walk/BS07_RunDownR");
            loader[3][0] = contentManager.Load<Texture2D>("Jack/Walk/BS13_RunUpL");
            loader[3][1] = contentManager.Load<Texture2D>("Jack/Walk/BS16_RunUpR");
            // Standing frames are ordered down, left, up, right; Jack's KeyPressed relies on this,
            // picking index 1 after walking left, 3 after right, 0 after down and 2 after up.
            loader[4][0] = contentManager.Load<Texture2D>("Jack/Stand/BS01_LookDown");
            loader[4][1] = contentManager.Load<Texture2D>("Jack/Stand/BS02_LookLeft");
            loader[4][2] = contentManager.Load<Texture2D>("Jack/Stand/BS10_LookUp");
            loader[4][3] = contentManager.Load<Texture2D>("Jack/Stand/BS11_LookRight");
            loader[5][0] = contentManager.Load<Texture2D>("Jack/Blackout/1/BS19_Blackout1_1");
            loader[5][1] = contentManager.Load<Texture2D>("Jack/Blackout/1/BS22_Blackout1_2");
            loader[5][2] = contentManager.Load<Texture2D>("Jack/Blackout/1/BS25_Blackout1_3");
            loader[5][3] = contentManager.Load<Texture2D>("Jack/Blackout/1/BS28_Blackout1_4");
            loader[6][0] = contentManager.Load<Texture2D>("Jack/Blackout/2/BS20_Blackout2_1");
            loader[6][1] = contentManager.Load<Texture2D>("Jack/Blackout/2/BS23_Blackout2_2");
            loader[6][2] = contentManager.Load<Texture2D>("Jack/Blackout/2/BS26_Blackout2_3");
            loader[6][3] = contentManager.Load<Texture2D>("Jack/Blackout/2/BS29_Blackout2_4");
            loader[7][0] = contentManager.Load<Texture2D>("Jack/Blackout/3/BS03_Blackout3_1");
            loader[7][1] = contentManager.Load<Texture2D>("Jack/Blackout/3/BS06_Blackout3_2");
            loader[7][2] = contentManager.Load<Texture2D>("Jack/Blackout/3/BS09_Blackout3_3");
            loader[7][3] = contentManager.Load<Texture2D>("Jack/Blackout/3/BS12_Blackout3_4");
            loader[7][4] = contentManager.Load<Texture2D>("Jack/Blackout/3/BS15_Blackout3_5");
            loader[8][0] = contentManager.Load<Texture2D>("Jack/Specials/BS18_Sleep");
            loader[8][1] = contentManager.Load<Texture2D>("Jack/Specials/BS21_Marriage");
            loader[8][2] = contentManager.Load<Texture2D>("Jack/Specials/BS24_zzz1");
            loader[8][3] = contentManager.Load<Texture2D>("Jack/Specials/BS27_zzz2");
            loader[8][4] = contentManager.Load<Texture2D>("Jack/Specials/BS30_zzz3");
            loader[8][5] = contentManager.Load<Texture2D>("Jack/Specials/BS31_zzz4");
            return loader;
            
        }
    }
}
