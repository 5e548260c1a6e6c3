/*
 * Models one level block: either a fixed tile or a liftable container that the UFO's tractor beam
 * can pick up, carry and drop, which then falls, lands, breaks, damages enemies it lands on,
 * releases items and later respawns. The constructor sets texture, size, weight, breaking speed,
 * damage and particles from a numeric block ID. Each frame Update picks the beam, falling or
 * destroyed path and then runs items, respawn and the lift timer, and Draw renders through the
 * camera. The private helpers share Position, Speed and status, and the ground test itself can
 * destroy or stop blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace Abduction
{
    /// <summary>
    /// Blocks compare by X position through IComparable, so a sorted collection runs left to right.
    /// Overlap tests between blocks tell blocks apart by BlockKeyID, not by reference.
    /// </summary>
    public class Block : IComparable
    {
        /// <summary>
        /// SweetTimer is set to this value after the "Sweet" cue plays, and the cue is only rolled
        /// for while SweetTimer is zero or less.
        /// </summary>
        private const float INITIAL_SWEET_TIMER = 2f;
        /// <summary>
        /// Default size for tile blocks whose constructor case does not set Width and Height.
        /// </summary>
        private const int BLOCKWIDTH = 32;
        private const int BLOCKHEIGHT = 32;
        /// <summary>
        /// Only the liftable container kinds create a particle system, and every use checks for
        /// null, so tiles never show an explosion.
        /// </summary>
        private Particles blockParticles;

        /// <summary>
        /// Spawn point captured in the constructor. Respawn moves the block back here and measures
        /// the UFO's distance from it.
        /// </summary>
        private Vector2 initialPosition;
        /// <summary>
        /// Seconds left before a destroyed block may respawn. Destroy sets it from
        /// respawnTimerInitialAmount and Respawn counts it down.
        /// </summary>
        private float respawnTimer;
        private float respawnTimerInitialAmount;
        /// <summary>
        /// IsCaptured as it stood at the end of the previous Update. UpdateFalling reads it to spot
        /// the frame in which the beam let go.
        /// </summary>
        private bool previousIsCaptured;
        /// <summary>
        /// Recomputed at the start of every Update. It drives LiftTimer growth and the shake in
        /// Draw.
        /// </summary>
        private bool inBeam;
        /// <summary>
        /// isOnGround sets this to true and a beam lift sets it to false. Only Draw reads it.
        /// </summary>
        private bool onGround;

        private Texture2D black; // only used to help with debugging!

        /// <summary>
        /// These four items are created once per block and reused: on each respawn, Respawn may put
        /// one of them back into BlockItems.
        /// </summary>
        private Item healthItem;
        private Item smallHealthItem;
        private Item flashBombItem;
        private Item shieldItem;

        private Random thisRandom;

        /// <summary>
        /// Destroyed blocks are neither drawn nor moved, but they still update their items and
        /// count down to respawn.
        /// </summary>
        public enum BlockStatus
        {
            Normal = 1,
            Destroyed = 2
        }

        /// <summary>
        /// ItemContainer blocks are the liftable ones, and only they roll for an item on respawn.
        /// </summary>
        public enum BlockType
        {
            Normal = 1,
            ItemContainer = 2
        }

        /// <summary>
        /// Uses the texture's size rather than Width and Height, so for kinds the constructor sets
        /// to a fixed 64 by 64 the rectangle follows the image. Used for overlap tests with blocks
        /// and enemies and for pixel collision.
        /// </summary>
        public Rectangle BlockRectangle
        {
            get
            {
                return new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), this.Texture.Width, this.Texture.Height);
            }
        }

        /// <summary>
        /// The smaller rectangle the beam must touch to affect the block. Kegs lose 2 pixels on the
        /// left and right, and all other blocks lose 20 on every side; for example, a 64 by 64
        /// texture at (100, 200) gives (120, 220, 24, 24).
        /// </summary>
        public Rectangle AbductionRectangle
        {
            get
            {
                switch (this.BlockID) 
                {
                    case 7: // keg
                        {
                            return new Rectangle(Convert.ToInt32(this.Position.X + 2), Convert.ToInt32(this.Position.Y), this.Texture.Width - 4, this.Texture.Height); // The keg's collission rectangle is different from its texutre rectangle
                        }
                        
                    default:
                        {
                            return new Rectangle(Convert.ToInt32(this.Position.X + 20), Convert.ToInt32(this.Position.Y + 20), this.Texture.Width - 40, this.Texture.Height - 40); // the blocks collission rectangle is different from its texutre rectangle
                        }
                }
            }
        }

        /// <summary>
        /// Must differ between blocks, because blockInArea and isOnGround skip any block with the
        /// same key and treat it as this block.
        /// </summary>
        public int BlockKeyID { get; set; }
        public Vector2 Position { get; set; }
        public BlockType CurrentBlockType { get; set; }
        public BlockStatus CurrentStatus { get; set; }
        public Texture2D Texture { get; set; }
        public int SmashCount { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Downward speed above which a landing destroys the block. The default of 0 means any
        /// downward speed breaks it, while 9999 makes rocks practically unbreakable by landing.
        /// </summary>
        public float DestroySpeed { get; set; }
        /// <summary>
        /// Update compares LiftTimer to this, so it is the number of seconds of beam contact needed
        /// before a lift. It is also the load the block adds against the UFO's MaxWeight.
        /// </summary>
        public float Weight { get; set; }
        /// <summary>
        /// Not counted down in this class; while it is above zero, the random "Sweet" cue is
        /// skipped.
        /// </summary>
        public float SweetTimer { get; set; }
        public bool AllowRespawn { get; set; }
        public int Damage { get; set; }
        /// <summary>
        /// Seconds of continuous beam contact, reset to 0 on any Update in which the block is
        /// outside the beam.
        /// </summary>
        public float LiftTimer { get; set; }
        /// <summary>
        /// Pixels per second with positive Y downward: gravity adds to Y, and downward speed is
        /// what breaks blocks and hurts enemies.
        /// </summary>
        public Vector2 Speed { get; set; }
        /// <summary>
        /// True while the beam carries the block. Update sets it every frame and clears it outside
        /// the beam.
        /// </summary>
        public bool IsCaptured { get; set; }
        /// <summary>
        /// True once the UFO has lifted the block since its last spawn, so PickupCounter rises only
        /// once per spawn.
        /// </summary>
        public bool PickedUp { get; set; }
        public bool CausesCollission { get; set; }
        public int BlockID { get; set; }
        /// <summary>
        /// Holds the items released by Destroy and replaced by Respawn. It is updated and drawn
        /// even while the block is destroyed.
        /// </summary>
        public Items BlockItems { get; set; }

        /// <summary>
        /// The constructor sets shared defaults first, then the switch on initialBlockID overrides
        /// texture, size, weight, destroy speed, damage, particles and respawn for each kind. IDs
        /// not in the switch keep the defaults and get no texture. Tile kinds such as ground,
        /// grass, sand, road and their variants stay of Normal type with zero damage, while the
        /// container kinds can be lifted and broken and can hold items.
        /// </summary>
        public Block(int initialBlockID, Vector2 startPosition, ContentManager contentManager, bool intialCausesCollission, int initialBlockKeyID)
        {
            this.thisRandom = new Random();
            this.SmashCount = 0;
            this.Position = startPosition;
            this.initialPosition = this.Position;
            this.Width = BLOCKWIDTH;
            this.Height = BLOCKHEIGHT;
            this.CausesCollission = intialCausesCollission;
            this.CurrentBlockType = BlockType.Normal;
            this.CurrentStatus = BlockStatus.Normal;
            this.DestroySpeed = 0;
            this.BlockID = initialBlockID;
            this.BlockItems = new Items();
            this.IsCaptured = false;
            this.respawnTimer = 0;
            // Ten seconds, since Respawn subtracts elapsed seconds from respawnTimer.
            this.respawnTimerInitialAmount = 10f;
            this.previousIsCaptured = false;
            this.LiftTimer = 0;
            this.Weight = 1f;
            this.PickedUp = false;
            this.AllowRespawn = true;

            // Loaded here but never drawn by this class.
            this.black = contentManager.Load<Texture2D>("UI\\Black");
            this.BlockKeyID = initialBlockKeyID;
            this.healthItem = new Item(contentManager, Item.ItemTypeID.Health);
            this.smallHealthItem = new Item(contentManager, Item.ItemTypeID.SmallHealth);
            this.flashBombItem = new Item(contentManager, Item.ItemTypeID.FlashBomb);            
            this.shieldItem = new Item(contentManager, Item.ItemTypeID.Shield);            

            switch (this.BlockID)
            {
                case 1: // Ground
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Ground");                        
                        break;
                    }
                case 2: // Grass
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Grass");
                        break;
                    }
                case 3: // Hay
                    {
                        // Hay lifts after 0.55 s in the beam, breaks when it lands faster than
                        // 400, and gets 150 particles, more than any other kind.
                        this.Weight = 0.55f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Hay");
                        this.Width = 64;
                        this.Height = 64;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 400;
                        this.Damage = 75;
                        // isOnGround also destroys a hay block (ID 3) that another block lands on
                        // too fast.
                        this.blockParticles = new Particles(150, contentManager, Particle.ParticleType.Hay);
                        break;
                    }
                case 4: // GrassLeftCorner
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\GrassLeftCorner");
                        break;
                    }
                case 5: // Rock
                    {
                        // Rock and moon rock weigh 1.0, so they need a full second of beam contact
                        // and add the most load. Their 9999 destroy speed means landings rarely
                        // break them.
                        this.Weight = 1.0f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Rock");
                        this.Width = 64;
                        this.Height = 64;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 150;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.Rock);
                        break;
                    }
                case 6: // Sand
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Sand");
                        break;
                    }
                case 7: // Keg
                    {
                        this.Weight = 0.2f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Keg");
                        // Kegs and most kinds after them take their size from the texture rather
                        // than a fixed 64.
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;                        
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 400;
                        this.Damage = 50;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.Keg);
                        // Kegs never come back once destroyed, because Respawn does nothing when
                        // AllowRespawn is false.
                        this.AllowRespawn = false;
                        break;
                    }
                case 8: // Road
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\Road");
                        break;
                    }
                case 9: // Crate
                    {
                        // A crate lifts after 0.5 s and needs a landing faster than 600 to break,
                        // the highest breaking speed below the rocks' 9999.
                        this.Weight = 0.5f;
                        Texture = contentManager.Load<Texture2D>("Blocks\\Crate");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 600;
                        this.Damage = 200;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.Crate);
                        break;
                    }
                case 10: // RockSmall1
                    {
                        this.Weight = 0.5f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\RockSMall1");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;                        
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 75;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.RockSmall);
                        break;
                    }
                case 11: // RockSmall2
                    {
                        this.Weight = 0.5f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\RockSMall2");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 75;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.RockSmall);
                        break;
                    }
                case 12: // GroundLarge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\GroundLarge");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        break;
                    }
                case 13: // GroundWithRoadLarge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\GroundWithRoadLarge");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        break;
                    }
                case 14: // SandLarge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\SandLarge");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        break;
                    }
                case 15: // DesertRoad
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\DesertRoad");
                        break;
                    }
                case 16: // DesertRoadEdge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\DesertRoadEdge");
                        break;
                    }
                case 17: // ForestGroundLarge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\ForestGroundLarge");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        break;
                    }
                case 18: // MoonGround
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\MoonGround");
                        break;
                    }
                case 19: // MoonGroundLarge
                    {
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\MoonGroundLarge");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        break;
                    }
                case 20: // MoonRock
                    {
                        this.Weight = 1.0f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\MoonRock");
                        this.Width = 64;
                        this.Height = 64;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 150;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.MoonRock);
                        break;
                    }
                case 21: // MoonRockSMall1
                    {
                        this.Weight = 0.5f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\MoonRockSMall1");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 75;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.MoonRockSmall);
                        break;
                    }
                case 22: // MoonRockSMall2
                    {
                        this.Weight = 0.5f;
                        this.Texture = contentManager.Load<Texture2D>("Blocks\\MoonRockSMall2");
                        this.Width = this.Texture.Width;
                        this.Height = this.Texture.Height;
                        this.CurrentBlockType = BlockType.ItemContainer;
                        this.DestroySpeed = 9999;
                        this.Damage = 75;
                        this.blockParticles = new Particles(100, contentManager, Particle.ParticleType.MoonRockSmall);
                        break;
                    }
            }



            // ensures that all 0 alpha colors on the sprite are all pure black  
            GameObject.FixSpriteZeroAlphaColors(this.Texture);
        }

        /// <summary>
        /// Bursts particles from the block's centre; for example, a 64 by 64 block at (100, 200)
        /// explodes at (132, 232). A block without particles does nothing.
        /// </summary>
        public void StartExplossion()
        {
            if (this.blockParticles != null)
            {
                this.blockParticles.StartExplosion(new Vector2(this.Position.X + (this.Width / 2f), this.Position.Y + (this.Height / 2f)), Vector2.Zero);
            }
        }

        /// <summary>
        /// Picks an impact cue by block ID. IDs without their own case use "SmallRock" through the
        /// default, including the moon rocks and all tile kinds.
        /// </summary>
        private void PlayCollissionSound(SoundBank soundBank)
        {
            switch (this.BlockID)
            {
                case 3:
                    {
                        // hay
                        soundBank.PlayCue("Whoosh");
                        break;
                    }
                case 5:
                    {
                        // rock                        
                        soundBank.PlayCue("BigRock");
                        break;
                    }
                case 7:
                    {
                        // keg
                        soundBank.PlayCue("KegExplode");
                        break;
                    }
                case 9:
                    {
                        // crate
                        soundBank.PlayCue("CrateExplode");
                        break;
                    }
                case 10:
                case 11:
                    {
                        // rock small
                        soundBank.PlayCue("SmallRock");
                        break;
                    }
                default:
                    {
                        // small rock                        
                        soundBank.PlayCue("SmallRock");
                        break;
                    }
            }
        }


        /// <summary>
        /// Plays the same ID-based cue as PlayCollissionSound, marks the block destroyed, starts
        /// the explosion and the respawn countdown, rumbles the current player's controller if one
        /// is set, and releases items still hidden in the block. It does not check the current
        /// status first, so a second call plays the cue again and restarts the timer.
        /// </summary>
        public void Destroy(SoundBank soundBank, UFO currentUFO)
        {
            switch (this.BlockID)
            {
                case 3:
                    {
                        // hay
                        soundBank.PlayCue("Whoosh");
                        break;
                    }
                case 5:
                    {
                        // rock                        
                        soundBank.PlayCue("BigRock");
                        break;
                    }
                case 7:
                    {
                        // keg
                        soundBank.PlayCue("KegExplode");
                        break;
                    }
                case 9:
                    {
                        // crate
                        soundBank.PlayCue("CrateExplode");
                        break;
                    }
                case 10:
                case 11:
                    {
                        // rock small
                        soundBank.PlayCue("SmallRock");
                        break;
                    }
                default:
                    { 
                        // small rock                        
                        soundBank.PlayCue("SmallRock");
                        break;
                    }
            }

            this.CurrentStatus = BlockStatus.Destroyed;
            this.StartExplossion();
            // Respawn only counts down, so the block stays gone for at least these 10 seconds.
            this.respawnTimer = this.respawnTimerInitialAmount;
            
            // ensure that any items within this block are are dispersed
            if (currentUFO.CurrentPlayerIndex != null)
            {
                // CurrentPlayerIndex is nullable, hence the null test before the cast to
                // PlayerIndex.
                currentUFO.RumbleObject.Rumble_BlockHitsGround((PlayerIndex)currentUFO.CurrentPlayerIndex);
            }

            foreach (Item curItem in this.BlockItems)
            {
                // Only items still hidden in the block become active; items already released or
                // destroyed are left alone.
                if (curItem.CurrentItemState == Item.ItemState.Inactive)
                {
                    curItem.CurrentItemState = Item.ItemState.Active;
                    // Centres the item on the block using integer halves; for example, a 64 by 64
                    // block at (100, 200) and a 16 by 16 item give (124, 224).
                    Vector2 ItemPosition = new Vector2(this.Position.X + (this.Width / 2) - (curItem.Width / 2), this.Position.Y + (this.Height / 2) - (curItem.Height / 2));                    
                    curItem.Position = ItemPosition;
                }
            }

        }

        /// <summary>
        /// Per-frame step. Exactly one of three paths runs: beam handling when the active UFO's
        /// extended beam touches a live block, falling and landing for a normal block outside the
        /// beam, or nothing for a destroyed block. After that come the floor clamp, item update,
        /// respawn check, lift timer and previous-capture flag, in that order. The last two must
        /// come after the paths because next frame's lift and drop logic reads them.
        /// </summary>
        public void Update(GameTime gameTime, UFO currentUFO, List<Rectangle> collissionRectangles, SoundBank soundBank, Enemies currentEnemies, Blocks levelBlocks, bool EnableEarthlingVoices, Awardments currentAwardments)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            this.inBeam = false;

            // update particles
            if (this.blockParticles != null)
            {
                // Particles keep updating while the block is destroyed, so an explosion started by
                // Destroy plays out.
                this.blockParticles.Update(elapsedTime);
            }

            // test wethre or not the ufos tranctor beam is is contact with the enemy rectangle
            Rectangle tractorBeamEnemyRectangle = currentUFO.TractorBeamEnemyRectange();
            // TractorBeamHeight above zero means the beam is extended. A destroyed block is
            // ignored even when it overlaps the beam.
            if (currentUFO.CurrentStatus == UFO.Status.Active && this.CurrentStatus != BlockStatus.Destroyed && currentUFO.TractorBeamHeight > 0 && this.AbductionRectangle.Intersects(tractorBeamEnemyRectangle))
            {
                // the current ufo tractor beam is in conact with the enemy rectangle
                this.inBeam = true; // the current block is affected by the ufo's tractor beam

                // Total weight the UFO already carries, from enemies and blocks, used below to
                // decide whether this block still fits.
                float currentWeight = currentUFO.GetWeight(currentEnemies, levelBlocks);

                // the block has been in contact with the beam for the amoutn of time (based on its weight) or is moving away from the beam
                if ((this.LiftTimer > this.Weight || this.Speed.Y > 0) && (this.IsCaptured || (currentWeight + this.Weight) <= currentUFO.MaxWeight))
                {
                    // Reached when the block has been in the beam longer than its Weight in
                    // seconds, or is already moving down, and is either already captured or fits
                    // within MaxWeight. For example, a crate of weight 0.5 lifts once LiftTimer
                    // passes 0.5 s, if the current load plus 0.5 is at most MaxWeight. A block
                    // that is already captured is never dropped for weight.
                    this.onGround = false;  // the block may have previously been on the ground but is now lifted by the ufo

                    // the block is picked up by the ufo
                    this.IsCaptured = true;
                    // The beam speed replaces any fall speed, so the block now moves with the
                    // beam.
                    this.Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
                    if (!this.PickedUp)
                    {
                        // Counted once per spawn, because only Respawn clears PickedUp.
                        currentUFO.PickupCounter += 1;
                    }
                    this.PickedUp = true; 
                }
                else
                {
                    // the block is not lifted by the ufo
                    this.IsCaptured = false;
                    // Warns only when the block has waited long enough and would overflow the
                    // load, not while it is still building up LiftTimer.
                    if (this.LiftTimer > this.Weight && (currentWeight + this.Weight) > currentUFO.MaxWeight)
                    {
                        currentUFO.WeightExceeded(soundBank);
                    }

                    // let the block fall to the ground if the ufo is carrying too much wight
                    if (!this.isOnGround(collissionRectangles, levelBlocks, soundBank, currentUFO))
                    {
                        // A block the UFO cannot take falls through the beam instead.
                        this.UpdateFalling(elapsedTime, currentUFO);                            
                    }
                }

                // Moves the block by its current speed for this frame; for example, a speed of 200
                // over 0.05 s moves it 10 pixels.
                this.Position = this.Position + (this.Speed * elapsedTime);

                if (this.Position.Y < currentUFO.Position.Y + 85) // +85 account for the tractor beam origin
                {
                    // ensure that the block does not exceed the lowest part of the ufo
                    this.Position = new Vector2(this.Position.X, currentUFO.Position.Y + 75);   // block's height is different from beam height                                                                                                                            
                }
            }
            else if (this.CurrentStatus == BlockStatus.Normal)
            {
                // Leaving the beam clears capture, but previousIsCaptured still holds the old
                // value, which UpdateFalling uses to start the drop.
                this.IsCaptured = false;
                
                // block is not in the tracor bean and is normal then make it fall to the ground
                if (!this.isOnGround(collissionRectangles, levelBlocks, soundBank, currentUFO))
                {
                    // The falling step must run first, because DestroyOnEnemyCollission tests the
                    // new position and downward speed.
                    this.UpdateFalling(elapsedTime, currentUFO);

                    // destroy blocks and kill stationary enemies as they hit the ground or enemies
                    this.DestroyOnEnemyCollission(soundBank, currentEnemies, currentUFO, EnableEarthlingVoices, currentAwardments);

                    // play the collission sounds even if the block does not collide with the enemy
                    if (this.isOnGround(collissionRectangles, levelBlocks, soundBank, currentUFO))
                    {
                        // falling block has reached the ground
                        this.PlayCollissionSound(soundBank);
                    }
                }
                else
                {
                    // block is on the ground and exceeded its maximum speed
                    if (this.Speed.Y > this.DestroySpeed)
                    {
                        // minumum damage to destroy the block
                        this.Destroy(soundBank, currentUFO);
                        
                        // enforce stats for current block type counters
                        currentUFO.HayDestroyedCounter += 1;
                    }
                    // Speed is zeroed whether or not the landing broke the block, so the next fall
                    // starts from rest. A landing faster than DestroySpeed destroys the block
                    // first; for example, hay landing at 450 breaks while a rock at 450 does not.
                    this.Speed = Vector2.Zero;
                }
            }
            else
            {
                // it is destroyed and will respawn below
                this.IsCaptured = false;
            }

            // ensure that the block is not allowed to go below the ground            
            int groundYPosition = 1120 - this.Height;
            // Floor line at world Y 1120, so a 64-pixel-high block's top is held at 1056 or above.
            if (this.Position.Y > groundYPosition)
            {
                this.Position = new Vector2(this.Position.X, groundYPosition);
            }

            // UPDATE ITEMS
            this.BlockItems.Update(gameTime, currentUFO, soundBank);

            // RESPAWN IF DESTROYED
            if (this.CurrentStatus == BlockStatus.Destroyed)
            {                
                // Runs every frame while the block is destroyed; the block reappears only once all
                // of Respawn's conditions hold.
                this.Respawn(currentUFO, elapsedTime, currentEnemies, levelBlocks);
            }            

            // lifttimer
            if (this.inBeam)
            {
                // Grows by elapsed seconds while the block is in the beam, so a lift waits for
                // Weight seconds of continuous contact.
                this.LiftTimer = this.LiftTimer + elapsedTime;
            }
            else
            {
                // reset to zero
                this.LiftTimer = 0;
            }

            // UPDATE PREVIOUS BLOCK
            this.previousIsCaptured = this.IsCaptured;
        }

        /// <summary>
        /// Handles a block falling onto enemies. Only a block moving down can hit, and only while
        /// it is still Normal, so once a hit destroys it the remaining enemies in the loop are
        /// skipped. Damage is the downward speed divided by 10 times Weight; for example, speed 600
        /// and weight 0.5 give 30. Soldiers, helpless and stationary enemies share one branch,
        /// split by Mascot1 and Stationary. Vehicles and the police helicopter take damage, and
        /// other birds are ignored.
        /// </summary>
        private void DestroyOnEnemyCollission(SoundBank soundBank, Enemies currentEnemies, UFO currentUFO, bool EnableEarthlingVoices, Awardments currentAwardments)
        {
            if (this.Speed.Y > 0)
            {
                // Built from Width and Height rather than the texture size that BlockRectangle
                // uses.
                Rectangle blockRectangle = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y), this.Width, this.Height);
                foreach (Enemy curEnemy in currentEnemies)
                {
                    if (curEnemy.CurrentStatus == Enemy.Status.Active && this.CurrentStatus == BlockStatus.Normal && curEnemy.EnemyRectangle.Intersects(blockRectangle))
                    {
                        // we have an accrual enemy-block collission                        
                        switch (curEnemy.CurrentEnemyClass)
                        {
                            case Enemy.EnemyClass.Soldier:
                            case Enemy.EnemyClass.Helpless:
                            case Enemy.EnemyClass.Stationary:

                                // Counted per hit and reset to 0 on ground contact or respawn.
                                this.SmashCount += 1; // let's allow a block to be smasher a number of times

                                if (curEnemy.CurrentEnemyType == Enemy.EnemyType.Mascot1) // you can defined scene specific to enemy types here
                                {
                                    // A dazed mascot takes weighted damage and is stood back up. A
                                    // mascot that is not dazed raises its protection instead, and
                                    // the block breaks.
                                    if (curEnemy.DazeTimer > 0)
                                    {                                        
                                        // the mascot is already dazed, so a block simply damages it
                                        curEnemy.Health = curEnemy.Health - Convert.ToInt32((this.Speed.Y / 10) * this.Weight);
                                        curEnemy.DazeTimer = 0; // mannually reset dizzy timer
                                        curEnemy.CurrentMovementState = Enemy.MovementState.Walking; // prevent them from staying down!
                                        curEnemy.Hit(soundBank, EnableEarthlingVoices);

                                        if (curEnemy.Health <= 0 || (curEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker && curEnemy.CurrentMovementState != Enemy.MovementState.Protecting))
                                        {
                                            // the mascot has died.
                                            this.Destroy(soundBank, currentUFO);
                                        }
                                    }
                                    else
                                    {
                                        // it is not dizzy and is activated on heavy block impact
                                        
                                        curEnemy.Protect();
                                        this.Destroy(soundBank, currentUFO);
                                        
                                    }
                                }
                                else if (curEnemy.CurrentEnemyClass == Enemy.EnemyClass.Stationary)
                                {
                                     // a stationary enemy like a tree or bunker
                                     // test if it is allowed to be damaged
                                    
                                    if (curEnemy.AllowDamage)
                                    {
                                       // likes most trees will not be allowed to be damaged by the block
                                       curEnemy.Health = curEnemy.Health - Convert.ToInt32((this.Speed.Y / 10) * this.Weight);
                                    }
                                    // Only stationary enemies with AllowDamage lose health, so
                                    // this check decides whether the block breaks (the enemy
                                    // survives) or passes on with just a sound (the enemy is
                                    // dead).
                                    if (curEnemy.Health > 0)
                                    {
                                        // enemy has not died so simply destroy the block
                                        this.Destroy(soundBank, currentUFO);

                                        if (curEnemy.CurrentEnemyType == Enemy.EnemyType.Bunker)
                                        {
                                            // initate the protection sequence if the bunker is blown up
                                            curEnemy.Hit(soundBank, EnableEarthlingVoices);
                                        }
                                    }
                                    else
                                    {
                                        // the ememy has died play the block hit sound to indicate impact
                                        this.PlayCollissionSound(soundBank);
                                        // The block is not destroyed here and keeps falling.
                                        curEnemy.Hit(soundBank, EnableEarthlingVoices);
                                    }
                                }
                                else
                                {
                                    // kill the enemy and update counters
                                    curEnemy.Health = 0;
                                    // Every other soldier or helpless enemy dies at once whatever
                                    // the speed, and the block stays Normal, so it can crush more
                                    // than one in the same frame.
                                    this.PlayCollissionSound(soundBank);

                                    // test to see if we want to play the sweet sound
                                    if (this.SweetTimer <= 0)
                                    {
                                        // only play the sweet sound every so often randomly
                                        int soundChance = this.thisRandom.Next(100);
                                        // Three of the 100 values from Next(100) pass, a 3 percent
                                        // chance on each eligible kill.
                                        if (soundChance == 34 || soundChance == 56 || soundChance == 82)
                                        {
                                            soundBank.PlayCue("Sweet");
                                            this.SweetTimer = INITIAL_SWEET_TIMER;
                                        }
                                    }

                                    // adjust appropriate kill counters
                                    if (curEnemy.CurrentEnemyClass == Enemy.EnemyClass.Soldier)
                                    {
                                        // Soldier kills raise both counters, and a hit faster than
                                        // 750 also counts as a high drop.
                                        currentUFO.SoldierKillCounter += 1;
                                        currentUFO.DropCounter += 1;
                                        if (this.Speed.Y > 750f)
                                        {
                                            currentUFO.HighDropCounter += 1;
                                        }
                                    }                                    
                                }                              
                                break;
                            case Enemy.EnemyClass.Vehicle:

                                // you can define specific sound to enemy types here
                                // below is a generic implementaton
                                curEnemy.Health = curEnemy.Health - Convert.ToInt32((this.Speed.Y / 10) * this.Weight);
                                // Vehicles take weighted damage; for example, a rock of weight 1.0
                                // at speed 800 deals 80. A surviving vehicle is hit and the block
                                // breaks, while a destroyed vehicle plays the explosion cue and
                                // the block keeps falling.
                                this.PlayCollissionSound(soundBank);

                                if (curEnemy.Health > 0)
                                {
                                    curEnemy.Hit(soundBank, EnableEarthlingVoices);

                                    // play an additional block destruction sound
                                    this.Destroy(soundBank, currentUFO);
                                }
                                else
                                {                                    
                                    soundBank.PlayCue("UFOExplode");
                                }

                                break;
                            case Enemy.EnemyClass.Bird:
                                if (curEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                {
                                    // The helicopter's damage ignores Weight; for example, speed
                                    // 500 takes 50 health. Other bird types are passed through
                                    // untouched.
                                    curEnemy.Health = curEnemy.Health - Convert.ToInt32(this.Speed.Y / 10);
                                    curEnemy.Hit(soundBank, EnableEarthlingVoices);

                                    // play an additional block destruction sound
                                    this.Destroy(soundBank, currentUFO);
                                }
                                break;

                        }   // switch

                    }   // if (curEnemy.CurrentStatus == Enemy.EnemyStatus.Alive && this.CurrentStatus == BlockStatus.Normal && curEnemy.EnemyRectangle.Intersects(blockRectangle))
                } // foreach (Enemy curEnemy in currentEnemies)
            }   // if (this.Speed.Y > 0)
        }

        /// <summary>
        /// Moves a free-falling block one frame. On the first frame after release from the beam,
        /// speed is reset to half the UFO's horizontal speed and 1 downward; for example, a UFO
        /// moving at 300 gives 150 sideways. Later frames add gravity times elapsed seconds to Y
        /// and keep X, so the sideways drift lasts until a landing zeroes Speed.
        /// </summary>
        private void UpdateFalling(float elapsedTime, UFO currentUFO)
        {
            float newXSpeed = 0; // lied block are in the air
            if (this.previousIsCaptured)
            {
                // block was freshly dropped from beam                
                newXSpeed = currentUFO.Speed.X / 2;
                this.Speed = new Vector2(newXSpeed, 1);
            }
            else
            {
                this.Speed = new Vector2(this.Speed.X, this.Speed.Y + GameObject.Gravity * elapsedTime);
            }

            this.Position = this.Position + (this.Speed * elapsedTime);

            // Keeps the block from moving below the world floor line.
            if (this.Position.Y > 1121 - this.Height)
            {
                this.Position = new Vector2(this.Position.X, 1121 - this.Height);
            }
        }

        /// <summary>
        /// Brings a destroyed block back to its spawn point once respawning is allowed, the
        /// countdown is over, the UFO is more than 1280 pixels from the spawn point, and no active
        /// enemy or other normal block overlaps the block's rectangle. It then destroys the old
        /// items, and container blocks roll for a new one.
        /// </summary>
        private void Respawn(UFO currentUFO, float elapsedTime, Enemies currentEnemies, Blocks levelBlocks)
        {
            if (this.AllowRespawn)
            {
                if (this.respawnTimer > 0)
                {
                    this.respawnTimer -= elapsedTime;
                }

                // Measured from the spawn point, not from the block's current position.
                Vector2 blockDistanceFromUfo = currentUFO.Position - this.initialPosition;
                float absDistance = blockDistanceFromUfo.Length();

                if (absDistance > 1280 && respawnTimer <= 0 && !enemyInArea(currentEnemies) && !this.blockInArea(levelBlocks))
                {
                    // Status, position, pickup flag and smash count return to their spawn state.
                    this.CurrentStatus = BlockStatus.Normal;
                    this.Position = this.initialPosition;
                    this.PickedUp = false;
                    this.SmashCount = 0;

                    // Item stuff
                    foreach (Item curItem in this.BlockItems)
                    {
                        // Every old item is marked destroyed, including any the player never
                        // collected, before a new one may be added.
                        curItem.CurrentItemState = Item.ItemState.Destroyed;
                    }

                    if (this.CurrentBlockType == BlockType.ItemContainer)
                    {
                        Random thisRandom = new Random();
                        // Next(125) gives 0 to 124. The four ranges below do not overlap, so at
                        // most one item is added.
                        int randomNumber = thisRandom.Next(125); // 125

                        // Values 1 to 9 are nine of 125, about 7 percent, for health.
                        if (randomNumber > 0 && randomNumber < 10)
                        {
                            healthItem.CurrentItemState = Item.ItemState.Inactive;
                            this.BlockItems.Add(healthItem);
                        }
                        // Values 21 to 34 are 14 of 125, about 11 percent, for a flash bomb.
                        if (randomNumber > 20 && randomNumber < 35)
                        {
                            flashBombItem.CurrentItemState = Item.ItemState.Inactive;
                            this.BlockItems.Add(flashBombItem);
                        }
                        // Values 51 to 69 are 19 of 125, about 15 percent, for small health.
                        if (randomNumber > 50 && randomNumber < 70)
                        {
                            smallHealthItem.CurrentItemState = Item.ItemState.Inactive;
                            this.BlockItems.Add(smallHealthItem);
                        }
                        // Values 76 to 79 are 4 of 125, about 3 percent, for a shield. The 79
                        // values outside all four ranges add nothing.
                        if (randomNumber > 75 && randomNumber < 80)
                        {
                            shieldItem.CurrentItemState = Item.ItemState.Inactive;
                            this.BlockItems.Add(shieldItem);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// True if any active enemy overlaps this block's rectangle; Respawn waits while one does.
        /// </summary>
        private bool enemyInArea(Enemies currentEnemies)
        {
            foreach (Enemy curEnemy in currentEnemies)
            {
                if (curEnemy.CurrentStatus == Enemy.Status.Active && curEnemy.EnemyRectangle.Intersects(this.BlockRectangle))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any other normal block overlaps. Blocks are told apart by BlockKeyID, so the
        /// block itself is skipped.
        /// </summary>
        private bool blockInArea(Blocks currentBlocks)
        {
            foreach (Block curBlock in currentBlocks)
            {
                if (curBlock.CurrentStatus == BlockStatus.Normal && curBlock.BlockKeyID != this.BlockKeyID && curBlock.BlockRectangle.Intersects(this.BlockRectangle))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether the block rests on something, with side effects. First, a one-pixel
        /// strip just below the block is tested against the level's collision rectangles, and any
        /// hit counts as ground and resets SmashCount. Otherwise, each other normal, non-falling
        /// block that overlaps this one at a different position is tested pixel by pixel. A hit
        /// counts as ground only when this block's bottom is not lower than the other's, and it may
        /// destroy this block and a hay or keg underneath.
        /// </summary>
        private bool isOnGround(List<Rectangle> collissionRectangles, Blocks levelBlocks, SoundBank soundBank, UFO currentUFO)
        {
            // The strip starts one pixel past the bottom edge; for example, a 64-high block at Y
            // 100 tests row 165.
            Rectangle bottomOfBlock = new Rectangle(Convert.ToInt32(this.Position.X), Convert.ToInt32(this.Position.Y + (this.Height + 1)), this.Width, 1);

            foreach (Rectangle curRectagle in collissionRectangles)
            {
                if (curRectagle.Intersects(bottomOfBlock))
                {
                    this.onGround = true;
                    this.SmashCount = 0; // reset block smash count for ground blocks
                    return true;
                }
            }

            foreach (Block curBlock in levelBlocks)
            {
                if (curBlock.CurrentStatus == Block.BlockStatus.Normal && curBlock.BlockKeyID != this.BlockKeyID && curBlock.BlockRectangle.Intersects(this.BlockRectangle) && this.Position != curBlock.Position && !(curBlock.Speed.Y > 0))
                {
                    // pixel to pixel collission detection

                    bool collides = false;
                    // Full pixel arrays of both textures. XNA's Color packs alpha into the top
                    // byte of each uint.
                    uint[] data1 = new uint[this.Texture.Width * this.Texture.Height];
                    this.Texture.GetData(data1);
                    uint[] data2 = new uint[curBlock.Texture.Width * curBlock.Texture.Height];
                    curBlock.Texture.GetData(data2);
                    // The loops cover only the overlap of the two BlockRectangles in world
                    // coordinates, then subtract each block's own origin to index its pixels.
                    int left = Math.Max(this.BlockRectangle.X, curBlock.BlockRectangle.X);
                    int right = Math.Min(this.BlockRectangle.X + this.BlockRectangle.Width, curBlock.BlockRectangle.X + curBlock.BlockRectangle.Width);
                    int top = Math.Max(this.BlockRectangle.Y, curBlock.BlockRectangle.Y);
                    int bottom = Math.Min(this.BlockRectangle.Y + this.BlockRectangle.Height, curBlock.BlockRectangle.Y + curBlock.BlockRectangle.Height);
                    for (int y = top; y < bottom; y++)
                    {
                        for (int x = left; x < right; x++)
                        {
                            // A pixel is solid when its alpha is above 20, so alpha 128 counts and
                            // alpha 10 does not. Both blocks must be solid at the same point.
                            if ((((data1[(x - this.BlockRectangle.X) + (y - this.BlockRectangle.Y) * this.Texture.Width] & 0xFF000000) >> 24) > 20) &&
                              (((data2[(x - curBlock.BlockRectangle.X) + (y - curBlock.BlockRectangle.Y) * curBlock.BlockRectangle.Width] & 0xFF000000) >> 24) > 20))
                            {
                                // we have a hit
                                collides = true;
                                break;
                            }
                        }
                        // The inner break leaves only the x loop, so the flag is needed to stop
                        // the y loop as well.
                        if (collides)
                        {
                            break;
                        }
                    }

                    if (collides)
                    {
                        bool isVerticalCollision = false;
                        float currentBlockBottom = this.Position.Y + this.Height;
                        float obBlockBottom = curBlock.Position.Y + curBlock.Height;
                        
                        // If this block's bottom is lower than the other's, it is beside or under
                        // the other block rather than resting on it, and the search goes on.
                        if (currentBlockBottom > obBlockBottom)
                        {
                            isVerticalCollision = true;
                        }

                        if (!isVerticalCollision)
                        {
                            // Landing on another block faster than DestroySpeed breaks this block,
                            // and a hay or keg below it (ID 3 or 7) breaks too. Slower landings
                            // just stop the block.
                            if (this.Speed.Y > this.DestroySpeed)
                            {
                                this.Destroy(soundBank, currentUFO);
                                if (curBlock.BlockID == 3 || curBlock.BlockID == 7) // if the block the current block is sitting on is hay or a keg then blow it up additionally
                                {
                                    curBlock.Destroy(soundBank, currentUFO);
                                }
                            }
                            else
                            {
                                this.Speed = Vector2.Zero;
                                this.onGround = true;
                            }
                            
                            // Returns true even after destroying the block, so Update treats it as
                            // landed.
                            return true;
                        }                        
                    }
                }
            }
                
            return false;
        }

        /// <summary>
        /// Draws the sprite only while the block is not destroyed, at the camera-adjusted position
        /// and at Width by Height size. Items and particles are drawn in every state, so an
        /// explosion stays visible after the block vanishes.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (this.CurrentStatus != BlockStatus.Destroyed)
            {
                int blockHorizontalShake = 0;
                if (this.inBeam && this.onGround) // bit of a HACK ish approach but works well
                {
                    // Next(-2, 2) returns -2 to 1, and the same offset moves both X and Y.
                    blockHorizontalShake = this.thisRandom.Next(-2, 2); // shake blocks when tractor beaming in if they are sitted on the floor
                }

                Vector2 drawPosition = currentCamera.GetDrawPosition(this.Position);
                spriteBatch.Draw(this.Texture, new Rectangle(Convert.ToInt32(drawPosition.X + blockHorizontalShake), Convert.ToInt32(drawPosition.Y + blockHorizontalShake), this.Width, this.Height), Color.White);
            }

            this.BlockItems.Draw(spriteBatch, currentCamera);            

            // Draw particle systems
            if (this.blockParticles != null)
            {
                this.blockParticles.Draw(spriteBatch, currentCamera);
            }            
        }

        /// <summary>
        /// Orders blocks by Position.X only, and ties compare as equal. obj must be a Block, or the
        /// cast throws.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            Block blockToCompareTo = (Block)obj;
            return this.Position.X.CompareTo(blockToCompareTo.Position.X);
        }
    }
}
