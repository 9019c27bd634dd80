using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Harvest_Moon.TileMap;

namespace Harvest_Moon
{
    /// <summary>
    /// Die MainKlasse des Spiels
    /// </summary>
    public class Main : Microsoft.Xna.Framework.Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        Jack jack;
        ContentLoader contentLoader;

        /// <summary>
        ///  Konstruktor
        /// </summary>
        public Main()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Wird einmalig aufgerufen bevor die Resourcen des Spiels geladen werden
        /// </summary>
        protected override void Initialize()
        {
            // SpriteBatch and ContentLoader must be registered before Map and Jack are created,
            // because their constructors fetch both services. GraphicsDevice already exists in
            // Initialize.
            contentLoader = new ContentLoader(Content, Content.Load<Texture2D>("NoTex"));
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Services.AddService(typeof(SpriteBatch), spriteBatch);
            Services.AddService(typeof(ContentLoader), contentLoader);
            Components.Add(new Map(this, 25, 15));
            jack = new Jack(this);
            Components.Add(jack);
            // This initializes the added components and runs their LoadContent, so it must come
            // after the Components.Add calls.
            base.Initialize();
        }

        /// <summary>
        /// Wird aufgerufen wenn die Resourcen des Spiels geladen werden
        /// </summary>
        protected override void LoadContent()
        {
           
        }

        /// <summary>
        /// Wird aufgerufen um die Resourcen des Spiels freizugeben
        /// </summary>
        protected override void UnloadContent()
        {
            // Everything loaded through Content is freed here, including the placeholder and
            // Jack's frames.
            Content.Unload();
        }

        /// <summary>
        /// Update-Methode, wird wenn das Fenster nicht im Fokus ist verlangsamt ausgeführt
        /// </summary>
        /// <param name="gameTime">die aktuelle Spielzeit</param>
        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// Wird aufgrufen wenn ein neuer Frame gerendert wird.
        /// </summary>
        /// <param name="gameTime">die aktuelle Spielzeit</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            // This empty Begin/End draws nothing. The components draw in base.Draw after the
            // clear.
            spriteBatch.Begin();

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
