/*
 * Holds the level's enemies and passes each per-frame call on to every one of them. Drawing is
 * split into two passes: Draw renders every non-bunker enemy with its arrow, and DrawBunker
 * renders only bunkers, so calling DrawBunker after Draw layers bunkers over the enemies they
 * hide. Update hands each enemy the shared EnableShooting flag and this collection itself.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using System.Collections.ObjectModel;

namespace Abduction
{
	//UPDATE:  (8/24/08 09:19 AM) - Enemies now collection
    public class Enemies : Collection<Enemy>
    {
        /// <summary>
        /// Shared by all enemies through Update; the constructor turns it on, so shooting is
        /// enabled until a caller clears it.
        /// </summary>
        bool enableShooting;
        public bool EnableShooting { get { return enableShooting; } set { enableShooting = value; } }
        
        public Enemies()
        {
            EnableShooting = true;
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight, UFO currentUFO)
        {
            foreach (Enemy enemy in Items)
            {
                //We'll draw bunkers after rendering everything else, since they can hide enemies
                if (enemy.CurrentEnemyType != Enemy.EnemyType.Bunker)
                {
                    enemy.Draw(spriteBatch, currentCamera, currentUFO);
                    // The arrow is drawn right after the sprite in the same pass, so in DrawBunker
                    // a bunker's arrow also lands above the other enemies.
                    enemy.DrawArrow(spriteBatch, currentCamera, currentUFOHeight);
                }
            }
        }

        public void DrawBunker(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight, UFO currentUFO)
        {
            foreach (Enemy enemy in Items)
            {
                if (enemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                {
                    enemy.Draw(spriteBatch, currentCamera, currentUFO);
                    enemy.DrawArrow(spriteBatch, currentCamera, currentUFOHeight);
                }
            }
        }

        public void DrawAbductedText(SpriteBatch spriteBatch, Camera currentCamera)
        {
            foreach(Enemy enemy in Items)
            {
                // Called for every enemy, bunkers included, with no type filter.
                enemy.DrawAbductedText(spriteBatch, currentCamera);
            }
        }

        public void Update(GameTime gameTime, Level currentLevel, UFO currentUFO, SoundBank soundBank, List<Rectangle> collissionRectangles, 
			bool EnableEarthlingVoices, Awardments currentAwardments, Camera currentCamera)
        {
            foreach (Enemy enemy in Items)
            {
				//CHANGED: (8/25/08 1:10 PM) - Now sending Enemies
				enemy.Update(gameTime, currentLevel, currentUFO, soundBank, collissionRectangles, 
					EnableShooting, this, EnableEarthlingVoices, currentAwardments, currentCamera);
            }
        }
    }
}
