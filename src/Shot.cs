/*
 * A projectile fired by an enemy type or by the player as a flash bomb. Each frame it moves,
 * checks hits and, on a hit, becomes Destroyed and plays an explosion particle burst. The
 * constructor picks texture, speed, damage and particle count by type and leaves the shot
 * Destroyed, so a caller must set Position, Direction and CurrentState to Active through the
 * public setters to fire it. Update then does animation, steering, movement and collisions in a
 * fixed order against the UFO, captured level blocks, flash-bomb targets and level bounds. Draw
 * shows either the moving sprite with a fading three-step trail or, once destroyed, the particles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    /// <summary>
    /// One shot slot: the same object serves as a live projectile while Active and as an explosion
    /// effect after it turns Destroyed.
    /// </summary>
    public class Shot
    {
        #region Fields, Properties

        /// <summary>
        /// Active means moving and colliding; Destroyed covers both a shot not yet fired and one
        /// whose explosion particles are still playing.
        /// </summary>
        public enum State
        {   
            Active,   
            Destroyed    
        }

        /// <summary>
        /// The numeric values are what the constructor receives as an int and casts to this enum.
        /// </summary>
        public enum ShotType
        {
            FarmerShot = 1,
            MascotShot = 2,
            TurrentShot = 3,
            HelicopterShot = 4,
            FlashBomb = 5,
            TankShot = 6,
            JockShot = 7,
            PoliceShot = 8,
            ArmyShot = 9
        }

        public State CurrentState { get; set; }
        public ShotType CurrentShotType { get; set; }

        public Vector2 Position { get; set; }
        public Texture2D ShotTexture1 { get; set; }
        public Texture2D ShotTexture2 { get; set; }
        public Texture2D ShotTexture3 { get; set; }
        public Texture2D ShotTexture4 { get; set; }
        public Vector2 Speed { get; set; }
        public Vector2 Direction { get; set; }
        /// <summary>
        /// Set true only for FlashBomb; player shots skip the UFO and captured-block checks in
        /// Update.
        /// </summary>
        public bool PlayerShot { get; set; }
        /// <summary>
        /// Taken from ShotTexture1, so every animation frame is measured and drawn at the first
        /// frame's size.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// Trail samples, with 1 the newest and 3 the oldest; they shift together in
        /// UpdatePreviousPositions.
        /// </summary>
        public Vector2 PreviousPosition1 { get; set; }
        public Vector2 PreviousPosition2 { get; set; }
        public Vector2 PreviousPosition3 { get; set; }

        /// <summary>
        /// Seconds between trail samples.
        /// </summary>
        private float SAVE_POSITION_TIMER = 0.025f;
        /// <summary>
        /// Subtracted from the UFO's Health when an unshielded, non-turbo hit lands.
        /// </summary>
        private int damageAmount = 0;
        /// <summary>
        /// Time gathered toward the next trail sample.
        /// </summary>
        private float previousPositionCount = 0.0f;

        private const float Gravity = 75.0f;
        /// <summary>
        /// Seconds a dazed enemy's DazeTimer is set to.
        /// </summary>
        private const float FLASH_BOMB_DAZE_AMOUNT = 5.0f;
        /// <summary>
        /// Half the width of the flash bomb's daze area, measured each way from the shot's
        /// horizontal centre.
        /// </summary>
        private const float FLASH_BOMB_DISTANCE = 900.0f;

        /// <summary>
        /// 1-based frame index that DrawShot maps to ShotTexture1 through ShotTexture4.
        /// </summary>
        private int currentFrame;
        private int maxFrames;

        /// <summary>
        /// Counts down each Update; when it reaches zero or below it is reloaded from
        /// initialFrameTime and the frame advances.
        /// </summary>
        private float animationTimer;
        private float initialFrameTime;

        /// <summary>
        /// Impact point of a flash bomb, set just before DestroyShot so the explosion starts on the
        /// surface it struck.
        /// </summary>
        private Vector2 collissionPosition;
        private Texture2D red;

        /// <summary>
        /// Particle system played at the impact point once the shot is destroyed.
        /// </summary>
        private Particles explosionParticles;

        #endregion

        #region Constructor

        /// <summary>
        /// Loads assets and sets this type's stats once; firing and resetting are done by the
        /// caller through the public properties.
        /// </summary>
        public Shot(int initialShotType, ContentManager contentManager)
        {
            // Starting Destroyed keeps the shot still and unchecked until a caller activates it.
            CurrentState = State.Destroyed;
            CurrentShotType = (ShotType)initialShotType;

            PreviousPosition1 = Position;
            PreviousPosition2 = Position;
            PreviousPosition3 = Position;

            PlayerShot = false;

            // With one frame and a zero frame time, each Update resets the timer and wraps frame 2
            // back to 1, so single-texture shots always draw frame 1.
            currentFrame = 1;
            maxFrames = 1;

            red = contentManager.Load<Texture2D>(@"Debug\Red");

            switch (initialShotType)
            {
                case (int)ShotType.FarmerShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\farmerShot");
                    explosionParticles = new Particles(50, contentManager, Particle.ParticleType.ShotHit);
                    // Speed scales Direction per axis in pixels per second; for example, Direction
                    // (0.6, 0.8) moves this shot 270 px/s across and 360 px/s down.
                    Speed = new Vector2(450.0f, 450.0f);
                    damageAmount = 50;
                    break;

                case (int)ShotType.MascotShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\mascotShot");
                    explosionParticles = new Particles(100, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(500.0f, 500.0f);
                    damageAmount = 100;
                    break;

                case (int)ShotType.TurrentShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\TurrentShot");
                    explosionParticles = new Particles(60, contentManager, Particle.ParticleType.Turrent);
                    Speed = new Vector2(600.0f, 600.0f);
                    damageAmount = 100;
                    break;

                case (int)ShotType.HelicopterShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\farmerShot");
                    explosionParticles = new Particles(50, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(500.0f, 500.0f);
                    damageAmount = 75;
                    break;

                // The only player shot, with a fixed upward speed, four loaded frames and a 0.25 s
                // frame time; Update cycles frames 1 to 3.
                case (int)ShotType.FlashBomb:
                    PlayerShot = true;
                    ShotTexture1 = contentManager.Load<Texture2D>(@"UFO\FlashBomb1");
                    ShotTexture2 = contentManager.Load<Texture2D>(@"UFO\FlashBomb2");
                    ShotTexture3 = contentManager.Load<Texture2D>(@"UFO\FlashBomb3");
                    ShotTexture4 = contentManager.Load<Texture2D>(@"UFO\FlashBomb4");
                    explosionParticles = new Particles(200, contentManager, Particle.ParticleType.FlashBomb);
                    Speed = new Vector2(0, -500.0f);
                    damageAmount = 75;
                    maxFrames = 3;
                    initialFrameTime = 0.25f;
                    animationTimer = initialFrameTime;
                    break;

                case (int)ShotType.TankShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\Tank1Shot");
                    explosionParticles = new Particles(150, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(1200.0f, 1200.0f);
                    damageAmount = 400;
                    break;

                case (int)ShotType.JockShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\JockShot");
                    explosionParticles = new Particles(50, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(450.0f, 450.0f);
                    damageAmount = 60;
                    break;

                case (int)ShotType.PoliceShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\JockShot");
                    explosionParticles = new Particles(50, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(450.0f, 450.0f);
                    damageAmount = 70;
                    break;

                case (int)ShotType.ArmyShot:
                    ShotTexture1 = contentManager.Load<Texture2D>(@"Enemies\ArmyShot");
                    explosionParticles = new Particles(50, contentManager, Particle.ParticleType.ShotHit);
                    Speed = new Vector2(500.0f, 500.0f);
                    damageAmount = 70;
                    break;
            }

            Width = ShotTexture1.Width;
            Height = ShotTexture1.Height;

            GameObject.FixSpriteZeroAlphaColors(ShotTexture1);
            GameObject.FixSpriteZeroAlphaColors(ShotTexture2);
            GameObject.FixSpriteZeroAlphaColors(ShotTexture3);
            GameObject.FixSpriteZeroAlphaColors(ShotTexture4);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only one of the two calls draws anything, because they test opposite states.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            DrawShot(spriteBatch, currentCamera);
            DrawParticles(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Draws the trail oldest first at alpha 0.1, 0.2 and 0.3 so newer copies sit on top, then
        /// the current frame fully opaque.
        /// </summary>
        public void DrawShot(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (CurrentState == State.Active)
            {
                spriteBatch.Draw(ShotTexture1,
                    new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition3).X),
                        Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition3).Y),
                        ShotTexture1.Width,
                        ShotTexture1.Height), new Color(1.0f, 1.0f, 1.0f, 0.1f));

                spriteBatch.Draw(ShotTexture1,
                    new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition2).X),
                        Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition2).Y),
                        ShotTexture1.Width,
                        ShotTexture1.Height), new Color(1.0f, 1.0f, 1.0f, 0.2f));

                spriteBatch.Draw(ShotTexture1,
                    new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition1).X),
                        Convert.ToInt32(currentCamera.GetDrawPosition(PreviousPosition1).Y),
                        ShotTexture1.Width,
                        ShotTexture1.Height), new Color(1.0f, 1.0f, 1.0f, 0.3f));

                // The frame number only chooses the texture; the size always comes from
                // ShotTexture1.
                switch (currentFrame)
                {
                    case 1:
                        spriteBatch.Draw(ShotTexture1,
                                new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y),
                                    ShotTexture1.Width,
                                    ShotTexture1.Height), Color.White);
                        break;
                    case 2:
                        spriteBatch.Draw(ShotTexture2,
                                new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y),
                                    ShotTexture1.Width,
                                    ShotTexture1.Height), Color.White);
                        break;
                    case 3:
                        spriteBatch.Draw(ShotTexture3,
                                new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y),
                                    ShotTexture1.Width,
                                    ShotTexture1.Height), Color.White);
                        break;
                    case 4:
                        spriteBatch.Draw(ShotTexture4,
                                new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y),
                                    ShotTexture1.Width,
                                    ShotTexture1.Height), Color.White);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs whenever the shot is not Active, including before it is first fired.
        /// </summary>
        public void DrawParticles(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (CurrentState != State.Active)
            {
                explosionParticles.Draw(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// While Active: animate, steer a mascot shot, move, test the UFO, captured blocks, the
        /// flash bomb and level bounds, then record the trail. While Destroyed, only the particles
        /// advance.
        /// </summary>
        public void Update(GameTime gameTime, Level currentLevel, UFO currentUFO, SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (CurrentState == State.Active)
            {
                // With the flash bomb's 0.25 s frame time, the timer counts down over several
                // ticks; the tick that finds it at zero or below reloads it instead of
                // subtracting, so a frame lasts about 0.25 s plus one tick.
                if (maxFrames > 0)
                {
                    if (animationTimer > 0.0f)
                    {
                        animationTimer -= elapsedTime;
                    }
                    else
                    {
                        animationTimer = initialFrameTime;

                        currentFrame++;
                        if (currentFrame > maxFrames)
                        {
                            currentFrame = 1;
                        }
                    }
                }

                // Homes on the UFO's horizontal centre by nudging Direction.X by 0.75 per second
                // toward it, with no limit. Two seconds to the right of centre lower Direction.X
                // by 1.5, which at Speed.X 500 is 750 px/s more to the left.
                if (CurrentShotType == ShotType.MascotShot)
                {
                    float ufoPosition = currentUFO.Position.X + (currentUFO.Width / 2);

                    if (Position.X > ufoPosition)
                    {
                        Direction = new Vector2(Direction.X - (0.75f * elapsedTime), Direction.Y);
                    }

                    if (Position.X < ufoPosition)
                    {
                        Direction = new Vector2(Direction.X + (0.75f * elapsedTime), Direction.Y);
                    }
                }

                // A simple step of velocity times elapsed seconds added to the position.
                float newX = Position.X + (Direction.X * Speed.X * elapsedTime);
                float newY = Position.Y + (Direction.Y * Speed.Y * elapsedTime);
                Position = new Vector2(newX, newY);

                // Uses the rounded position and the full texture size for the block and flash-bomb
                // tests.
                Rectangle shotRectangle = new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y), ShotTexture1.Width, ShotTexture1.Height);
                Rectangle ufoRectangle = currentUFO.BoundingBox;

                // The UFO test runs first and may destroy the shot; the later checks test
                // CurrentState so a destroyed shot is not counted or exploded again.
                CheckUFOShotCollission(currentUFO, soundBank);

                // Enemy shots stop only on captured blocks in Normal status. After the first hit
                // the state check fails, so each shot adds at most one to BlockShotCounter.
                for (int i = 0; i < currentLevel.LevelBlocks.Count(); i++)
                {
                    if (!PlayerShot && CurrentState == State.Active && currentLevel.LevelBlocks[i].CurrentStatus == Block.BlockStatus.Normal && currentLevel.LevelBlocks[i].IsCaptured)
                    {
                        Rectangle blockRectangle = new Rectangle(Convert.ToInt32(currentLevel.LevelBlocks[i].Position.X),
                            Convert.ToInt32(currentLevel.LevelBlocks[i].Position.Y),
                            currentLevel.LevelBlocks[i].Width,
                            currentLevel.LevelBlocks[i].Height);

                        if (blockRectangle.Intersects(shotRectangle))
                        {
                            DestroyShot(soundBank);
                            currentUFO.BlockShotCounter += 1;
                        }
                    }
                }

                // Does nothing unless this is a flash bomb.
                CheckFlashBombCollission(soundBank, collissionRectangles, currentEnemies, shotRectangle, currentUFO);

                // Leaving the level only sets the state, without DestroyShot, so no sound or
                // explosion plays.
                if (CurrentState == State.Active && (Position.X < 0 || Position.X > currentLevel.LevelSize.X || Position.Y < 0 || Position.Y > currentLevel.LevelSize.Y))
                {
                    CurrentState = State.Destroyed;
                }

                // The trail only advances while the shot is moving.
                UpdatePreviousPositions(elapsedTime);
            }
            else
            {
                explosionParticles.Update(elapsedTime);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Uses the first collision rectangle the flash bomb touches: it records the impact point,
        /// explodes, rumbles the player's controller and dazes nearby enemies, then stops scanning.
        /// </summary>
        private void CheckFlashBombCollission(SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies, Rectangle shotRectangle, UFO currentUFO)
        {
            if (CurrentShotType == ShotType.FlashBomb)
            {
                foreach(Rectangle collissionRectangle in collissionRectangles)
                {
                    if (CurrentState == State.Active && collissionRectangle.Intersects(shotRectangle))
                    {
                        // The impact is placed at the shot's horizontal centre on the top edge of
                        // the rectangle it struck.
                        collissionPosition = new Vector2(Position.X + (Width / 2), collissionRectangle.Y);
                        DestroyShot(soundBank);
                        // The daze area spans 1800 px centred on the shot and 300 px tall,
                        // starting 200 px above it; a shot at X 1000 with Width 20 gives an area
                        // from X 110 to 1910.
                        currentUFO.RumbleObject.Rumble_FlashBomb(currentUFO.CurrentPlayerIndex);

                        //Bound for flash bomb hit
                        Rectangle flashBombRectangle = new Rectangle(Convert.ToInt32(Position.X + (Width / 2) - FLASH_BOMB_DISTANCE), Convert.ToInt32(Position.Y - 200.0f), Convert.ToInt32(FLASH_BOMB_DISTANCE * 2.0f), 300);

                        //Candidates for dazing
                        //Only Helpless and Soldiers can be dazed
                        foreach (Enemy enemy in currentEnemies)
                        {
                            if ((enemy.CurrentEnemyClass == Enemy.EnemyClass.Helpless || enemy.CurrentEnemyClass == Enemy.EnemyClass.Soldier) && enemy.CurrentStatus == Enemy.Status.Active)
                            {
                                if (flashBombRectangle.Intersects(enemy.EnemyRectangle))
                                {
                                    // Only enemies not already dazed raise FlashBombHitCounter;
                                    // already-dazed enemies just get their timer reset to the full
                                    // amount.
                                    if (enemy.DazeTimer <= 0.0f) currentUFO.FlashBombHitCounter += 1;
                                    enemy.DazeTimer = FLASH_BOMB_DAZE_AMOUNT;
                                }
                            }
                        }

                        // Stops after the first struck rectangle, since the bomb is already
                        // destroyed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A cheap rectangle test first, then a per-pixel alpha test. The shot rectangle is shrunk
        /// by 1 px per side, and the UFO box is grown by 25 px per side while the shield is up.
        /// </summary>
        private void CheckUFOShotCollission(UFO currentUFO, SoundBank soundBank)
        {
            Rectangle shotRectangle = new Rectangle(Convert.ToInt32(Position.X + 1.0f),
                            Convert.ToInt32(Position.Y + 1.0f),
                            ShotTexture1.Width - 2,
                            ShotTexture1.Height - 2);

            Rectangle ufoRectangle;

            if (currentUFO.ShieldTimer > 0.0f)
            {
                //larger UFO bounding box
                ufoRectangle = new Rectangle(currentUFO.BoundingBox.X - 25,
                    currentUFO.BoundingBox.Y - 25,
                    currentUFO.BoundingBox.Width + 50,
                    currentUFO.BoundingBox.Height + 50);
            }
            else
            {
                ufoRectangle = currentUFO.BoundingBox;
            }

            // Enemy shots only, and only against a UFO whose status is Active.
            if (!PlayerShot && CurrentState == State.Active && currentUFO.CurrentStatus == UFO.Status.Active && shotRectangle.Intersects(ufoRectangle))
            {
                bool collissionDetected = false;
                
                // Reads the shield texture while shielded, otherwise the UFO's last drawn texture;
                // the indexing below assumes that texture's top-left sits at BoundingBox.
                uint[] ufoTexturePixels;
                int ufoTextureWidth;
                if (currentUFO.ShieldTimer > 0.0f)
                {
                    ufoTexturePixels = new uint[currentUFO.Shield.Width * currentUFO.Shield.Height];
                    currentUFO.Shield.GetData<uint>(ufoTexturePixels);
                    ufoTextureWidth = currentUFO.Shield.Width;
                }
                else
                {
                    ufoTexturePixels = new uint[currentUFO.LastTexture.Width * currentUFO.LastTexture.Height];
                    currentUFO.LastTexture.GetData<uint>(ufoTexturePixels);
                    ufoTextureWidth = currentUFO.LastTexture.Width;
                }

                uint[] shotTexturePixels = new uint[ShotTexture1.Width * ShotTexture1.Height];
                ShotTexture1.GetData<uint>(shotTexturePixels);

                // The overlap is taken against the unexpanded BoundingBox. For a box at X 100,
                // width 64, and a shot rectangle at X 150, width 18, columns 150 to 163 are
                // tested.
                int left = Math.Max(currentUFO.BoundingBox.X, shotRectangle.X);
                int right = Math.Min(currentUFO.BoundingBox.X + currentUFO.BoundingBox.Width, shotRectangle.X + shotRectangle.Width);
                int top = Math.Max(currentUFO.BoundingBox.Y, shotRectangle.Y);
                int bottom = Math.Min(currentUFO.BoundingBox.Y + currentUFO.BoundingBox.Height, shotRectangle.Y + shotRectangle.Height);

                for (int y = top; y < bottom; y++)
                {
                    for (int x = left; x < right; x++)
                    {
                        // A pixel counts as solid when its top byte (alpha) exceeds 20 in both
                        // textures. The +1 in the shot index undoes the 1 px shrink so rows and
                        // columns line up with the texture.
                        if ((ufoTexturePixels[(x - currentUFO.BoundingBox.X) + ((y - currentUFO.BoundingBox.Y) * ufoTextureWidth)] & 0xFF000000) >> 24 > 20 &&
                            (shotTexturePixels[(x - shotRectangle.X + 1) + ((y - shotRectangle.Y + 1) * ShotTexture1.Width)] & 0xFF000000) >> 24 > 20)
                        {
                            collissionDetected = true;
                            break;
                        }
                    }
                    if (collissionDetected) break;
                }

                if (collissionDetected)
                {
                    // Turbo or shield absorbs the hit and only raises TurboThroughCounter, but the
                    // shot is still destroyed below.
                    if (currentUFO.IsTurbo || currentUFO.ShieldTimer > 0.0f)
                    {
                        currentUFO.TurboThroughCounter += 1;
                    }
                    else
                    {
                        currentUFO.Hit();
                        currentUFO.Health -= damageAmount;
                    }
                    DestroyShot(soundBank);
                }
            }
        }

        /// <summary>
        /// Marks the shot Destroyed, picks the explosion origin and sound cue by type, and starts
        /// the particles that DrawParticles and Update then run.
        /// </summary>
        private void DestroyShot(SoundBank soundBank)
        {
            CurrentState = State.Destroyed;

            Vector2 collissionPoint;

            switch (CurrentShotType)
            {
                case ShotType.FlashBomb:
                    // Flash bombs are destroyed only through CheckFlashBombCollission, which sets
                    // collissionPosition just before this call.
                    collissionPoint = collissionPosition;
                    soundBank.PlayCue("FlashBombExplode");
                    break;
                default:
                    // Uses integer halves of the size; a shot at (200, 300) sized 16x8 explodes at
                    // (208, 296).
                    collissionPoint = new Vector2(Position.X + (Width / 2), Position.Y - (Height / 2));
                    soundBank.PlayCue("SmallGunShot");
                    break;
            }

            explosionParticles.StartExplosion(collissionPoint, Vector2.Zero);
        }

        /// <summary>
        /// Shifts the trail once more than 0.025 s has built up. Resetting to zero drops the
        /// leftover time, so at 60 frames per second (about 0.0167 s each) a shift happens every
        /// second frame.
        /// </summary>
        private void UpdatePreviousPositions(float elapsedTime)
        {
            previousPositionCount += elapsedTime;
            if (previousPositionCount > SAVE_POSITION_TIMER)
            {
                previousPositionCount = 0.0f;

                PreviousPosition3 = this.PreviousPosition2;
                PreviousPosition2 = this.PreviousPosition1;
                PreviousPosition1 = Position;
            }
        }

        #endregion
    }
}
