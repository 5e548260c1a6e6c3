/*
 * Holds a pool of shots and passes drawing, updating and firing on to them. Mascot and Helicopter
 * shots are left out of Draw, DrawShots and DrawParticles and are drawn only by DrawFrontShots,
 * which puts them in a separate drawing pass. Firing reuses the first shot in the Destroyed state
 * instead of creating one, so the pool size limits how many shots can be in flight. Both FireShot
 * overloads reset the position history to the firing point and play a sound cue chosen by shot
 * type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Abduction
{
    public class Shots : Collection<Shot>
    {
        public Shots()
            : base()
        {
        }

        #region Drawing

        /// <summary>
        /// Skips Mascot and Helicopter shots, which DrawFrontShots handles instead.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for(int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentShotType != Shot.ShotType.MascotShot && Items[i].CurrentShotType != Shot.ShotType.HelicopterShot)
                    Items[i].Draw(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// Uses the same type filter as Draw but calls each shot's DrawShot.
        /// </summary>
        public void DrawShots(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for(int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentShotType != Shot.ShotType.MascotShot && Items[i].CurrentShotType != Shot.ShotType.HelicopterShot)
                    Items[i].DrawShot(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// Uses the same type filter as Draw but calls each shot's DrawParticles.
        /// </summary>
        public void DrawParticles(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentShotType != Shot.ShotType.MascotShot && Items[i].CurrentShotType != Shot.ShotType.HelicopterShot)
                    Items[i].DrawParticles(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// Draws only the Mascot and Helicopter shots that the other three drawing passes skip.
        /// </summary>
        public void DrawFrontShots(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentShotType == Shot.ShotType.MascotShot || Items[i].CurrentShotType == Shot.ShotType.HelicopterShot)
                    Items[i].Draw(spriteBatch, currentCamera);
            }
        }
        #endregion

        #region Updating

        /// <summary>
        /// Passes every argument to each shot in pool order; any collision handling or state change
        /// happens inside the shot's own Update.
        /// </summary>
        public void Update(GameTime gameTime, Level currentLevel, UFO currentUFO, SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                Items[i].Update(gameTime, currentLevel, currentUFO, soundBank, collissionRectangles, currentEnemies);
            }
        }

        #endregion

        /// <summary>
        /// Fires at most one shot: the first one in the Destroyed state. If no shot is Destroyed,
        /// nothing moves and no sound plays.
        /// </summary>
        public void FireShot(Vector2 enemyPosition, Vector2 shotDirection, SoundBank soundBank)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentState == Shot.State.Destroyed)
                {
                    // The three previous positions are set together with the position, so nothing
                    // from the shot's last flight carries over.
                    Items[i].Position = enemyPosition;
                    Items[i].PreviousPosition1 = enemyPosition;
                    Items[i].PreviousPosition2 = enemyPosition;
                    Items[i].PreviousPosition3 = enemyPosition;

                    // Only the listed types are activated and aimed. A shot of a type not listed
                    // stays Destroyed after its positions are reset, and the loop still stops at
                    // it.
                    switch (Items[i].CurrentShotType)
                    {
                        case Shot.ShotType.FarmerShot:
                        case Shot.ShotType.HelicopterShot:
                        case Shot.ShotType.JockShot:
                        case Shot.ShotType.PoliceShot:
                        case Shot.ShotType.ArmyShot:
                            soundBank.PlayCue("SmallGunShot");
                            Items[i].CurrentState = Shot.State.Active;
                            Items[i].Direction = shotDirection;
                            break;
                        case Shot.ShotType.MascotShot:
                            soundBank.PlayCue("Fireball");
                            Items[i].CurrentState = Shot.State.Active;
                            Items[i].Direction = shotDirection;
                            break;
                        case Shot.ShotType.TurrentShot:
                            soundBank.PlayCue("DeepGunShot");
                            Items[i].CurrentState = Shot.State.Active;
                            Items[i].Direction = shotDirection;
                            break;
                        case Shot.ShotType.FlashBomb:
                            soundBank.PlayCue("FlashBombDrop");
                            Items[i].CurrentState = Shot.State.Active;
                            Items[i].Direction = shotDirection;
                            break;
                        case Shot.ShotType.TankShot:
                            soundBank.PlayCue("DeepGunShot");
                            Items[i].CurrentState = Shot.State.Active;
                            Items[i].Direction = shotDirection;
                            break;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Activates the first Destroyed shot whatever its type and aims it along newShotDirection.
        /// </summary>
        public void FireShot(Vector2 enemyPosition, Vector2 shotDirection, Vector2 newShotDirection, SoundBank soundBank)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].CurrentState == Shot.State.Destroyed)
                {
                    Items[i].CurrentState = Shot.State.Active;
                    Items[i].Direction = newShotDirection;
                    Items[i].Position = enemyPosition;
                    Items[i].PreviousPosition1 = enemyPosition;
                    Items[i].PreviousPosition2 = enemyPosition;
                    Items[i].PreviousPosition3 = enemyPosition;

                    // A sound plays only for these four types; a shot of any other type fires
                    // silently.
                    switch (Items[i].CurrentShotType)
                    {
                        case Shot.ShotType.FarmerShot:
                            soundBank.PlayCue("SmallGunShot");
                            break;
                        case Shot.ShotType.MascotShot:
                            soundBank.PlayCue("Fireball");
                            break;
                        case Shot.ShotType.TurrentShot:
                            soundBank.PlayCue("DeepGunShot");
                            break;
                        case Shot.ShotType.FlashBomb:
                            soundBank.PlayCue("FlashBombDrop");
                            break;
                    }
                    break;
                }
            }
        }
    }
}
