/*
 * Pools a fixed number of particles of a single type and drives them in one of two modes. In burst
 * mode, StartExplosion places every particle and starts a shared countdown; Update moves the
 * particles and Draw fades them only while that countdown is positive. In beam mode, StartParticle
 * activates one idle particle at a time, UpdateParticles moves the active ones toward smaller Y
 * and retires any that leave a band, and DrawBeamParticles draws them. The random direction and
 * speed chosen at construction are never re-rolled, so every burst reuses the same spread.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    public class Particles : Collection<Particle>
    {
        /// <summary>
        /// Base vertical speed for beam particles. StartParticle adds 0 to 149, giving -300 to
        /// -151, so beam particles always travel toward smaller Y.
        /// </summary>
        private const float BEAM_PARTICLE_INITIAL_SPEED = -300;

        /// <summary>
        /// Used for a visual effect (Shot explosions, etc)
        /// </summary>
        private float particleTimer;

        /// <summary>
        /// One generator shared by the constructor and the bunker spread offsets in StartExplosion.
        /// </summary>
        private Random newRandom;

        /// <summary>
        /// Each particle gets direction components from -1 to 1, with an independent random sign
        /// per axis. Its type's base speed is multiplied by a random factor in [0, 1).
        /// </summary>
        public Particles(int numberToCreate, ContentManager contentManager, Particle.ParticleType initialParticleType)
            : base()
        {
            newRandom = new Random();
            this.particleTimer = 0;

            for(int i = 0; i < numberToCreate; i++)
            {
                float newSpeedX;
                float newSpeedY;

                double newX = newRandom.NextDouble();
                double newY = newRandom.NextDouble();
                double newSpeed = newRandom.NextDouble();

                int newNegPositiveX = newRandom.Next(2);
                int newNegPositiveY = newRandom.Next(2);

                if (newNegPositiveX == 0)
                {
                    newSpeedX = (float)newX;
                }
                else
                {
                    newSpeedX = ((float)newX) * -1;
                }

                // FlashBomb particles always get a zero or negative Y direction, so that burst
                // spreads only toward smaller Y.
                if (newNegPositiveY == 0 && initialParticleType != Particle.ParticleType.FlashBomb)
                {
                    newSpeedY = (float)newY;
                }
                else
                {
                    newSpeedY = ((float)newY) * -1;
                }

                Particle newParticle = new Particle(initialParticleType, contentManager);

                newParticle.Direction = new Vector2(newSpeedX, newSpeedY);
                newParticle.Speed = (newParticle.Speed * (float)newSpeed);
                // Caps burst alpha at 0.75, so Draw never renders these particles fully opaque.
                newParticle.MaxAlphaAmount = 0.75f;

                Add(newParticle);
            }
        }

        #region Updating

        /// <summary>
        /// Runs only during a burst. It moves every particle, then counts the shared timer down by
        /// the elapsed seconds; once the timer reaches zero, the particles freeze until
        /// StartExplosion restarts it.
        /// </summary>
        public void Update(float elapsed)
        {
            if (particleTimer > 0)
            {
                for (int i = 0; i < Items.Count(); i++)
                {
                    Items[i].Update(elapsed);
                }

                particleTimer -= 1.0f * elapsed;
            }
        }

        /// <summary>
        /// Beam mode moves active particles by Speed alone, ignoring Direction. It deactivates any
        /// particle outside the band from ufoHeight + 50 to ufoHeight + tractorBeamHeight + 65,
        /// which frees that slot for StartParticle.
        /// </summary>
        public void UpdateParticles(float elapsed, float ufoHeight, float tractorBeamHeight)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].Active)
                {
                    Items[i].Position = Items[i].Position + (elapsed * Items[i].Speed);

                    if (Items[i].Position.Y < ufoHeight + 50f)
                        Items[i].Active = false;

                    if (Items[i].Position.Y > ufoHeight + tractorBeamHeight + 65)
                        Items[i].Active = false;
                }
            }
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws nothing once the burst timer has run out. Otherwise every particle fades by the
        /// same remaining time.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (particleTimer > 0)
            {
                for (int i = 0; i < Items.Count(); i++)
                {
                    Items[i].Draw(spriteBatch, currentCamera, particleTimer);
                }
            }
        }

        public void DrawBeamParticles(SpriteBatch spriteBatch, Camera currentCamera)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (Items[i].Active)
                {
                    Items[i].DrawBeamParticle(spriteBatch, currentCamera);
                }
            }
        }

        #endregion

        #region Start Particles

        /// <summary>
        /// Restarts the countdown from the first particle's start value, which applies to all of
        /// them because the pool holds one type. An empty pool leaves the timer untouched.
        /// </summary>
        public void StartExplosion(Vector2 currentLocation, Vector2 collissionObject)
        {
            if (Items.Count > 0)
            {
                particleTimer = Items[0].ParticleTimerStartValue;

                for (int i = 0; i < Items.Count(); i++)
                {
                    //bullets and items don't have a spread, so spawn at the specified location.
                    if (Items[i].SpreadXDistance == 0)
                    {
                        //flash bomb needs adjusting to hit the top part of the enemy
                        if (Items[i].currentParticleType == Particle.ParticleType.FlashBomb)
                        {
                            // The particle is centered horizontally with its bottom edge 10 pixels
                            // below the location. For example, Height 30 at Y 200 gives Y 180,
                            // with the bottom edge at 210.
                            Vector2 specifiedLocation = new Vector2(
                                currentLocation.X - (Items[i].Width / 2),
                                currentLocation.Y - (Items[i].Height) + 10);

                            Items[i].Position = specifiedLocation;
                        }
                        //Everything else is the middle of the enemy
                        else
                        {
                            // A 20 by 20 particle at (100, 200) is placed at (90, 190), which
                            // centers it. Integer division drops half a pixel for odd sizes.
                            Vector2 specifiedLocation = new Vector2(
                                currentLocation.X - (Items[i].Width / 2),
                                currentLocation.Y - (Items[i].Height / 2));

                            Items[i].Position = specifiedLocation;
                        }
                    }
                    //bunkers spread along the X axis, so spawn in different locations along that axis.
                    else
                    {
                        // For Bunker the offset is 0 to 114 to the right of the collision object's
                        // X, and the collision object's Y is used unchanged. currentLocation plays
                        // no part in this branch.
                        int seed = newRandom.Next(Items[i].SpreadXDistance);
                        Items[i].Position = new Vector2(collissionObject.X + seed, collissionObject.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Activates at most one particle per call: the first inactive one. If every particle is
        /// active, nothing happens.
        /// </summary>
        public void StartParticle(Vector2 currentLocation, float tractorBeamHeight)
        {
            for (int i = 0; i < Items.Count(); i++)
            {
                if (!Items[i].Active)
                {
                    Random newRandom = new Random();

                    // The 0 to 39 offset is added to 55 to set X. The 0 to 149 value reduces the
                    // magnitude of the base upward speed.
                    int randomX = newRandom.Next(0, 40);
                    int randomSpeed = newRandom.Next(0, 150);

                    //Rally point, but adjust for beam height
                    Vector2 startLocation = new Vector2(
                        currentLocation.X + 55 + randomX,
                        currentLocation.Y + tractorBeamHeight + 65);

                    Items[i].Active = true;
                    Items[i].Speed = new Vector2(0, BEAM_PARTICLE_INITIAL_SPEED + randomSpeed);

                    // Start Y is capped at 1115, so even a long beam spawns particles no lower
                    // than that.
                    if (startLocation.Y > 1115)
                        startLocation = new Vector2(startLocation.X, 1115);

                    Items[i].Position = startLocation;

                    break;
                }
            }
        }

        #endregion
    }
}
