using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    /// <summary>
    /// Textures are loaded once when the manager is built, and each one's index in Textures is set
    /// by its load order.
    /// </summary>
    public class TextureManager
    {
        private string fileLocation; // file path of current texture

        // list of textures
        public List<Texture2D> Textures;

        // content is main instance of content
        /// <summary>
        /// create texture manager
        /// </summary>
        /// <param name="content"></param>
        public TextureManager(ContentManager content)
        {
            Textures = new List<Texture2D>();

            #region loading all textures
            // Order sets each index, so inserting or removing a line shifts every later index.
            // Repeated paths such as Rock and Item still take their own slot each.
            AddTexture("Particles\\Item", content);
            AddTexture("Particles\\FarmerHit", content);
            AddTexture("Particles\\Fire", content);
            AddTexture("Particles\\Mascot", content);
            AddTexture("Particles\\Alien", content);
            AddTexture("Particles\\Bunker", content);
            AddTexture("Particles\\Hay", content);
            AddTexture("Particles\\Rock", content);
            AddTexture("Particles\\Keg", content);
            AddTexture("Particles\\Crate", content);
            AddTexture("Particles\\Rock", content);
            AddTexture("Particles\\MoonRock", content);
            AddTexture("Particles\\ShotHit", content);
            AddTexture("Particles\\TurrentShot", content);
            AddTexture("Particles\\FlashBomb", content);
            AddTexture("Particles\\Item2", content);
            AddTexture("Particles\\Item3", content);
            AddTexture("Particles\\Item4", content);
            AddTexture("Particles\\Item", content);
            AddTexture("Particles\\Item", content);
            #endregion
        }


        /// <summary>
        /// load the texture and add it to the texture list 
        /// </summary>
        /// <param name="location"> location of texture</param>
        /// <param name="content"> current instnace of ContentManager</param>
        private void AddTexture(string location, ContentManager content)
        {
            // load the texture
            Texture2D currentTexture = content.Load<Texture2D>(location);

            // add to list 
            Textures.Add(currentTexture);

            // set location
            fileLocation = location;
        }



    }
}
