/*
 * Defines one sprite particle whose type fixes its texture, base speed and fade duration when it
 * is constructed; an owning collection then positions, moves and draws it. The constructor loads
 * the texture through the content manager and takes the particle's width and height from that
 * texture. Update moves the particle by speed times direction times elapsed seconds, so a particle
 * with the default zero direction stays put. Draw skips particles far from the camera and fades
 * them by a countdown passed in from outside. DrawBeamParticle draws at a fixed faint alpha with
 * no such check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
    public class Particle
    {
        #region Variables
        /// <summary>
        /// Each member has its own case in the constructor switch, which picks the texture, base
        /// speed and fade start value. Several members share a texture: PersonKilled, CowKilled and
        /// BirdKilled all use the same image.
        /// </summary>
        public enum ParticleType
        {
            UFOExplossion = 1,
            ShotHit = 2,
            PersonKilled = 3,
            Hay = 4,
            Crate = 5,
            Rock = 6,
            RockSmall = 7,
            Bunker = 8,
            FlashBomb = 9,
            Mascot = 10,
            CowKilled = 11,
            BirdKilled = 12,
            Turrent = 13,
            Item = 14,
            UFOBeam = 15,
            Keg = 16,
            MoonRock = 17,
            MoonRockSmall = 18,
            AlienKilled = 19,
        }

        /// <summary>
        /// Drawn size in pixels, copied from the texture at construction. Both draw methods use
        /// this rectangle size, so changing Width or Height later does not change how large the
        /// particle is drawn.
        /// </summary>
        private Vector2 size;

        private Texture2D particleTexture;

        /// <summary>
        /// Top-left corner in world coordinates. Draw uses it both to test against the camera box
        /// and, mapped through the camera, to place the screen rectangle.
        /// </summary>
        private Vector2 position = new Vector2();
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Per-axis multiplier applied to Speed in Update. Every type starts at zero, so Update
        /// does not move the particle until an owner assigns a direction.
        /// </summary>
        private Vector2 direction = new Vector2();
        public Vector2 Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Base pixels per second on each axis, set per type in the constructor. Update multiplies
        /// it component by component with Direction.
        /// </summary>
        private Vector2 speed = new Vector2();
        public Vector2 Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// Horizontal range used to randomize where a burst particle spawns. Only Bunker sets a
        /// non-zero value (115); every other type keeps zero.
        /// </summary>
        private int spreadXDistance = new int();
        public int SpreadXDistance
        {
            get { return spreadXDistance; }
            set { spreadXDistance = value; }
        }

        private ParticleType particleType;
        public ParticleType currentParticleType
        {
            get { return particleType; }
            set { particleType = value; }
        }

        /// <summary>
        /// Length in seconds of a burst's fade. Draw divides the running countdown by this value to
        /// get the alpha.
        /// </summary>
        private float particleTimerStartValue = new float();
        public float ParticleTimerStartValue
        {
            get { return particleTimerStartValue; }
            set { particleTimerStartValue = value; }
        }

        /// <summary>
        /// Upper bound on the alpha used by Draw. If it is left at its default of zero, Draw
        /// renders the particle fully transparent.
        /// </summary>
        private float maxAlphaAmount = new float();
        public float MaxAlphaAmount
        {
            get { return maxAlphaAmount; }
            set { maxAlphaAmount = value; }
        }

        private int width = new int();
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private int height = new int();
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Marks a pooled beam particle as in use. The constructor starts every particle inactive.
        /// </summary>
        private bool active = new bool();
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        #endregion

        /// <summary>
        /// Sets a zero direction and the type's speed, texture and fade start value.
        /// SpreadXDistance is reset to zero first, so only the Bunker case overrides it.
        /// </summary>
        public Particle(ParticleType initialParticleType, ContentManager contentManager)
        {
            currentParticleType = initialParticleType;

            SpreadXDistance = 0;

            Active = false;

            switch (currentParticleType)
            {
                case ParticleType.UFOExplossion:
                    Speed = new Vector2(350, 350);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Fire");
                    ParticleTimerStartValue = 0.5f;
                    break;
                case ParticleType.ShotHit:
                    Speed = new Vector2(100, 100);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\ShotHit");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.Turrent:
                    Speed = new Vector2(100, 100);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\TurrentShot");
                    ParticleTimerStartValue = 0.45f;
                    break;
                case ParticleType.PersonKilled:
                    Speed = new Vector2(75, 75);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\FarmerHit");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.AlienKilled:
                    Speed = new Vector2(75, 75);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Alien");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.CowKilled:
                    Speed = new Vector2(100, 100);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\FarmerHit");
                    ParticleTimerStartValue = 0.4f;
                    break;
                case ParticleType.BirdKilled:
                    Speed = new Vector2(60, 60);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\FarmerHit");
                    ParticleTimerStartValue = 0.25f;
                    break;
                case ParticleType.Hay:
                    Speed = new Vector2(150, 150);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Hay");
                    ParticleTimerStartValue = 0.5f;
                    break;
                case ParticleType.Crate:
                    Speed = new Vector2(200, 200);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Crate");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.Rock:
                    Speed = new Vector2(150, 150);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Rock");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.RockSmall:
                    Speed = new Vector2(130, 130);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Rock");
                    ParticleTimerStartValue = 0.25f;
                    break;
                case ParticleType.Bunker:
                    Speed = new Vector2(130, 130);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Bunker");
                    ParticleTimerStartValue = 0.25f;
                    SpreadXDistance = 115;
                    break;
                case ParticleType.FlashBomb:
                    Speed = new Vector2(550, 550);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\FlashBomb");
                    ParticleTimerStartValue = 0.5f;
                    break;
                case ParticleType.Mascot:
                    Speed = new Vector2(350, 350);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Mascot");
                    ParticleTimerStartValue = 0.5f;
                    break;
                case ParticleType.Item:
                    Speed = new Vector2(450, 450);
                    Direction = new Vector2(0,0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Item");
                    ParticleTimerStartValue = 0.45f;
                    break;
                case ParticleType.UFOBeam:
                    // Beam particles get a purely vertical negative speed, although StartParticle
                    // in Particles later overwrites it. The beam update moves them by Speed alone
                    // and ignores Direction.
                    Speed = new Vector2(0, -200);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\UFOBeam");
                    ParticleTimerStartValue = 0.45f;
                    break;
                case ParticleType.Keg:
                    // Only type whose axis speeds differ, so for equal direction components its
                    // particles travel farther horizontally than vertically.
                    Speed = new Vector2(150, 100);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\Keg");
                    ParticleTimerStartValue = 0.5f;
                    break;
                case ParticleType.MoonRock:
                    Speed = new Vector2(150, 150);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\MoonRock");
                    ParticleTimerStartValue = 0.35f;
                    break;
                case ParticleType.MoonRockSmall:
                    Speed = new Vector2(130, 130);
                    Direction = new Vector2(0, 0);
                    particleTexture = contentManager.Load<Texture2D>(@"Particles\MoonRock");
                    ParticleTimerStartValue = 0.25f;
                    break;
            }

            // Width and Height come from the loaded texture, so they match the image's pixel size.
            Width = particleTexture.Width;
            Height = particleTexture.Height;

            size = new Vector2(Width, Height);
        }

        /// <summary>
        /// particleTimer is the owner's shared countdown. It starts at ParticleTimerStartValue and
        /// runs down toward zero.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, float particleTimer)
        {                      
            // The box extends 1280 by 720 on each side of the camera position, 2560 by 1440 in
            // all. A particle lying entirely outside it is not drawn.
            Rectangle cameraBox = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280), Convert.ToInt32(currentCamera.Position.Y - 720), 2560, 1440);
            Rectangle particleBox = new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y), Width, Height);

            if (cameraBox.Intersects(particleBox))
            {
                // Alpha fades linearly with the remaining time and is then capped. With a start
                // value of 0.5 and MaxAlphaAmount 0.75, a timer of 0.25 gives 0.5 alpha, while a
                // timer of 0.5 gives 1.0, which is clamped to 0.75.
                float modifiedParticleTimer = particleTimer / ParticleTimerStartValue;

                if (modifiedParticleTimer > MaxAlphaAmount)
                {
                    modifiedParticleTimer = MaxAlphaAmount;
                }
                
                Color currentColor = new Color(1f, 1f, 1f, modifiedParticleTimer);

                // The screen position comes from the camera's mapping of the world position. The
                // rectangle keeps the texture size, so the sprite is not scaled.
                spriteBatch.Draw(particleTexture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), (int)size.X, (int)size.Y), currentColor);
            }
        }

        /// <summary>
        /// Beam particles are drawn at a fixed alpha of 0.25 and without the camera-box test that
        /// Draw uses.
        /// </summary>
        public void DrawBeamParticle(SpriteBatch spriteBatch, Camera currentCamera)
        {
            Color currentColor = new Color(1f, 1f, 1f, 0.25f);

            spriteBatch.Draw(particleTexture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), (int)size.X, (int)size.Y), currentColor);
        }

        public void Update(float elapsed)
        {
            // The product is taken component by component. For example, speed (210, 210),
            // direction (0.5, -0.2) and elapsed 0.016 move the particle by (1.68, -0.672).
            Position += (Speed * Direction * elapsed);
        }
    }
}
