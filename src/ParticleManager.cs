/*
 * Keeps a fixed pool of 500 particles and reuses them rather than creating new ones for each
 * effect. StartParticles switches on free particles at a position, giving each a lifetime, size,
 * per-axis speed, texture ID and color set by particle type, plus a random direction. Update
 * counts each live particle's timer down by Program.ElapsedTime, moves it, and switches it off
 * when the timer runs out. Draw renders only live particles, and Reset switches them all off.
 * GetTextureID is a static lookup from particle type to texture ID, with a random pick for two of
 * the types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public class ParticleManager
    {
        private const float BEAM_PARTICLE_INITIAL_SPEED = -300;  // speed particle starts off with
        /// <summary>
        /// Update adds this to Y as a fixed rate per unit of elapsed time, not as an acceleration.
        /// Every live particle therefore drifts toward positive Y at 25 units per unit of time on
        /// top of its own motion.
        /// </summary>
        private const float GRAVITY = 25;  // speed particle falls
        private const float PREVIOUS_POSITION_TIME = .01f;  // amount of time until positions are moved

        /// <summary>
        /// Used only for the direction roll in StartParticles. The random Item speeds and the
        /// texture picks in GetTextureID use Program.RandomNumber instead.
        /// </summary>
        private Random newRandom;

        private float previousPositionTimer;  // timer for previous positions

        /// <summary>
        /// Holds every pooled particle, live or not; the Active flag decides whether Update moves
        /// it and Draw shows it.
        /// </summary>
        public List<Particle> ListOfParticles;  // list of particles

        public bool UseIndividualParticleTimer;  // if to use individual timers for particles instead of a global one

        public Color DefaultColor;   // default color

        // id of texture
        public int TextureID;

        // sizes of particle
        public int Width;
        public int Height;



        /// <summary>
        /// create particle manager
        /// </summary>
        public ParticleManager()
        {
            // The pool is built once, here, and no code in this class adds to it later, so no more
            // than 500 particles can be live at once.
            ListOfParticles = new List<Particle>();
            newRandom = new Random();

            // create default pool of particles
            for (int i = 0; i < 500; i++)
            {
                Particle newParticle = new Particle();
                // Every pooled particle starts switched off, so nothing is drawn or moved until
                // StartParticles claims it.
                newParticle.Active = false;
                ListOfParticles.Add(newParticle);
            }
        }

        /// <summary>
        /// update the particle manager 
        /// </summary>
        public void Update()
        {
            // find active particles and update
            for (int i = 0; i < ListOfParticles.Count; i++)
            {
                // Particles that are switched off are skipped entirely. Their timers and positions
                // stay as they were until StartParticles reuses them.
                if (ListOfParticles[i].Active == true)
                {
                    ListOfParticles[i].ParticleTimer -= Program.ElapsedTime;  // decrement time alive
                    // A particle whose timer reaches zero or below is switched off in the same
                    // call and not moved. Its last position is the one from the previous Update.
                    if (ListOfParticles[i].ParticleTimer <= 0)  // if time reached end
                    {
                        ListOfParticles[i].Active = false;  // clean up
                    }
                    else
                    {
                        // move by speed in direction
                        ListOfParticles[i].Position.X += ListOfParticles[i].Speed.X * ListOfParticles[i].Direction.X * Program.ElapsedTime;
                        // Vertical motion is the particle's own term plus the gravity drift. For
                        // example, with Speed.Y 100, Direction.Y -0.5 and ElapsedTime 0.02, the
                        // move is -100*0.5*0.02 + 0.02*25 = -1 + 0.5 = -0.5.
                        ListOfParticles[i].Position.Y += (ListOfParticles[i].Speed.Y * ListOfParticles[i].Direction.Y * Program.ElapsedTime) + (Program.ElapsedTime * GRAVITY);

                    }
                }
            }
        }

        /// <summary>
        /// draw the particle group 
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="currentCamera"></param>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // draw only active particles
            foreach (Particle particle in ListOfParticles.ToList())
            {
                // The loop walks a copy made by ToList, so replacing the list's contents while
                // drawing does not break the loop. Only particles that are live in that copy are
                // drawn.
                if (particle.Active == true)
                {
                    // draw the particle
                    particle.Draw(spriteBatch, currentCamera);
                }
            }
        }

        /// <summary>
        /// reset the lists of particles so that they are all inactive
        /// </summary>
        public void Reset()
        {
            // Only Active is cleared; timers, positions and other fields keep their values.
            // StartParticles overwrites them when it next claims the particle.
            foreach (Particle particleToReset in ListOfParticles.ToList())
            {
                // Because Update and Draw both skip particles that are switched off, this stops
                // every effect on the next frame.
                particleToReset.Active = false;
            }
        }

        /// <summary>
        /// start particle effect
        /// </summary>
        /// <param name="position">position of particle effect</param>
        /// <param name="count">number of particles</param>
        /// <param name="currentParticleType">type of effect</param>
        public void StartParticles(Vector2 position, int count, Particle.ParticleType currentParticleType)
        {
            // Counts the particles actually claimed by this call, which can be fewer than count
            // when the pool is short.
            int particlesSpawned = 0;

            // find inactive and initalize as needed
            foreach (Particle currentParticle in ListOfParticles.ToList())
            {
                // Live particles are passed over, so a burst takes free slots in list order. If
                // fewer than count are free, it claims every free one and stops at the end of the
                // list.
                if (currentParticle.Active == false)
                {
                    currentParticle.Active = true;
                    // Vector2 is a value type, so the particle gets its own copy of the spawn
                    // point, and its movement does not change the caller's vector.
                    currentParticle.Position = position;

                    // check for particle type and do speciifc setup for each
                    switch (currentParticleType)
                    {
                        // Each case sets the timer, size, speed, texture ID and color together. A
                        // type with no case here keeps whatever values the reused particle last
                        // had for those fields, and only its position, direction and previous
                        // positions are refreshed.
                        case Particle.ParticleType.Item:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 50;
                            currentParticle.Height = 50;
                            // Each axis gets its own roll. NextDouble is in [0,1), so 350 times it
                            // is below 350, and Convert.ToInt32 rounds that to a whole number from
                            // 0 to 350. Item particles therefore vary in speed per particle and
                            // per axis.
                            currentParticle.Speed = new Vector2(Convert.ToInt32(350 * Program.RandomNumber.NextDouble()), Convert.ToInt32(350 * Program.RandomNumber.NextDouble()));

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.PersonKilled:
                            currentParticle.ParticleTimer = .45f;
                            currentParticle.Width = 5;
                            currentParticle.Height = 5;
                            // The fixed speeds in these cases are the largest speed per axis. The
                            // random direction below scales each axis by a factor below 1.
                            currentParticle.Speed = new Vector2(75, 75);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.CowKilled:
                            currentParticle.ParticleTimer = .4f;
                            currentParticle.Width = 5;
                            currentParticle.Height = 5;
                            currentParticle.Speed = new Vector2(100, 100);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.BirdKilled:
                            currentParticle.ParticleTimer = .25f;
                            currentParticle.Width = 5;
                            currentParticle.Height = 5;
                            currentParticle.Speed = new Vector2(60, 60);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.UFOExplossion:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 30;
                            currentParticle.Height = 30;
                            currentParticle.Speed = new Vector2(350, 350);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Mascot:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 18;
                            currentParticle.Height = 18;
                            currentParticle.Speed = new Vector2(350, 350);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.AlienKilled:
                            currentParticle.ParticleTimer = .35f;
                            currentParticle.Width = 5;
                            currentParticle.Height = 5;

                            currentParticle.Speed = new Vector2(75, 75);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Bunker:
                            currentParticle.ParticleTimer = .25f;
                            currentParticle.Width = 10;
                            currentParticle.Height = 10;

                            currentParticle.Speed = new Vector2(130, 130);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Hay:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 25;
                            currentParticle.Height = 25;

                            currentParticle.Speed = new Vector2(150, 150);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Rock:
                            currentParticle.ParticleTimer = .35f;
                            currentParticle.Width = 24;
                            currentParticle.Height = 24;

                            currentParticle.Speed = new Vector2(150, 150);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Keg:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 30;
                            currentParticle.Height = 30;

                            // This is the only fixed speed with different axes, 150 across and 100
                            // up or down. At the same direction roll, a keg burst spreads wider
                            // than it is tall.
                            currentParticle.Speed = new Vector2(150, 100);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Crate:
                            currentParticle.ParticleTimer = .35f;
                            currentParticle.Width = 20;
                            currentParticle.Height = 20;

                            currentParticle.Speed = new Vector2(200, 200);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.RockSmall:

                            currentParticle.ParticleTimer = .25f;
                            currentParticle.Width = 24;
                            currentParticle.Height = 24;

                            currentParticle.Speed = new Vector2(130, 130);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.MoonRock:

                            currentParticle.ParticleTimer = .35f;
                            currentParticle.Width = 24;
                            currentParticle.Height = 24;

                            currentParticle.Speed = new Vector2(150, 150);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.MoonRockSmall:
                            currentParticle.ParticleTimer = .25f;
                            currentParticle.Width = 24;
                            currentParticle.Height = 24;

                            currentParticle.Speed = new Vector2(130, 130);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.ShotHit:
                            currentParticle.ParticleTimer = .35f;
                            currentParticle.Width = 5;
                            currentParticle.Height = 5;

                            currentParticle.Speed = new Vector2(100, 100);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.Turrent:
                            currentParticle.ParticleTimer = .45f;
                            currentParticle.Width = 10;
                            currentParticle.Height = 10;

                            currentParticle.Speed = new Vector2(100, 100);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;

                        case Particle.ParticleType.FlashBomb:
                            currentParticle.ParticleTimer = .5f;
                            currentParticle.Width = 30;
                            currentParticle.Height = 30;

                            currentParticle.Speed = new Vector2(500, 500);

                            currentParticle.TextureID = GetTextureID(currentParticleType);
                            currentParticle.DrawColor = Color.White;

                            break;
                    }
                    #region random position generation
                    // Each axis gets a size in [0,1) from its own roll, then a sign from a
                    // separate coin flip. The result is not normalized: rolls of 0.9 and 0.9 give
                    // a diagonal of about 1.27, while rolls near 0 leave the particle almost still
                    // apart from gravity.
                    double randomX = newRandom.NextDouble();
                    double randomY = newRandom.NextDouble();
                    double test = newRandom.NextDouble();

                    // Next(2) returns 0 or 1, so each axis is equally likely to be positive or
                    // negative.
                    int checkStart = newRandom.Next(2);
                    int checkVertical = newRandom.Next(2);

                    // A 0 keeps the X roll positive, and a 1 negates it.
                    if (checkStart == 0)
                    {
                        currentParticle.Direction.X = (float)randomX;
                    }
                    else
                    {
                        currentParticle.Direction.X = (float)randomX * -1;
                    }

                    // The vertical sign works the same way, independently of the horizontal one.
                    if (checkVertical == 0)
                    {
                        currentParticle.Direction.Y = (float)randomY;

                    }
                    else
                    {
                        currentParticle.Direction.Y = (float)randomY * -1;
                    }
                    #endregion


                    // initialize to current particle psotion
                    currentParticle.PreviousPosition1 = currentParticle.Position;
                    // All three stored earlier positions are set to the spawn point. Otherwise a
                    // reused particle would start with positions left from its previous effect.
                    currentParticle.PreviousPosition2 = currentParticle.Position;
                    currentParticle.PreviousPosition3 = currentParticle.Position;

                    // Only claimed particles are counted. Scanning past live particles does not
                    // use up the requested count.
                    particlesSpawned++;
                }
                // The check runs after every particle scanned, claimed or not. A count of zero or
                // less stops at the first particle checked: that particle is claimed only if it
                // was free, so such a call spawns at most one.
                if (particlesSpawned >= count)  // break when max has spawned
                {
                    // Leaving early keeps the other free particles available for later bursts.
                    break;
                }
            }
        }

        /// <summary>
        /// get the texture that corresponds to the different particle types
        /// </summary>
        /// <param name="particleType"></param>
        /// <returns></returns>
        public static int GetTextureID(Particle.ParticleType particleType)
        {
            // Static, so callers can look up a texture ID without a manager instance. Several
            // types share an ID: the person, cow and bird kills all return 1, and both moon rock
            // types return 11.
            switch (particleType)
            {
                case Particle.ParticleType.Item:
                    // Next(0, 4) returns 0 to 3, so an Item particle gets 15, 16, 17 or 0, each
                    // with a one-in-four chance. Each call rolls again, so one Item burst mixes
                    // all four IDs.
                    int random = Program.RandomNumber.Next(0, 4);
                    switch (random)
                    {
                        case 0:
                            return 15;

                        case 1:
                            return 16;

                        case 2:
                            return 17;

                        default:
                            // The default branch is reached only when the roll is 3, since the
                            // other three values have their own cases.
                            return 0;
                    }

                case Particle.ParticleType.PersonKilled:
                    return 1;

                case Particle.ParticleType.CowKilled:
                    return 1;

                case Particle.ParticleType.BirdKilled:
                    return 1;

                case Particle.ParticleType.UFOExplossion:
                    return 2;

                case Particle.ParticleType.Mascot:
                    return 3;

                case Particle.ParticleType.AlienKilled:
                    return 4;

                case Particle.ParticleType.Bunker:
                    return 5;

                case Particle.ParticleType.Hay:
                    return 6;

                case Particle.ParticleType.Rock:
                    return 7;

                case Particle.ParticleType.Keg:
                    return 17;

                case Particle.ParticleType.Crate:
                    return 9;

                case Particle.ParticleType.RockSmall:
                    return 10;

                case Particle.ParticleType.MoonRock:
                    return 11;

                case Particle.ParticleType.MoonRockSmall:
                    return 11;

                case Particle.ParticleType.ShotHit:
                    return 12;

                case Particle.ParticleType.Turrent:
                    return 13;

                case Particle.ParticleType.FlashBomb:
                    // Next(0, 2) returns 0 or 1, so FlashBomb particles are split about evenly
                    // between IDs 17 and 0.
                    int random1 = Program.RandomNumber.Next(0, 2);
                    switch (random1)
                    {
                        case 0:
                            return 17;

                        case 1:
                            return 0;

                        default:
                            // Next(0, 2) never returns a value above 1, so this branch is not
                            // reached.
                            return 0;
                    }

                // Any type not listed above gets texture ID 0.
                default:
                    return 0;
            }
        }
    }
}
