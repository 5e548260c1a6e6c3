/*
 * Runs the player's flying craft: the constructor loads its sprites, sounds and a pool of
 * flash-bomb shots once, then each frame Update counts down timers, turns the current gamepad
 * state into speed, clamps and moves the craft, drags whatever it has captured, resolves hits
 * against item-container blocks and police helicopters, and grows or collapses the beam. Status
 * moves from Active to Dying when Health reaches zero, then to Dead, which either spends a life
 * and returns to Active or switches to GameOver and stores the score. Callers must set
 * CurrentGamePadState and CurrentPlayerIndex before Update, because every input test returns false
 * without a player index. Update copies the current pad state into PreviousGamePadState only at
 * the end of manual control, which is what the edge-triggered buttons compare against. Draw and
 * DrawTractorBeam render the state Update leaves behind; Reset restores a whole new game, while
 * LevelReset keeps lives, points and running totals.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    /// <summary>
    /// Position is the sprite's top-left corner in the coordinates that Camera.GetDrawPosition
    /// converts at draw time. The collision box, message placement, beam rectangle and
    /// captured-object offsets are all measured from that corner.
    /// </summary>
    public class UFO
    {
        /// <summary>
        /// Points step between extra lives. CurrentNewLifeAmount starts here and grows by this step
        /// each time Points passes it, so lives are granted after 10000, 20000, 30000 and so on, at
        /// most one per frame.
        /// </summary>
        private const int NEW_LIFE_AMOUNT = 10000;
        /// <summary>
        /// Length in seconds of one animation cycle. Draw compares animationTimer against fixed
        /// fifths of a second, so with 1.0 each of the five frames shows for about 0.2 s.
        /// </summary>
        private const float INITIAL_ANIMATION_TIME = 1.0f;
        /// <summary>
        /// Upper limit on TractorBeamHeight while the beam grows from player input; when
        /// UseTractorBeam is set this limit is skipped.
        /// </summary>
        private const float MAX_TRACTOR_BEAM_HEIGHT = 500f;
        /// <summary>
        /// Horizontal speed limit, either direction, used when dragging captured enemies and
        /// blocks, so turbo speeds up to 3000 still move them at no more than 1000.
        /// </summary>
        private const float TRACTOR_BEAM_MAX_HORIZONTAL_SPEED = 1000f;
        /// <summary>
        /// Downward speed limit for dragging captured objects; the upward limit comes from
        /// INITIAL_TRACTOR_BEAM_LIFT_SPEED instead.
        /// </summary>
        private const float TRACTOR_BEAM_MAX_VERTICAL_SPEED = 500f;
        /// <summary>
        /// Growth rate of the beam in pixels per second. From zero it reaches the 500 cap in about
        /// 0.91 s, roughly 9.2 px per frame at 60 frames per second.
        /// </summary>
        private const float TRACTORE_BEAM_ACCELERATION = 550f;
        /// <summary>
        /// Full health, also exposed as MaxHealth. Block and helicopter hits each remove 50, so a
        /// full craft survives 19 such hits and dies on the 20th.
        /// </summary>
        private const int DEFAULT_HEALTH = 1000;
        /// <summary>
        /// Seconds spent in Dying before the state machine moves to Dead.
        /// </summary>
        private const float DIEING_TIME = 3f;
        /// <summary>
        /// Seconds after a hit during which block and helicopter contact cause no further damage,
        /// the beam input is refused, DrawTractorBeam hides the beam, and for the first half (above
        /// 0.125) Draw tints the craft red.
        /// </summary>
        private const float DEFAULT_HIT_COOLDOWN = .25f;
        /// <summary>
        /// The beam only grows when the nearest collision rectangle top is more than this many
        /// pixels below Position.Y; at 200 or less the too-low message and buzzer fire instead.
        /// </summary>
        private const float MIN_TRACTORBEAM_DISTANCE_TO_GROUND = 200;
        /// <summary>
        /// Health restored per second while Dying with lives left. At 60 frames per second each
        /// frame adds Convert.ToInt32(6.25) = 6, about 1080 over three seconds, enough to refill
        /// from zero before the cap at MaxHealth.
        /// </summary>
        private const float HEALTH_MULTIPLIER = 375f;
        /// <summary>
        /// Seconds the too-low message stays visible and the gap before the buzzer for it can sound
        /// again.
        /// </summary>
        private const float TOO_CLOSE_TIME = .35f;
        /// <summary>
        /// Seconds the weight-exceeded message stays visible after the last WeightExceeded call.
        /// </summary>
        private const float WEIGHT_TIME = .35f;
        /// <summary>
        /// Vertical offset from Position.Y at which both warning messages are drawn, negative
        /// meaning above the craft's top edge.
        /// </summary>
        private const int DRAW_TOO_CLOSE_OFFSET = -55;
        /// <summary>
        /// Seconds of warp-in. Draw uses 1 - WarpInTimer as alpha, so the craft fades from
        /// invisible to opaque over this second, and the beam input is refused until it reaches
        /// zero.
        /// </summary>
        private const float WARP_IN_TIME = 1.00f;
        /// <summary>
        /// Starting value of TractorBeamSpeed and the most negative (upward) vertical speed
        /// captured enemies and blocks are moved at.
        /// </summary>
        private const float INITIAL_TRACTOR_BEAM_LIFT_SPEED = -500f;
        /// <summary>
        /// Starting LiftTimeAmount; a captured enemy only follows the craft once its own LiftTimer
        /// exceeds this.
        /// </summary>
        private const float INITILA_LIFT_TIME_AMOUNT = .25f;
        /// <summary>
        /// Turbo drained per second while boosting; a full tank of 100 lasts about 1.33 s. Dying
        /// also uses this rate to refill Turbo.
        /// </summary>
        private const float TURBO_USSAGE_SPEED = 75f;
        /// <summary>
        /// Turbo regained per second when not boosting, so an empty tank refills in 10 s.
        /// </summary>
        private const float TURBO_REFILL_SPEED = 10f;
        /// <summary>
        /// Turbo capacity and the value Reset and LevelReset restore.
        /// </summary>
        private const float MAX_TURBO = 100f;
        /// <summary>
        /// Seconds MultiAbductionTimer is set to by each call to Abducted.
        /// </summary>
        private const float MULTI_ABDUCTION_TIME = 1.0f;
        /// <summary>
        /// Rate in pixels per second squared at which knockback speed decays on each axis; the
        /// largest knockback of 2000 is gone in 0.8 s.
        /// </summary>
        private const float EXTERNAL_FORCE_DECELERATION = 2500f;
        /// <summary>
        /// Rate at which an axis with no direction input slows toward zero; 1000 stops in about
        /// 0.29 s.
        /// </summary>
        private const float NORMAL_DECELERATION = 3400f;
        /// <summary>
        /// Minimum interval between beam particle spawns while the beam is growing.
        /// </summary>
        private const float BEAM_PARTICLE_TIME = 0.05f;
        /// <summary>
        /// Flash bombs given by Reset; LevelReset tops the count up to one less than this.
        /// </summary>
        private const int INTIAL_FLASH_BOMB_AMOUNT = 4;

        /// <summary>
        /// Countdown to the next beam particle spawn, reloaded to BEAM_PARTICLE_TIME each time a
        /// particle starts.
        /// </summary>
        private float beamParticleTimer;
        /// <summary>
        /// Top-left of the block most recently touched in CheckLevelCollission; Update uses it to
        /// place the craft just outside that block after a bounce.
        /// </summary>
        private Vector2 lastGroundCollission;
        /// <summary>
        /// Width and height of that same block, needed to place the craft past its right edge.
        /// </summary>
        private Vector2 CollissionBlockSize;
        /// <summary>
        /// Newest of three trail samples; 2 and 3 are progressively older, and Draw paints them
        /// with rising transparency behind the craft.
        /// </summary>
        private Vector2 previousPosition1;
        private Vector2 previousPosition2;
        private Vector2 previousPosition3;
        private SpriteFont tooCloseFont;
        /// <summary>
        /// The three looping cues are fetched again from the sound bank each time they need to
        /// start, rather than replaying a cue that has been stopped.
        /// </summary>
        private Cue UFOTurboCue;
        private Cue UFOTractorBeam;
        private Cue UFOShield;
        public Vector2 Position { get; set; }
        public Vector2 InitialPosition { get; set; }
        /// <summary>
        /// Centre of the craft computed from LastTexture, which the constructor sets to Still1 and
        /// nothing here changes afterwards.
        /// </summary>
        public Vector2 MiddlePosition { get { return new Vector2(this.Position.X + this.LastTexture.Width / 2, this.Position.Y + this.LastTexture.Height / 2); } }
        public Texture2D Shield { get; set; }
        public int MaxXPosition { get; set; }
        public bool SaveFailed { get; set; }
        /// <summary>
        /// Seconds of shield left. While positive the bounding box grows by 25 px each side,
        /// item-container blocks are destroyed on contact without stopping, the shield sprite is
        /// drawn and its cue is kept playing.
        /// </summary>
        public float ShieldTimer { get; set; }
        public bool KilledYet { get; set; }

        /// <summary>
        /// Update acts on Active, FlyToNextLevel, Dying and Dead; in GameOver or Disabled only the
        /// timers before the switch, flash-bomb shots, explosion particles and rumble advance.
        /// </summary>
        public enum Status
        {
            Active = 0,
            Dead = 1,
            Dying = 2,
            GameOver = 3,
            FlyToNextLevel = 4,
            Disabled = 5
        }

        /// <summary>
        /// Time accumulated toward the next trail sample; reset to zero whenever the trail
        /// collapses onto the craft.
        /// </summary>
        private float previousPositionCount = 0.0f;
        /// <summary>
        /// Interval between trail samples, so the three samples span about 0.06 s of movement.
        /// </summary>
        private float SAVE_POSITION_TIMER = 0.02f;
        public int MinXPosition { get; set; }
        public int MaxYPosition { get; set; }
        public int MinYPosition { get; set; }
        /// <summary>
        /// Seconds left in the window opened by Abducted, counted down at the start of Update.
        /// </summary>
        public float MultiAbductionTimer { get; set; }
        /// <summary>
        /// Flash bombs remaining; each fire removes one unless UnlimitedFlashBombs is set.
        /// </summary>
        public int CurrentFlashBombs { get; set; }
        public int FlashBombHitCounter { get; set; }
        public KeyboardState CurrentKeyboardState { get; set; }
        public bool CowAbducted { get; set; }
        private Color drawColor;
        private Color trailingColor1;
        private Color trailingColor2;
        private Color trailingColor3;
        public KeyboardState PreviousKeyboardState { get; set; }

        private float dyingCounter;
        /// <summary>
        /// Pool of four shots built in the constructor; UpdateFlashBomb fires from it and updates
        /// it every frame, and Draw and DrawParticles render it.
        /// </summary>
        public Shots Flashbombs { get; set; }
        /// <summary>
        /// Seconds the too-low message has left; zero or below hides it.
        /// </summary>
        private float displayTooClose;
        /// <summary>
        /// Seconds the weight-exceeded message has left; zero or below hides it.
        /// </summary>
        private float displayWeightExceeded;
        /// <summary>
        /// Position within the animation cycle, wrapped back to zero in Update after reaching
        /// animationTime.
        /// </summary>
        private float animationTimer;
        private float animationTime;
        private Texture2D Still1;
        private Texture2D Still2;
        private Texture2D Still3;
        private Texture2D Still4;
        private Texture2D Still5;
        private Texture2D Right1;
        private Texture2D Right2;
        private Texture2D Right3;
        private Texture2D Right4;
        private Texture2D Right5;
        private Texture2D Right1b;
        private Texture2D Right2b;
        private Texture2D Right3b;
        private Texture2D Right4b;
        private Texture2D Right5b;
        private Texture2D Left1;
        private Texture2D Left2;
        private Texture2D Left3;
        private Texture2D Left4;
        private Texture2D Left5;
        private Texture2D Left1b;
        private Texture2D Left2b;
        private Texture2D Left3b;
        private Texture2D Left4b;
        private Texture2D Left5b;
        private Texture2D TractorBeam;
        private Texture2D TractorBeamOn;
        private Texture2D TractorBeamOnLeft;
        private Texture2D TractorBeamOnRight;
        private Texture2D TractorBeamOnLeftB;
        private Texture2D TractorBeamOnRightB;
        private Texture2D TractorBeamBottom;
        private Texture2D black;
        private Texture2D red;
        private Texture2D tooLow;
        private Texture2D weightExceeded;
        private Particles beamParticles;
        /// <summary>
        /// True while the beam is actually extended; Draw uses it to pick the beam-on overlay and
        /// to decide whether beam particles are drawn or switched off.
        /// </summary>
        private bool tractorBeamLowered;
        private bool startPositionXReached;
        private bool startPositionYReached;
        /// <summary>
        /// True on frames where turbo is being spent; read by Draw for the green tint and by
        /// CheckLevelCollission to smash blocks.
        /// </summary>
        private bool isTurbo;
        public GamePadState PreviousGamePadState { get { return this.previousGamePadState; } set { this.previousGamePadState = value; } }
        private GamePadState previousGamePadState;
        public GamePadState CurrentGamePadState { get; set; }
        public Texture2D LastTexture { get; set; }
        /// <summary>
        /// Forces the beam on without any button, ignores the distance-to-ground check and lifts
        /// the height cap, so the beam can keep growing past 500.
        /// </summary>
        public bool UseTractorBeam { get; set; }
        public Rumble RumbleObject { get; set; }
        public bool EnableTurbo { get; set; }
        public bool EnableFlashBomb { get; set; }
        public bool UnlimitedFlashBombs { get; set; }

        public bool IntroUFO { get; set; }
        private bool keyboardPressed;

        public bool EnableObjectBeam { get; set; }
        public bool EnableTractorBeam { get; set; }
        public bool FlyAway { get; set; }
        public bool FlyToNextLevel { get; set; }
        public PlayerIndex? CurrentPlayerIndex { get; set; }
        public Particles ExplosionParticles { get; set; }

        public int Health { get; set; }
        public int MaxWeight { get; set; }
        public int HighDropCounter { get; set; }
        public int DropCounter { get; set; }
        public int BlockShotCounter { get; set; }
        public bool AutoPilot { get; set; }
        public int PickupCounter { get; set; }
        public int SoldierKillCounter { get; set; }
        public int DoubleAbductionCount { get; set; }
        /// <summary>
        /// Always DEFAULT_HEALTH; used as the refill cap while Dying.
        /// </summary>
        public int MaxHealth { get { return DEFAULT_HEALTH; } }
        public float Turbo { get; set; }
        public int MaxTurbo { get { return (int)MAX_TURBO; } }
        /// <summary>
        /// Points total that must be exceeded for the next extra life.
        /// </summary>
        public int CurrentNewLifeAmount { get; set; }
        public bool IsTurbo { get { return this.isTurbo; } }
        public bool EnableTractorBeamSound { get; set; }
        /// <summary>
        /// Current beam length in pixels, grown in LowerEnemyTractorBeam and used both for drawing
        /// and for TractorBeamEnemyRectange.
        /// </summary>
        public float TractorBeamHeight { get; set; }
        public bool StoryIntroUFO { get; set; }
        /// <summary>
        /// Velocity from player input in pixels per second; knockback is kept separately in
        /// ExternalForceSpeed and only added when moving.
        /// </summary>
        public Vector2 Speed { get; set; }
        /// <summary>
        /// Per-axis speed limit, swapped between the normal and turbo values by UpdateTurbo before
        /// input is applied.
        /// </summary>
        public Vector2 MaxSpeed { get; set; }
        public int AbductionCounter { get; set; }
        public int TotalAbductionCounter { get; set; }
        public bool StraightLinePath { get; set; }
        public Status CurrentStatus { get; set; }
        public int Lives { get; set; }
        public int Points { get; set; }
        public int KilledCounter { get; set; }
        public bool ScoreAttack { get; set; }
        /// <summary>
        /// Counts down only while Active; Killed reloads it so the respawned craft fades in.
        /// </summary>
        public float WarpInTimer { get; set; }
        public int BirdKilledCounter { get; set; }
        public int TotalBirdKilledCounter { get; set; }
        public int TurboThroughCounter { get; set; }
        public int HayDestroyedCounter { get; set; }
        public float TractorBeamSpeed { get; set; }
        public float TractorBeamObjectHeight { get; set; }
        public float LiftTimeAmount { get; set; }
        /// <summary>
        /// Magnitude of knockback on each axis, never negative once set; it decays in
        /// UpdateExternalSpeed.
        /// </summary>
        public Vector2 ExternalForceSpeed { get; set; }
        /// <summary>
        /// Sign of knockback per axis, -1, 0 or 1, multiplied with ExternalForceSpeed when the
        /// final speed is built.
        /// </summary>
        public Vector2 ExternalForceDirection { get; set; }
        /// <summary>
        /// Seconds before the craft can be damaged again; set by Hit and counted down while Active.
        /// </summary>
        public float HitCooldown { get; set; }
        /// <summary>
        /// Draw scale for the craft and its trail; 1 normally and growing while flying to the next
        /// level.
        /// </summary>
        public float UFOScale { get; set; }
        public bool NewHighScore { get; set; }

        /// <summary>
        /// Size comes from Still1 for every sprite set, so all frames are assumed to share these
        /// dimensions.
        /// </summary>
        public int Width { get { return Still1.Width; } }
        public int Height { get { return Still1.Height; } }

        /// <summary>
        /// Collision box. With the shield up it extends 25 px on every side; otherwise it is inset
        /// 2 px left and right and 5 px top and bottom, so a 100 by 60 sprite at (10, 20) gives
        /// (12, 25, 96, 50).
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {

                if (ShieldTimer > 0.0f)
                {
                    return new Rectangle(Convert.ToInt32(this.Position.X - 25), Convert.ToInt32(this.Position.Y - 25), this.Still1.Width + 50, this.Still1.Height + 50);
                }
                else
                {
                    return new Rectangle(Convert.ToInt32(this.Position.X + 2), Convert.ToInt32(this.Position.Y + 5), this.Still1.Width - 4, this.Still1.Height - 10);
                }
            }
        }

        /// <summary>
        /// Normal speed limit; UpdateTurbo restores it whenever turbo is not being spent.
        /// </summary>
        private Vector2 DEFAULT_MAX_SPEED = new Vector2(1000f, 750f);
        /// <summary>
        /// Turbo speed limit, three times the normal one on both axes.
        /// </summary>
        private Vector2 DEFAULT_TURBO_MAX_SPEED = new Vector2(3000f, 2250f);

        /// <summary>
        /// Order matters here: InitialPosition has to be set before Reset, because Reset moves
        /// Position to it, and Reset runs before textures load because it touches none of them.
        /// </summary>
        public UFO(ContentManager contentManager, SoundBank soundBank)
        {
            this.StoryIntroUFO = false;
            this.ShieldTimer = 0f;
            this.CowAbducted = false;
            this.ExternalForceSpeed = Vector2.Zero;
            this.ExternalForceDirection = Vector2.Zero;
            this.CurrentNewLifeAmount = NEW_LIFE_AMOUNT;
            this.animationTime = INITIAL_ANIMATION_TIME;
            this.CurrentStatus = Status.Active;
            this.Position = new Vector2(200, 200);
            // Start point the craft returns to on Reset, LevelReset and while Dying.
            this.InitialPosition = Position;
            this.previousPosition1 = this.Position;
            this.previousPosition2 = this.Position;
            this.previousPosition3 = this.Position;
            this.HayDestroyedCounter = 0;
            this.TractorBeamSpeed = INITIAL_TRACTOR_BEAM_LIFT_SPEED;
            this.MinXPosition = 0;
            this.MinYPosition = 0;
            this.LiftTimeAmount = INITILA_LIFT_TIME_AMOUNT;
            this.EnableObjectBeam = true;
            this.EnableTractorBeam = true;
            this.EnableFlashBomb = true;
            this.EnableTurbo = true;
            this.MaxWeight = 1;
            this.IntroUFO = false;
            this.FlyAway = false;
            this.NewHighScore = false;
            this.SoldierKillCounter = 0;
            this.HighDropCounter = 0;
            this.DropCounter = 0;
            this.BlockShotCounter = 0;
            this.AutoPilot = false;
            this.keyboardPressed = false;
            this.StraightLinePath = false;
            this.EnableTractorBeamSound = true;
            // Pool of 100 particles for the beam effect, spawned in LowerEnemyTractorBeam and
            // moved with the craft in MoveParticles.
            this.beamParticles = new Particles(100, contentManager, Particle.ParticleType.UFOBeam);

            this.startPositionXReached = true;
            this.startPositionYReached = true;
            this.SaveFailed = false;
            // Sets health, turbo, lives, counters and timers to new-game values.
            Reset();

            // The fields numbered 1 to 5 receive the assets numbered 5 to 1, and Draw shows field
            // 1 in the last fifth of the animation cycle.
            Still1 = contentManager.Load<Texture2D>("UFO\\Still5");
            Still2 = contentManager.Load<Texture2D>("UFO\\Still4");
            Still3 = contentManager.Load<Texture2D>("UFO\\Still3");
            Still4 = contentManager.Load<Texture2D>("UFO\\Still2");
            Still5 = contentManager.Load<Texture2D>("UFO\\Still1");

            Right1 = contentManager.Load<Texture2D>("UFO\\Right5");
            Right2 = contentManager.Load<Texture2D>("UFO\\Right4");
            Right3 = contentManager.Load<Texture2D>("UFO\\Right3");
            Right4 = contentManager.Load<Texture2D>("UFO\\Right2");
            Right5 = contentManager.Load<Texture2D>("UFO\\Right1");
            Right1b = contentManager.Load<Texture2D>("UFO\\Right5b");
            Right2b = contentManager.Load<Texture2D>("UFO\\Right4b");
            Right3b = contentManager.Load<Texture2D>("UFO\\Right3b");
            Right4b = contentManager.Load<Texture2D>("UFO\\Right2b");
            Right5b = contentManager.Load<Texture2D>("UFO\\Right1b");

            Left1 = contentManager.Load<Texture2D>("UFO\\Left5");
            Left2 = contentManager.Load<Texture2D>("UFO\\Left4");
            Left3 = contentManager.Load<Texture2D>("UFO\\Left3");
            Left4 = contentManager.Load<Texture2D>("UFO\\Left2");
            Left5 = contentManager.Load<Texture2D>("UFO\\Left1");
            Left1b = contentManager.Load<Texture2D>("UFO\\Left5b");
            Left2b = contentManager.Load<Texture2D>("UFO\\Left4b");
            Left3b = contentManager.Load<Texture2D>("UFO\\Left3b");
            Left4b = contentManager.Load<Texture2D>("UFO\\Left2b");
            Left5b = contentManager.Load<Texture2D>("UFO\\Left1b");

            Shield = contentManager.Load<Texture2D>("UFO\\Shield");

            TractorBeam = contentManager.Load<Texture2D>("UFO\\TractorBeam");
            TractorBeamOn = contentManager.Load<Texture2D>("UFO\\TractorBeamOn");
            TractorBeamOnLeft = contentManager.Load<Texture2D>("UFO\\TractorBeamOnLeft");
            TractorBeamOnRight = contentManager.Load<Texture2D>("UFO\\TractorBeamOnRight");
            TractorBeamOnLeftB = contentManager.Load<Texture2D>("UFO\\TractorBeamOnLeftB");
            TractorBeamOnRightB = contentManager.Load<Texture2D>("UFO\\TractorBeamOnRightB");
            TractorBeamBottom = contentManager.Load<Texture2D>("UFO\\TractorBeamBottom");
            tooLow = contentManager.Load<Texture2D>("UFO\\TooLow");
            weightExceeded = contentManager.Load<Texture2D>("UFO\\WeightExceeded");
            GameObject.FixSpriteZeroAlphaColors(Still1);
            GameObject.FixSpriteZeroAlphaColors(Still2);
            GameObject.FixSpriteZeroAlphaColors(Still3);
            GameObject.FixSpriteZeroAlphaColors(Still4);
            GameObject.FixSpriteZeroAlphaColors(Still5);
            GameObject.FixSpriteZeroAlphaColors(Right1);
            GameObject.FixSpriteZeroAlphaColors(Right2);
            GameObject.FixSpriteZeroAlphaColors(Right3);
            GameObject.FixSpriteZeroAlphaColors(Right4);
            GameObject.FixSpriteZeroAlphaColors(Right5);
            GameObject.FixSpriteZeroAlphaColors(Left1);
            GameObject.FixSpriteZeroAlphaColors(Left2);
            GameObject.FixSpriteZeroAlphaColors(Left3);
            GameObject.FixSpriteZeroAlphaColors(Left4);
            GameObject.FixSpriteZeroAlphaColors(Left5);
            GameObject.FixSpriteZeroAlphaColors(Shield);
            GameObject.FixSpriteZeroAlphaColors(TractorBeam);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOn);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOnLeft);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamOnRight);
            GameObject.FixSpriteZeroAlphaColors(TractorBeamBottom);
            GameObject.FixSpriteZeroAlphaColors(tooLow);
            GameObject.FixSpriteZeroAlphaColors(weightExceeded);
            black = contentManager.Load<Texture2D>("UI\\Black");
            red = contentManager.Load<Texture2D>("Debug\\Red");
            tooCloseFont = contentManager.Load<SpriteFont>("Fonts\\TooClose");
            // Only this assignment sets LastTexture here, so MiddlePosition is based on Still1's
            // size.
            LastTexture = Still1;
            WarpInTimer = WARP_IN_TIME;
            isTurbo = false;
            ExplosionParticles = new Particles(500, contentManager, Particle.ParticleType.UFOExplossion);
            // Rumble helper shared by hits, ground contact and death; Update advances it only when
            // a player index is set.
            RumbleObject = new Rumble();
            // Four flash-bomb shots are added so up to four can be in flight together from this
            // pool.
            Flashbombs = new Shots();
            Shot shot1 = new Shot(5, contentManager);
            Shot shot2 = new Shot(5, contentManager);
            Shot shot3 = new Shot(5, contentManager);
            Shot shot4 = new Shot(5, contentManager);
            Flashbombs.Add(shot1);
            Flashbombs.Add(shot2);
            Flashbombs.Add(shot3);
            Flashbombs.Add(shot4);

            // Cues are obtained but not played here; Update starts them when shield, turbo or beam
            // first become active.
            UFOTurboCue = soundBank.GetCue("UFOTurbo");
            UFOTractorBeam = soundBank.GetCue("UFOTractorBeam");
            UFOShield = soundBank.GetCue("UFOShield");
        }

        /// <summary>
        /// Silences all three looping sounds at once. On the next Update the shield cue restarts
        /// while ShieldTimer is positive and the beam cue while the beam is active, but the turbo
        /// cue only starts again on a frame where boosting begins.
        /// </summary>
        public void UpdatePaused()
        {
            this.UFOTractorBeam.Stop(AudioStopOptions.Immediate);
            this.UFOTurboCue.Stop(AudioStopOptions.Immediate);
            this.UFOShield.Stop(AudioStopOptions.Immediate);
        }

        /// <summary>
        /// Order of steps: shared timers, knockback decay and flash bombs run in every state, then
        /// the status switch moves the craft, and finally explosion particles and rumble advance.
        /// In Active without autopilot, movement happens before captured objects are dragged, and
        /// collisions are resolved after that, so captured objects follow the unbounced position
        /// for this frame.
        /// </summary>
        public void Update(GameTime gameTime, Blocks levelBlocks, SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies, bool rumbleEnabled, bool scoreAttack, HighScoreObject currentHighScoreObject, Level currentLevel, StorageDevice storageDevice)
        {
            // All rates in this class are per second, so each is scaled by the frame time; the
            // per-frame input steps of 100 below are the exception.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // These countdowns may end slightly below zero; every reader checks for greater than
            // zero or at most zero, so that is harmless.
            if (displayTooClose > 0)
            {
                displayTooClose -= elapsedTime;
            }

            if (displayWeightExceeded > 0)
            {
                displayWeightExceeded -= elapsedTime;
            }

            if (MultiAbductionTimer > 0)
            {
                MultiAbductionTimer -= elapsedTime;
            }

            // The shield cue is restarted whenever it has stopped while the shield lasts, and
            // stopped at once when ShieldTimer runs out.
            if (ShieldTimer > 0)
            {
                ShieldTimer -= elapsedTime;
                
                if (!UFOShield.IsPlaying)
                {
                    UFOShield = soundBank.GetCue("UFOShield");
                    UFOShield.Play();
                }
            }
            else
            {
                UFOShield.Stop(AudioStopOptions.Immediate);
            }

            // The timer climbs until it reaches animationTime and is zeroed on the following
            // frame, so one cycle lasts a little over a second.
            if (animationTimer < animationTime)
            {
                animationTimer += elapsedTime;
            }
            else
            {
                animationTimer = 0;
            }
            
            // Knockback decays before it is used in movement, so a fresh knockback set last frame
            // is already reduced by one frame's deceleration.
            UpdateExternalSpeed(elapsedTime);

            // Runs in every status so shots already in flight keep moving, though firing itself
            // requires Active.
            UpdateFlashBomb(elapsedTime, this.CurrentGamePadState, soundBank, gameTime, currentLevel, currentEnemies);

            switch (CurrentStatus)
            {
                case Status.Active:

                    // Extra lives are not awarded in score attack. The test is strictly greater
                    // and grants one life per frame: jumping from 9990 to 25000 gives a life now
                    // with the threshold moving to 20000, and another on the next frame because
                    // 25000 still exceeds it.
                    if (!scoreAttack)
                    {
                        if (Points > CurrentNewLifeAmount)
                        {
                            soundBank.PlayCue("NewLife");
                            this.Lives++;
                            CurrentNewLifeAmount += NEW_LIFE_AMOUNT;
                        }
                    }

                    if (WarpInTimer > 0)
                    {
                        WarpInTimer -= elapsedTime;
                    }

                    if (HitCooldown > 0)
                    {
                        HitCooldown -= elapsedTime;
                    }

                    // The trail is sampled before this frame's movement, so it always trails the
                    // drawn craft by at least one frame.
                    this.UpdatePreviousPositions(elapsedTime);

                    bool movedX = false;
                    if (!AutoPilot)
                    {
                        // Must run before the direction handling, because it sets MaxSpeed, which
                        // the clamps below use.
                        this.UpdateTurbo(elapsedTime, this.CurrentGamePadState, soundBank);

                        // Each frame a direction is held, Speed.X changes by a fixed step rather
                        // than a time-scaled one. The D-pad adds the full 100, the left stick adds
                        // 100 times its deflection, and the right stick adds half of that and is
                        // capped at half of MaxSpeed.X; for example a left stick X of -0.5
                        // subtracts 50.
                        if (LeftPressed(this.CurrentGamePadState))
                        {
                            if (this.CurrentGamePadState.DPad.Left == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X - 100f, Speed.Y);
                            }
                            else if (this.keyboardPressed == false)
                            {
                                if (this.CurrentGamePadState.ThumbSticks.Left.X < -.1f)
                                {
                                    Speed = new Vector2(Speed.X - (100f * (-1 * this.CurrentGamePadState.ThumbSticks.Left.X)), Speed.Y);
                                }
                                else
                                {
                                    // Right-stick steering: an X of -0.6 subtracts 30, and Speed.X
                                    // is not allowed below -500 at normal MaxSpeed.
                                    Speed = new Vector2(Speed.X - ((100f * (-1 * this.CurrentGamePadState.ThumbSticks.Right.X)) / 2), Speed.Y);

                                    if (Speed.X < MaxSpeed.X * -1 / 2)
                                    {
                                        Speed = new Vector2(MaxSpeed.X * -1 / 2, Speed.Y);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X - 100f, Speed.Y);
                            }

                            // Applies to every input source, keeping Speed.X within -MaxSpeed.X;
                            // at turbo this is -3000.
                            if (Speed.X < MaxSpeed.X * -1)
                            {
                                Speed = new Vector2(MaxSpeed.X * -1, Speed.Y);
                            }

                            movedX = true;
                        }
                        else if (RightPressed(this.CurrentGamePadState))
                        {
                            if (this.CurrentGamePadState.DPad.Right == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X + 100f, Speed.Y);
                            }
                            else if (this.keyboardPressed == false)
                            {
                                if (this.CurrentGamePadState.ThumbSticks.Left.X > .1f)
                                {
                                    Speed = new Vector2(Speed.X + (100f * this.CurrentGamePadState.ThumbSticks.Left.X), Speed.Y);
                                }
                                else
                                {
                                    // Mirror of the left case: a right-stick X of 0.6 adds 30,
                                    // limited to half of MaxSpeed.X.
                                    Speed = new Vector2(Speed.X + ((100f * this.CurrentGamePadState.ThumbSticks.Right.X) / 2), Speed.Y);

                                    if (Speed.X > MaxSpeed.X / 2)
                                    {
                                        Speed = new Vector2(MaxSpeed.X / 2, Speed.Y);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X + 100f, Speed.Y);
                            }

                            if (Speed.X > MaxSpeed.X)
                            {
                                Speed = new Vector2(MaxSpeed.X, Speed.Y);
                            }

                            movedX = true;
                        }
                        else
                        {
                            // No horizontal input: the speed decays toward zero by
                            // NORMAL_DECELERATION per second and snaps to zero instead of crossing
                            // it, so the craft never drifts back the other way.
                            if (Speed.X > 0)
                            {
                                Speed = new Vector2(Speed.X - elapsedTime * NORMAL_DECELERATION, Speed.Y);
                                if (Speed.X < 0)
                                {
                                    Speed = new Vector2(0, Speed.Y);
                                }
                            }
                            else if (Speed.X < 0)
                            {
                                Speed = new Vector2(Speed.X + elapsedTime * NORMAL_DECELERATION, Speed.Y);
                                if (Speed.X > 0)
                                {
                                    Speed = new Vector2(0, Speed.Y);
                                }
                            }
                        }

                        // Screen Y grows downward, so pushing up subtracts from Speed.Y; a
                        // positive stick Y counts as up.
                        if (UpPressed(this.CurrentGamePadState))
                        {
                            if (this.CurrentGamePadState.DPad.Up == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - 100f);
                            }
                            else if (keyboardPressed == false)
                            {
                                if (this.CurrentGamePadState.ThumbSticks.Left.Y > .1f)
                                {
                                    Speed = new Vector2(Speed.X, Speed.Y - (100f * this.CurrentGamePadState.ThumbSticks.Left.Y));
                                }
                                else
                                {
                                    // Right-stick climbing adds half the stick's push and is
                                    // limited to half of MaxSpeed.Y, -375 at normal limits.
                                    Speed = new Vector2(Speed.X, Speed.Y - ((100f * this.CurrentGamePadState.ThumbSticks.Right.Y) / 2));
                                    if (Speed.Y < MaxSpeed.Y * -1 / 2)
                                    {
                                        Speed = new Vector2(Speed.X, MaxSpeed.Y * -1 / 2);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - 100f);
                            }

                            if (Speed.Y < MaxSpeed.Y * -1)
                            {
                                Speed = new Vector2(Speed.X, MaxSpeed.Y * -1);
                            }

                            movedX = true;
                        }
                        else if (DownPressed(this.CurrentGamePadState))
                        {
                            if (this.CurrentGamePadState.DPad.Down == ButtonState.Pressed)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + 100f);
                            }
                            else if (keyboardPressed == false)
                            {
                                if (this.CurrentGamePadState.ThumbSticks.Left.Y < -.1f)
                                {
                                    Speed = new Vector2(Speed.X, Speed.Y + (100f * (-1 * this.CurrentGamePadState.ThumbSticks.Left.Y)));
                                }
                                else
                                {
                                    // Unlike the upward case, the right stick's push is not halved
                                    // here, though the result is still limited to half of
                                    // MaxSpeed.Y.
                                    Speed = new Vector2(Speed.X, Speed.Y + (100f * (-1 * this.CurrentGamePadState.ThumbSticks.Right.Y)));
                                    if (Speed.Y > MaxSpeed.Y / 2)
                                    {
                                        Speed = new Vector2(Speed.X, MaxSpeed.Y / 2);
                                    }
                                }
                            }
                            else
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + 100f);
                            }

                            if (Speed.Y > MaxSpeed.Y)
                            {
                                Speed = new Vector2(Speed.X, MaxSpeed.Y);
                            }

                            movedX = true;
                        }
                        else
                        {
                            // Same decay as the horizontal axis, applied to vertical speed when
                            // neither up nor down is held.
                            if (Speed.Y > 0)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y - elapsedTime * NORMAL_DECELERATION);
                                if (Speed.Y < 0)
                                {
                                    Speed = new Vector2(Speed.X, 0);
                                }
                            }
                            else if (Speed.Y < 0)
                            {
                                Speed = new Vector2(Speed.X, Speed.Y + elapsedTime * NORMAL_DECELERATION);
                                if (Speed.Y > 0)
                                {
                                    Speed = new Vector2(Speed.X, 0);
                                }
                            }
                        }


                        // Knockback is added only to the movement used this frame and never
                        // written into Speed. With Speed.X 300, ExternalForceSpeed.X 800 and
                        // direction -1, the craft moves at -500 while Speed.X stays 300.
                        Vector2 finalSpeed = new Vector2(Speed.X + (ExternalForceSpeed.X * ExternalForceDirection.X),
                                                         Speed.Y + (ExternalForceSpeed.Y * ExternalForceDirection.Y));
                        Vector2 currentPosition = new Vector2(this.Position.X + (finalSpeed.X * elapsedTime), this.Position.Y + (finalSpeed.Y * elapsedTime));

                        // Bounds apply to the top-left corner, so MaxXPosition and MaxYPosition
                        // limit the left and top edges. On contact, that axis of both Speed and
                        // finalSpeed is zeroed so the craft does not keep pushing into the edge
                        // and the beam particles stop with it.
                        if (currentPosition.X < MinXPosition)
                        {
                            Speed = new Vector2(0, Speed.Y);
                            finalSpeed = new Vector2(0, finalSpeed.Y);
                            currentPosition.X = MinXPosition;
                        }

                        if (currentPosition.X > MaxXPosition)
                        {
                            Speed = new Vector2(0, Speed.Y);
                            finalSpeed = new Vector2(0, finalSpeed.Y);

                            currentPosition.X = MaxXPosition;
                        }

                        if (currentPosition.Y < MinYPosition)
                        {
                            Speed = new Vector2(Speed.X, 0);
                            finalSpeed = new Vector2(finalSpeed.X, 0);
                            currentPosition.Y = MinYPosition;
                        }

                        if (currentPosition.Y > MaxYPosition)
                        {
                            Speed = new Vector2(Speed.X, 0);
                            finalSpeed = new Vector2(finalSpeed.X, 0);

                            currentPosition.Y = MaxYPosition;
                        }

                        Position = currentPosition;

                        // Captured enemies and blocks are moved after the craft, using the clamped
                        // Speed rather than finalSpeed, so knockback does not carry them along.
                        MoveCapturedEnemies(currentEnemies, elapsedTime);
                        MoveCapturedBlocks(levelBlocks, elapsedTime);

                        // Beam particles move with finalSpeed, which includes knockback, so the
                        // beam effect stays attached to the craft.
                        MoveParticles(elapsedTime, finalSpeed);

                        // Damage is applied only when the hit cooldown has expired, but the impact
                        // sound, rumble and bounce happen on every frame of contact. Only one
                        // bounce case applies, checked in this order: moving down, then right,
                        // then left.
                        if (CheckLevelCollission(levelBlocks, collissionRectangles, soundBank))
                        {
                            if (HitCooldown <= 0)
                            {
                                Health -= 50;
                                Hit();
                            }
                            soundBank.PlayCue("WoodImpact");
                            RumbleObject.Rumble_HitGround(CurrentPlayerIndex);
                            if (Speed.Y > 0)
                            {
                                // Moving down: thrown upward at 500 and placed 1 px above the
                                // block; a block at Y 600 with a 60 px sprite leaves Position.Y at
                                // 539.
                                Speed = new Vector2(Speed.X, -500);
                                this.Position = new Vector2(this.Position.X, this.lastGroundCollission.Y - this.Still1.Height - 1f);
                                
                            }
                            else if (Speed.X > 0)
                            {
                                // Moving right: thrown left at 500 and placed 2 px left of the
                                // block's left edge.
                                Speed = new Vector2(-500, Speed.Y);
                                this.Position = new Vector2(this.lastGroundCollission.X - this.Still1.Width - 2f, this.Position.Y);
                            }
                            else if (Speed.X < 0)
                            {
                                // Moving left: thrown right at 500 and placed 2 px right of the
                                // block's right edge, using the stored block width.
                                Speed = new Vector2(500, Speed.Y);
                                this.Position = new Vector2(this.lastGroundCollission.X + this.CollissionBlockSize.X + 2f, this.Position.Y);
                            }
                        }
                        
                        UpdateHelicopterCollission(currentEnemies, soundBank);

                        LowerEnemyTractorBeam(soundBank, collissionRectangles, currentEnemies, elapsedTime, this.CurrentGamePadState);

                        // Saved only here, at the end of manual control, so the B and
                        // right-shoulder edge tests compare against the state from the previous
                        // manual frame.
                        this.PreviousGamePadState = this.CurrentGamePadState;
                    }
                    else
                    {
                        // Autopilot skips input, turbo, bounds and collisions, but the beam still
                        // runs, so UseTractorBeam works during scripted flight.
                        UpdateAutopilot(elapsedTime);
                        LowerEnemyTractorBeam(soundBank, collissionRectangles, currentEnemies, elapsedTime, this.CurrentGamePadState);
                    }

                    // Checked after every source of damage this frame, so several hits in one
                    // frame lead to a single Killed call.
                    if (this.Health <= 0)
                    {
                        Killed(soundBank);
                    }
                    break;
                case Status.FlyToNextLevel:
                    UpdateFlyToNextLevel(elapsedTime);
                    break;
                // While the death timer runs with lives left, health and turbo are refilled and
                // the craft slides back toward InitialPosition. With no lives left it stays where
                // it exploded until the timer ends.
                case Status.Dying:

                    if (dyingCounter > 0)
                    {
                        dyingCounter -= elapsedTime;


                        if (this.Lives > 0)
                        {
                            this.Health += Convert.ToInt32(elapsedTime * HEALTH_MULTIPLIER);
                            // Turbo refill while dying rounds each frame's amount: at 60 frames
                            // per second Convert.ToInt32(1.25) adds 1, reaching the 100 cap within
                            // the three seconds from empty.
                            this.Turbo += Convert.ToInt32(elapsedTime * TURBO_USSAGE_SPEED);
                            if (this.Health > this.MaxHealth)
                            {
                                this.Health = this.MaxHealth;
                            }

                            if (this.Turbo > this.MaxTurbo)
                            {
                                this.Turbo = this.MaxTurbo;
                            }
                            // X returns at 2000 px/s and Y at 1000 px/s. Each axis is compared
                            // against the position at the start of the frame.
                            float newXPosition = this.Position.X;
                            float newYPosition = this.Position.Y;
                            if (this.Position.X < this.InitialPosition.X)
                            {
                                newXPosition += elapsedTime * 2000f;
                            }
                            else if (this.Position.X > this.InitialPosition.X)
                            {
                                newXPosition -= elapsedTime * 2000f;
                            }

                            if (this.Position.Y < this.InitialPosition.Y)
                            {
                                newYPosition += elapsedTime * 1000f;
                            }
                            else if (this.Position.Y > this.InitialPosition.Y)
                            {
                                newYPosition -= elapsedTime * 1000f;
                            }

                            // Inside a 15 px band around the start on an axis, that axis is left
                            // unchanged rather than stepped again.
                            if (this.Position.X > this.InitialPosition.X - 15 &&
                                this.Position.X < this.InitialPosition.X + 15)
                            {
                                newXPosition = this.Position.X;
                            }

                            if (this.Position.Y > this.InitialPosition.Y - 15 &&
                                this.Position.Y < this.InitialPosition.Y + 15)
                            {
                                newYPosition = this.Position.Y;
                            }

                            this.Position = new Vector2(newXPosition, newYPosition);
                        }
                    }
                    else
                    {
                        // When the timer expires the state becomes Dead; the life is spent or the
                        // game ends on the next Update.
                        CurrentStatus = Status.Dead;
                    }
                    break;
                case Status.Dead:
                    // A remaining life is spent to return to Active at full health; WarpInTimer
                    // was reloaded in Killed, so the craft fades in and cannot use the beam for a
                    // second. With no lives, the game ends and the score is saved once, since
                    // GameOver is not handled again.
                    if (Lives > 0)
                    {
                        Lives -= 1;
                        CurrentStatus = Status.Active;
                        this.Health = DEFAULT_HEALTH;
                        soundBank.PlayCue("WarpIn");
                    }
                    else
                    {
                        CurrentStatus = Status.GameOver;
                        soundBank.PlayCue("GameOverBlip");
                        SaveHighScore(storageDevice, currentHighScoreObject);
                    }

                    break;
            }

            // Runs in every state so the death explosion keeps animating while Dying, Dead or
            // GameOver.
            this.ExplosionParticles.Update(elapsedTime);


            // Rumble needs a concrete player index; without one it is not advanced at all.
            if (this.CurrentPlayerIndex.HasValue)
            {
                RumbleObject.Update(elapsedTime, this.CurrentPlayerIndex.Value, rumbleEnabled);
            }
        }

        /// <summary>
        /// Each axis decays independently. Once an axis's speed is zero or below, both that axis's
        /// speed and direction are cleared; a knockback of 1000 takes 0.4 s to run out.
        /// </summary>
        private void UpdateExternalSpeed(float elapsedTime)
        {
            if (this.ExternalForceSpeed.X > 0)
            {
                this.ExternalForceSpeed = new Vector2(this.ExternalForceSpeed.X - (elapsedTime * EXTERNAL_FORCE_DECELERATION), this.ExternalForceSpeed.Y);
            }
            else
            {
                this.ExternalForceSpeed = new Vector2(0, this.ExternalForceSpeed.Y);
                this.ExternalForceDirection = new Vector2(0, this.ExternalForceDirection.Y);
            }

            if (this.ExternalForceSpeed.Y > 0)
            {
                this.ExternalForceSpeed = new Vector2(this.ExternalForceSpeed.X, this.ExternalForceSpeed.Y - (elapsedTime * EXTERNAL_FORCE_DECELERATION));
            }
            else
            {
                this.ExternalForceSpeed = new Vector2(this.ExternalForceSpeed.X, 0);
                this.ExternalForceDirection = new Vector2(this.ExternalForceDirection.X, 0);
            }
        }

        /// <summary>
        /// Scripted exit: the craft rises at 1500 px/s while its scale grows by 10 per second, so
        /// after 0.5 s it is drawn six times as large. Nothing here ends the state, so the caller
        /// decides when the flight is over.
        /// </summary>
        private void UpdateFlyToNextLevel(float elapsedTime)
        {
            float speedY = -1500f;
            float speedX = 0;

            this.UFOScale += elapsedTime * 10f;

            // FlyToNextLevel always counts as fast in UpdatePreviousPositions, so the trail is
            // sampled the whole way up.
            this.UpdatePreviousPositions(elapsedTime);


            Position = new Vector2(Position.X + (speedX * elapsedTime), Position.Y + (speedY * elapsedTime));
        }

        /// <summary>
        /// Only checked while Speed is non-zero, so knockback alone never causes another helicopter
        /// hit. Hit sets HitCooldown inside the loop, so at most one helicopter deals damage per
        /// frame.
        /// </summary>
        private void UpdateHelicopterCollission(Enemies currentEnemies, SoundBank soundBank)
        {
            //collide with enemy helicopters
            if (this.Speed != Vector2.Zero)
            {
                foreach (Enemy currentEnemy in currentEnemies)
                {
                    if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter && currentEnemy.CurrentStatus == Enemy.Status.Active &&
                        this.HitCooldown <= 0 &&
                        this.BoundingBox.Intersects(currentEnemy.EnemyRectangle))
                    {
                        this.Health -= 50;

                        soundBank.PlayCue("MetalHit");

                        Hit();

                        // Knockback is opposite to the current Speed on each axis and twice its
                        // size, capped at 2000. Speed (600, -300) gives direction (-1, 1) and
                        // speed (1200, 600), so the next move is (-600, 300) because Speed itself
                        // is unchanged.
                        float speedX = 0;
                        float speedY = 0;
                        int directionX;
                        int directionY;
                        if (this.Speed.X > 0)
                        {
                            speedX = this.Speed.X * 2;
                            directionX = -1;
                        }
                        else if (this.Speed.X < 0)
                        {
                            speedX = this.Speed.X * -2;
                            directionX = 1;
                        }
                        else
                        {
                            directionX = 0;
                        }

                        if (this.Speed.Y > 0)
                        {
                            speedY = this.Speed.Y * 2;
                            directionY = -1;
                        }
                        else if (this.Speed.Y < 0)
                        {
                            speedY = this.Speed.Y * -2;
                            directionY = 1;
                        }
                        else
                        {
                            directionY = 0;
                        }


                        if (speedX > 2000f)
                        {
                            speedX = 2000f;
                        }

                        if (speedY > 2000f)
                        {
                            speedY = 2000f;
                        }
                        
                        this.ExternalForceDirection = new Vector2(directionX, directionY);
                        this.ExternalForceSpeed = new Vector2(speedX, speedY);
                    }
                }
            }
        }

        /// <summary>
        /// Counts a capture toward the game total and opens the multi-abduction window, restarting
        /// it if it is already running.
        /// </summary>
        public void Abducted()
        {
            this.TotalAbductionCounter++;
            this.MultiAbductionTimer = MULTI_ABDUCTION_TIME;
        }

        /// <summary>
        /// Four scripted flight modes are chosen in priority order: story intro, title intro,
        /// straight line, and a default wander that bounces around a fixed area.
        /// </summary>
        private void UpdateAutopilot(float elapsedTime)
        {
            float autoPilotSpeedX;
            float autoPilotSpeedY;

            // Story intro moves at whatever Speed a caller sets; ResetStoryIntroUFO leaves it at
            // zero, so the craft hovers until then.
            if (this.StoryIntroUFO)
            {
                Position = new Vector2(Position.X + (Speed.X * elapsedTime), Position.Y + (Speed.Y * elapsedTime));
            }
            else if (this.IntroUFO)
            {
                // Title intro flies right at 450 px/s until the sprite's centre passes x 640, then
                // holds still unless FlyAway is set, in which case it keeps flying right.
                if (this.FlyAway)
                {
                    Speed = new Vector2(450f, 0);

                    Position = new Vector2(Position.X + (Speed.X * elapsedTime), Position.Y + (Speed.Y * elapsedTime));
                }
                else if (Position.X < 640 - Still1.Width / 2)
                {
                    Speed = new Vector2(450f, 0);

                    Position = new Vector2(Position.X + (Speed.X * elapsedTime), Position.Y + (Speed.Y * elapsedTime));
                }
            }
            else if (StraightLinePath)
            {
                // Straight-line flight follows the current Speed until the top edge reaches y
                // -200, then freezes in place.
                if (Position.Y > -200)
                {
                    Position = new Vector2(Position.X + (Speed.X * elapsedTime), Position.Y + (Speed.Y * elapsedTime));
                }
            }
            else
            {
                // Wander flight starts at (250, 30) only from rest; any other Speed is kept until
                // an edge flips it.
                autoPilotSpeedX = 250f;
                autoPilotSpeedY = 30f;
                
                if (Speed == Vector2.Zero)
                {
                    Speed = new Vector2(autoPilotSpeedX, autoPilotSpeedY);
                }

                Position = new Vector2(Position.X + (Speed.X * elapsedTime), Position.Y + (Speed.Y * elapsedTime));

                // Each edge sets that axis to the fixed wander speed pointing back inward, so
                // after a bounce the magnitude is always 250 or 30. The craft may travel one full
                // sprite size past the left and top limits before turning.
                if (this.Position.Y > 720)
                {
                    Speed = new Vector2(Speed.X, -1 * autoPilotSpeedY);
                }

                if (this.Position.Y < -this.Still1.Height)
                {
                    Speed = new Vector2(Speed.X, autoPilotSpeedY);
                }


                if (this.Position.X > 1280)
                {
                    Speed = new Vector2(-1 * autoPilotSpeedX, Speed.Y);
                }

                if (this.Position.X < -this.Still1.Width)
                {
                    Speed = new Vector2(autoPilotSpeedX, Speed.Y);
                }
            }
        }

        /// <summary>
        /// Writes the final score to the local list for the current mode; a score of zero is not
        /// saved. Any exception, including one from reading CurrentPlayerIndex.Value when no index
        /// is set, sets SaveFailed instead of being raised.
        /// </summary>
        private void SaveHighScore(StorageDevice storageDevice, HighScoreObject currentHighScoreObject)
        {
            try
            {
                HighScoreInstance newhighScore;

                if (this.Points > 0)
                {
                    newhighScore = new HighScoreInstance();
                    newhighScore.Score = this.Points;
                    // A signed-in gamer's gamertag is used as the player name; otherwise the entry
                    // is stored as Guest.
                    if (Gamer.SignedInGamers[CurrentPlayerIndex.Value] != null)
                    {
                        newhighScore.PlayerName = Gamer.SignedInGamers[CurrentPlayerIndex.Value].Gamertag;
                    }
                    else
                    {
                        newhighScore.PlayerName = "Guest";
                    }
                    newhighScore.ScoreAttack = this.ScoreAttack;
                    newhighScore.ScoreDate = DateTime.Now;
                    newhighScore.IsLocal = true;
                    

                    if (this.ScoreAttack)
                    {
                        
                        currentHighScoreObject.LocalScoreAttackScores.AddNewScore(newhighScore, storageDevice);
                    }
                    else
                    {
                        currentHighScoreObject.LocalStoryModeScores.AddNewScore(newhighScore, storageDevice);

                    }

                    // Set once the score has been handed to AddNewScore, whatever that method does
                    // with it.
                    this.NewHighScore = true;
                }
            }
            catch (Exception)
            {
                this.SaveFailed = true;
            }

        }

        /// <summary>
        /// Total weight of everything being carried: active captured enemies plus normal captured
        /// blocks. Two enemies of weight 1 and 2 with one block of weight 3 give 6.
        /// </summary>
        public float GetWeight(Enemies currentEnemies, Blocks levelBlocks)
        {
            float weight = 0f;

            foreach (Enemy currentEnemy in currentEnemies)
            {
                if (currentEnemy.CurrentStatus == Enemy.Status.Active && currentEnemy.CurrentMovementState == Enemy.MovementState.Captured)
                {
                    weight += currentEnemy.Weight;
                }
            }

            foreach (Block currentBlock in levelBlocks)
            {
                if (currentBlock.CurrentStatus == Block.BlockStatus.Normal &&
                    currentBlock.IsCaptured)
                {
                    weight += currentBlock.Weight;
                }
            }


            return weight;
        }


        /// <summary>
        /// Puts the craft into story-intro autopilot, stationary at (500, 450). With WarpInTimer at
        /// zero it is drawn fully opaque at once and the beam is not held back.
        /// </summary>
        public void ResetStoryIntroUFO()
        {
            this.AutoPilot = true;
            this.Speed = Vector2.Zero;
            this.StoryIntroUFO = true;
            this.Position = new Vector2(500, 450);
            this.WarpInTimer = 0; //turn it off
        }

        /// <summary>
        /// Boost requires EnableTurbo, Y or the left trigger held, Turbo above zero, and a
        /// direction held at the same frame; holding boost without a direction refills instead.
        /// Turbo is checked before the drain, so it can end one frame's drain below zero, for
        /// example 0.5 minus 1.25 gives -0.75, and boost stays off until refilling passes zero.
        /// </summary>
        private void UpdateTurbo(float elapsedTime, GamePadState currentGamePadState, SoundBank soundBank)
        {
            bool inputMoved;
            bool turboPressed;

            if (this.EnableTurbo && (ButtonYPressed() || LeftTriggerPressed()) && this.Turbo > 0)
            {
                inputMoved = LeftPressed(currentGamePadState) || RightPressed(currentGamePadState) || UpPressed(currentGamePadState) || DownPressed(currentGamePadState);
            }
            else
            {
                inputMoved = false;
            }

            turboPressed = inputMoved;


            if (turboPressed)
            {
                // The turbo cue starts only on the first boosting frame, and only if it is not
                // already playing.
                if (!isTurbo)
                {
                    if (!UFOTurboCue.IsPlaying)
                    {
                        UFOTurboCue = soundBank.GetCue("UFOTurbo");
                        UFOTurboCue.Play();
                    }
                }

                this.Turbo -= elapsedTime * TURBO_USSAGE_SPEED;

                this.MaxSpeed = DEFAULT_TURBO_MAX_SPEED;
                this.isTurbo = true;
            }
            else
            {
                // Dropping MaxSpeed does not cut Speed at once: a held direction is clamped on its
                // next input frame, otherwise the speed decays normally.
                this.MaxSpeed = DEFAULT_MAX_SPEED;
                this.Turbo += elapsedTime * TURBO_REFILL_SPEED;
                this.isTurbo = false;
                if (Turbo > MAX_TURBO)
                {
                    Turbo = MAX_TURBO;
                }
            }
        }
        /// <summary>
        /// Fires on a fresh B press only while Active and with bombs left. The shot is centred
        /// horizontally and starts 30 px below the top: with Position.X 100, Width 120 and a 20 px
        /// shot it spawns at X 150, heading straight up.
        /// </summary>
        private void UpdateFlashBomb(float elapsedTime, GamePadState currentGamePadState, SoundBank soundBank, GameTime gameTime, Level currentLevel, Enemies currentEnemies)
        {
            int shotWidth;
            Vector2 spawnPosition;

            if (CurrentFlashBombs > 0 &&
                this.EnableFlashBomb &&
                ButtonBPressed() && CurrentStatus == Status.Active)
            {
                if (this.UnlimitedFlashBombs == false)
                {
                    this.CurrentFlashBombs--;
                }
                shotWidth = Flashbombs[0].Width;
                spawnPosition = new Vector2(this.Position.X + this.Width / 2 - shotWidth / 2, this.Position.Y + 30);


                Flashbombs.FireShot(spawnPosition, new Vector2(0, -1), soundBank);
            }

            // Shots are updated every frame regardless of whether one was fired, so bombs in
            // flight keep moving and colliding.
            Flashbombs.Update(gameTime, currentLevel, this, soundBank, currentLevel.CollissionRectangles, currentEnemies);
        }
        /// <summary>
        /// Beam input is A held or the right trigger past half travel, and is refused while the hit
        /// cooldown or warp-in is running or when EnableTractorBeam is off.
        /// </summary>
        private bool EnemyTractorPressed(GamePadState currentGamePadState)
        {
            bool tractorPressed = false;

            if (this.EnableTractorBeam && ButtonAPressed() && HitCooldown <= 0 && WarpInTimer <= 0)
            {
                return true;
            }

            if (this.EnableTractorBeam && currentGamePadState.Triggers.Right > .5f && HitCooldown <= 0 && WarpInTimer <= 0)
            {
                return true;
            }

            

            return tractorPressed;
        }

        /// <summary>
        /// While the beam is wanted, its sound is kept playing and the distance to the nearest
        /// collision rectangle decides between growing the beam and collapsing it with a too-low
        /// warning. Releasing the input removes the beam at once and stops its sound.
        /// </summary>
        private void LowerEnemyTractorBeam(SoundBank soundBank, List<Rectangle> collissionRectangles, Enemies currentEnemies, float elapsedTime, GamePadState currentGamePadState)
        {
            float distanceToGround;

            if (this.EnemyTractorPressed(currentGamePadState) || this.UseTractorBeam)
            {
                // Existing beam particles are updated even on frames where the beam is too low to
                // grow.
                this.beamParticles.UpdateParticles(elapsedTime, this.Position.Y, this.TractorBeamHeight);

                if (this.EnableTractorBeamSound && this.UFOTractorBeam.IsPlaying == false)
                {
                    this.UFOTractorBeam = soundBank.GetCue("UFOTractorBeam");
                    this.UFOTractorBeam.Play();
                }

                distanceToGround = this.GetDistanceToGround(collissionRectangles);
                // Forced beams ignore the distance check; otherwise more than 200 px of clearance
                // is required. At 60 frames per second the beam grows about 9.2 px per frame.
                if (this.UseTractorBeam || distanceToGround > UFO.MIN_TRACTORBEAM_DISTANCE_TO_GROUND)
                {
                    this.TractorBeamHeight += UFO.TRACTORE_BEAM_ACCELERATION * elapsedTime;
                    if (this.TractorBeamHeight > MAX_TRACTOR_BEAM_HEIGHT && this.UseTractorBeam == false)
                    {
                        this.TractorBeamHeight = MAX_TRACTOR_BEAM_HEIGHT;
                    }
                    this.tractorBeamLowered = true;
                    // A growing beam hides any too-low message still showing.
                    this.displayTooClose = 0;



                    // Spawns a particle each time the countdown runs out, so at most one particle
                    // per BEAM_PARTICLE_TIME.
                    if (this.beamParticleTimer > 0)
                    {
                        this.beamParticleTimer -= elapsedTime;
                    }
                    else
                    {
                        this.beamParticleTimer = BEAM_PARTICLE_TIME;
                        beamParticles.StartParticle(this.Position, this.TractorBeamHeight);
                    }
                }
                else
                {
                    // Too low: the beam collapses and the weight message is cleared. The buzzer
                    // and the beam-sound stop happen only when the too-low message is not already
                    // showing, so they repeat at most once every TOO_CLOSE_TIME.
                    this.displayWeightExceeded = 0;
                    this.tractorBeamLowered = false;
                    this.TractorBeamHeight = 0;
                    if (displayTooClose <= 0)
                    {
                        soundBank.PlayCue("NastyBuzzer");
                        displayTooClose = TOO_CLOSE_TIME;

                        this.UFOTractorBeam.Stop(AudioStopOptions.Immediate);
                    }
                }
            }
            else
            {
                this.TractorBeamHeight = 0;
                this.tractorBeamLowered = false;
                this.UFOTractorBeam.Stop(AudioStopOptions.Immediate);
            }
        }

        /// <summary>
        /// Same clearance test the beam uses: true when the nearest collision rectangle top is 200
        /// px or less below the craft's top edge.
        /// </summary>
        public bool UFOTooLow(List<Rectangle> collissionRectangles)
        {
            float distanceToGround = this.GetDistanceToGround(collissionRectangles);
            if (distanceToGround > UFO.MIN_TRACTORBEAM_DISTANCE_TO_GROUND)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The buzzer sounds only if the message is not already showing, while the display time is
        /// refreshed on every call, so repeated calls keep the message up with a single buzz. The
        /// too-low message is cleared so only one warning shows.
        /// </summary>
        public void WeightExceeded(SoundBank soundBank)
        {
            if (displayWeightExceeded <= 0)
            {
                soundBank.PlayCue("NastyBuzzer");
            }
            displayWeightExceeded = WEIGHT_TIME;
            displayTooClose = 0;
        }

        /// <summary>
        /// The trail only builds while either axis is faster than 750 or the craft is flying to the
        /// next level. Otherwise all three samples collapse onto the current position, so when the
        /// craft speeds up again no stale trail appears.
        /// </summary>
        private void UpdatePreviousPositions(float elapsedTime)
        {
            const float maxSpeed = 750f;

            if (this.Speed.X > maxSpeed ||
                this.Speed.Y > maxSpeed ||
                this.Speed.X < -1 * maxSpeed ||
                this.Speed.Y < -1 * maxSpeed ||
                CurrentStatus == Status.FlyToNextLevel)
            {
                previousPositionCount += elapsedTime;

                // Samples shift oldest-first so each moves one slot back, with the newest taking
                // the current position.
                if (previousPositionCount > SAVE_POSITION_TIMER)
                {
                    previousPositionCount = 0;

                    this.previousPosition3 = previousPosition2;
                    this.previousPosition2 = previousPosition1;
                    this.previousPosition1 = this.Position;
                }

            }
            else
            {
                previousPositionCount = 0;

                this.previousPosition3 = this.Position;
                this.previousPosition2 = this.Position;
                this.previousPosition1 = this.Position;
            }
        }

        /// <summary>
        /// Returns the smallest gap between any collision rectangle's top and the craft's top edge,
        /// regardless of horizontal overlap; rectangles above the craft give negative gaps. With
        /// tops at 600 and 700 and Position.Y 350 the result is 250, rounded to a whole number.
        /// </summary>
        private float GetDistanceToGround(List<Rectangle> collissionRectangles)
        {
            float? closestDistance;
            closestDistance = null;
            float currentDistance;

            foreach (Rectangle currentRect in collissionRectangles)
            {
                currentDistance = currentRect.Y - Position.Y;

                if (closestDistance == null || currentDistance < closestDistance)
                {
                    closestDistance = currentDistance;
                }
            }

            return Convert.ToInt64(closestDistance);
        }

        /// <summary>
        /// Drags captured enemies using Speed clamped to ±1000 horizontally and -500 to 500
        /// vertically. Only enemies whose LiftTimer exceeds LiftTimeAmount move. Enemies not of the
        /// Helpless class are kept at least 2 px below the craft's bottom edge: with Position.Y 100
        /// and Height 60 an enemy cannot rise above 162.
        /// </summary>
        private void MoveCapturedEnemies(Enemies currentEnemies, float elapsedTime)
        {
            float speedX = Speed.X;
            float speedY = Speed.Y;

            if (speedX > UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }

            if (speedX < -1 * UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = -1 * UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }

            if (speedY > UFO.TRACTOR_BEAM_MAX_VERTICAL_SPEED)
            {
                speedY = UFO.TRACTOR_BEAM_MAX_VERTICAL_SPEED;
            }

            if (speedY < UFO.INITIAL_TRACTOR_BEAM_LIFT_SPEED)
            {
                speedY = UFO.INITIAL_TRACTOR_BEAM_LIFT_SPEED;
            }

            foreach (Enemy currentEnemy in currentEnemies)
            {
                if (currentEnemy.CurrentMovementState == Enemy.MovementState.Captured &&
                    currentEnemy.LiftTimer > this.LiftTimeAmount)
                {
                    currentEnemy.Position = new Vector2(currentEnemy.Position.X + (speedX * elapsedTime), currentEnemy.Position.Y + (speedY * elapsedTime));

                    if (currentEnemy.CurrentEnemyClass != Enemy.EnemyClass.Helpless && currentEnemy.Position.Y < this.Position.Y + this.Height + 2f)
                    {
                        currentEnemy.Position = new Vector2(currentEnemy.Position.X, this.Position.Y + this.Height + 2f);
                    }
                }
            }
        }

        /// <summary>
        /// Same clamped drag as for enemies, but every captured block moves without a lift delay
        /// and is held at least 85 px below the craft's top edge.
        /// </summary>
        private void MoveCapturedBlocks(Blocks levelBlocks, float elapsedTime)
        {
            float speedX = Speed.X;
            float speedY = Speed.Y;

            if (speedX > UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }

            if (speedX < -1 * UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED)
            {
                speedX = -1 * UFO.TRACTOR_BEAM_MAX_HORIZONTAL_SPEED;
            }

            if (speedY > UFO.TRACTOR_BEAM_MAX_VERTICAL_SPEED)
            {
                speedY = UFO.TRACTOR_BEAM_MAX_VERTICAL_SPEED;
            }

            if (speedY < UFO.INITIAL_TRACTOR_BEAM_LIFT_SPEED)
            {
                speedY = UFO.INITIAL_TRACTOR_BEAM_LIFT_SPEED;
            }

            foreach (Block currentBlock in levelBlocks)
            {
                if (currentBlock.IsCaptured)
                {
                    currentBlock.Position = new Vector2(currentBlock.Position.X + (speedX * elapsedTime), currentBlock.Position.Y + (speedY * elapsedTime));

                    if (currentBlock.Position.Y < this.Position.Y + 85f)
                    {
                        currentBlock.Position = new Vector2(currentBlock.Position.X, this.Position.Y + 85f);
                    }
                }
            }
        }

        /// <summary>
        /// Shifts every active beam particle by this frame's movement and switches off any that
        /// have moved below y 1115.
        /// </summary>
        private void MoveParticles(float elapsedTime, Vector2 finalSpeed)
        {
            foreach (Particle currentParticle in beamParticles)
            {
                if (currentParticle.Active)
                {
                    currentParticle.Position += finalSpeed * elapsedTime;

                    if (currentParticle.Position.Y > 1115)
                    {
                        currentParticle.Active = false;
                    }
                }
            }
        }

        /// <summary>
        /// Switches to Dying, stops all movement and clears the hit cooldown. WarpInTimer is
        /// reloaded here because it only counts down while Active, so the fade-in takes place after
        /// the respawn.
        /// </summary>
        private void Killed(SoundBank soundBank)
        {
            soundBank.PlayCue("UFOExplode");
            CurrentStatus = Status.Dying;
            dyingCounter = DIEING_TIME;

            HitCooldown = 0;

            Speed = Vector2.Zero;

            this.WarpInTimer = UFO.WARP_IN_TIME;

            // The explosion starts at the centre of the sprite with no initial velocity.
            ExplosionParticles.StartExplosion(new Vector2(Position.X + Still1.Width / 2, Position.Y + Still1.Height / 2), Vector2.Zero);
            RumbleObject.Rumble_Killed(this.CurrentPlayerIndex);
            this.KilledYet = true; //first time killed

            this.startPositionXReached = false;
            this.startPositionYReached = false;
        }

        /// <summary>
        /// Starts the damage cooldown and rumbles the pad if a player index is set. It does not
        /// change Health; callers subtract damage themselves before calling it.
        /// </summary>
        public void Hit()
        {
            HitCooldown = DEFAULT_HIT_COOLDOWN;
            if (CurrentPlayerIndex.HasValue)
            {
                RumbleObject.Rumble_GunShot(CurrentPlayerIndex.Value);
            }
        }

        /// <summary>
        /// Draws only the flash-bomb particles, so the caller can layer them separately from the
        /// craft.
        /// </summary>
        public void DrawParticles(SpriteBatch spriteBatch, Camera currentCamera)
        {
            this.Flashbombs.DrawParticles(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Draw order sets what overlaps what: shots, beam particles, trail, craft body, beam-on
        /// overlay, shield, then warning messages. Only Active and FlyToNextLevel draw the craft;
        /// in other states only the shots appear.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            this.Flashbombs.DrawShots(spriteBatch, currentCamera);
            if (CurrentStatus == Status.Active || CurrentStatus == Status.FlyToNextLevel)
            {
                if (tractorBeamLowered)
                {
                    beamParticles.DrawBeamParticles(spriteBatch, currentCamera);
                }
                else
                {
                    // With the beam retracted, all beam particles are switched off so they do not
                    // reappear when the beam is next lowered.
                    foreach (Particle currentParticle in beamParticles)
                    {
                        if (currentParticle.Active)
                        {
                            currentParticle.Active = false;
                        }
                    }
                }


                float alpha = 1.0f;
                float modifyPictureX = 0.0f;

                // During warp-in alpha is 1 - WarpInTimer, for example 0.3 left gives 0.7.
                if (WarpInTimer > 0)
                {
                    alpha = 1 - WarpInTimer;
                }
                else
                {
                    if (alpha < .5f)
                    {
                        alpha = .5f;
                    }
                }

                // Flying to the next level tints the craft orange and shifts it left by half the
                // extra width from scaling, keeping it centred: scale 2 with a 100 px sprite gives
                // a -50 shift.
                if (CurrentStatus == Status.FlyToNextLevel)
                {
                    drawColor = new Color(1.00f, .65f, 0, alpha);
                    // Trail copies get alpha 0.1, 0.2 and 0.3 from the oldest to the newest
                    // sample.
                    trailingColor1 = new Color(1.00f, .65f, 0, .1f);
                    trailingColor2 = new Color(1.00f, .65f, 0, .2f);
                    trailingColor3 = new Color(1.00f, .65f, 0, .3f);
                    modifyPictureX = Convert.ToInt32(-1 * ((this.Still1.Width * this.UFOScale) - this.Still1.Width) / 2);
                }
                else if (IsTurbo)
                {
                    drawColor = new Color(0.50f, 1f, 0.50f, alpha);
                    trailingColor1 = new Color(0.50f, 1f, 0.50f , .1f);
                    trailingColor2 = new Color(0.50f, 1f, 0.50f, .2f);
                    trailingColor3 = new Color(0.50f, 1f, 0.50f, .3f);
                }
                else
                {
                    trailingColor1 = new Color(1.00f, 1.00f, 1.00f, .1f);
                    trailingColor2 = new Color(1.00f, 1.00f, 1.00f, .2f);
                    trailingColor3 = new Color(1.00f, 1.00f, 1.00f, .3f);
                    if (HitCooldown > (DEFAULT_HIT_COOLDOWN / 2) )
                    {
                        drawColor = new Color(1.00f, 0.50f, .50f, alpha);
                    }
                    else
                    {
                        drawColor = new Color(1.00f, 1.00f, 1.00f, alpha);
                    }
                }



                
                // Uses the same 750 threshold as UpdatePreviousPositions, so the trail is drawn
                // exactly when its samples are being spread out.
                float noShakeSpeed = 750f;

                if (this.Speed.X > noShakeSpeed ||
                    this.Speed.Y > noShakeSpeed ||
                    this.Speed.X < -1 * noShakeSpeed ||
                    this.Speed.Y < -1 * noShakeSpeed ||
                    CurrentStatus == Status.FlyToNextLevel)
                {
                    // Trail sprites are picked from the horizontal speed using the 750 and 450
                    // thresholds, while the body below uses 750 and 350.
                    if (this.Speed.X > 750f)
                    {
                        spriteBatch.Draw(Right1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition3).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition3).Y),
                                     new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor1, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Right1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition2).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition2).Y),
                                     new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor2, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Right1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition1).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition1).Y),
                                     new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor3, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (this.Speed.X > 450f)
                    {
                        spriteBatch.Draw(Right1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition3).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition3).Y),
                                 new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor1, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Right1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition2).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition2).Y),
                                 new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor2, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Right1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition1).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition1).Y),
                                 new Rectangle(0, 0, Right1.Width, Right1.Height), this.trailingColor3, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (this.Speed.X < -750f)
                    {
                        spriteBatch.Draw(Left1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition3).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition3).Y),
                                    new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor1, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Left1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition2).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition2).Y),
                                    new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor2, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Left1,
                                    new Vector2(currentCamera.GetDrawPosition(this.previousPosition1).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition1).Y),
                                    new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor3, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (this.Speed.X < -450f)
                    {
                        spriteBatch.Draw(Left1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition3).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition3).Y),
                                 new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor1, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Left1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition2).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition2).Y),
                                 new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor2, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Left1b, new Vector2(currentCamera.GetDrawPosition(this.previousPosition1).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition1).Y),
                                 new Rectangle(0, 0, Left1.Width, Left1.Height), this.trailingColor3, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(this.previousPosition3).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition3).Y),
                                     new Rectangle(0, 0, Still1.Width, Still1.Height), this.trailingColor1, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(this.previousPosition2).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition2).Y),
                                     new Rectangle(0, 0, Still1.Width, Still1.Height), this.trailingColor2, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Still1, new Vector2(currentCamera.GetDrawPosition(this.previousPosition1).X + modifyPictureX, currentCamera.GetDrawPosition(this.previousPosition1).Y),
                                     new Rectangle(0, 0, Still1.Width, Still1.Height), this.trailingColor3, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }

                // The body position is rounded to whole pixels; the trail positions are not.
                Vector2 drawPosition = new Vector2(Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).X + modifyPictureX), Convert.ToInt32(currentCamera.GetDrawPosition(this.Position).Y));

                // Sprite set follows horizontal speed: above 750 or below -750 the main left or
                // right frames, above 350 or below -350 the b frames, otherwise the still frames.
                // Within a set animationTimer chooses the frame, for example 0.5 passes the 0.4
                // test and shows frame 3.
                if (Speed.X > 750)
                {
                    if (animationTimer > 4.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right1, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 3.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right2, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 2.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right3, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 1.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right4, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Right5, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }
                else if (Speed.X > 350)
                {
                    if (animationTimer > 4.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right1b, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 3.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right2b, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 2.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right3b, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 1.0f / 5.0f)
                    {
                        spriteBatch.Draw(Right4b, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Right5b, drawPosition, new Rectangle(0, 0, Right1.Width, Right1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }
                else if (Speed.X < -750)
                {
                    if (animationTimer > 4.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left1, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 3.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left2, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 2.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left3, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 1.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left4, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Left5, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }
                else if (Speed.X < -350)
                {
                    if (animationTimer > 4.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left1b, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 3.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left2b, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 2.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left3b, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 1.0f / 5.0f)
                    {
                        spriteBatch.Draw(Left4b, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Left5b, drawPosition, new Rectangle(0, 0, Left1.Width, Left1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }
                else
                {
                    if (animationTimer > 4.0f / 5.0f)
                    {
                        spriteBatch.Draw(Still1, drawPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 3.0f / 5.0f)
                    {
                        spriteBatch.Draw(Still2, drawPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 2.0f / 5.0f)
                    {
                        spriteBatch.Draw(Still3, drawPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else if (animationTimer > 1.0f / 5.0f)
                    {
                        spriteBatch.Draw(Still4, drawPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(Still5, drawPosition, new Rectangle(0, 0, Still1.Width, Still1.Height), this.drawColor, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                    }
                }

                // The beam-on overlay is drawn at the unrounded, unscaled position with no scale
                // and no shift, using the same speed thresholds as the body.
                if (tractorBeamLowered)
                {
                    if (Speed.X > 750)
                    {
                        spriteBatch.Draw(TractorBeamOnRight,
                                        new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), TractorBeamOnRight.Width, TractorBeamOnRight.Height), this.drawColor);
                    }
                    else if (Speed.X > 350)
                    {
                        spriteBatch.Draw(TractorBeamOnRightB,
                                  new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), TractorBeamOnRight.Width, TractorBeamOnRight.Height), this.drawColor);
                    }
                    else if (Speed.X < -750)
                    {
                        spriteBatch.Draw(TractorBeamOnLeft,
                                        new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), TractorBeamOnLeft.Width, TractorBeamOnLeft.Height), this.drawColor);
                    }
                    else if (Speed.X < -350)
                    {
                        spriteBatch.Draw(TractorBeamOnLeftB,
                              new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), TractorBeamOnLeft.Width, TractorBeamOnLeft.Height), this.drawColor);
                    }
                    else
                    {
                        spriteBatch.Draw(TractorBeamOn,
                                        new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), TractorBeamOn.Width, TractorBeamOn.Height), this.drawColor);
                    }

                }

                // The shield is drawn 25 px up and left of the craft, matching the enlarged
                // bounding box, in white so warp-in alpha does not apply.
                if (this.ShieldTimer > 0)
                {
                    Vector2 shieldPosition = new Vector2(drawPosition.X - 25, drawPosition.Y - 25);
                    spriteBatch.Draw(Shield, shieldPosition, new Rectangle(0, 0, this.Shield.Width, this.Shield.Height), Color.White, 0f, Vector2.Zero, this.UFOScale, SpriteEffects.None, 0f);
                }

                

                // Both messages are centred horizontally on the craft and drawn above it at
                // DRAW_TOO_CLOSE_OFFSET, converted through the camera like the craft.
                if (displayTooClose > 0)
                {
                    float tooClosePositionX = Position.X + Width / 2 - tooLow.Width / 2;

                    Vector2 tooClosePosition = new Vector2(tooClosePositionX, Position.Y + DRAW_TOO_CLOSE_OFFSET);

                    spriteBatch.Draw(tooLow,
                              new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(tooClosePosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(tooClosePosition).Y), tooLow.Width, tooLow.Height), Color.White);
                }

                if (displayWeightExceeded > 0)
                {
                    float weightExceededPositionX = Position.X + Width / 2 - weightExceeded.Width / 2;

                    Vector2 weightExceededPosition = new Vector2(weightExceededPositionX, Position.Y + DRAW_TOO_CLOSE_OFFSET);

                    spriteBatch.Draw(weightExceeded,
                              new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(weightExceededPosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(weightExceededPosition).Y), weightExceeded.Width, weightExceeded.Height), Color.White);
                }

            }
        }

        /// <summary>
        /// Draws the beam column and its end piece at half opacity, starting 50 px below the
        /// craft's top and centred on Still1. It is hidden while the hit cooldown runs. With a
        /// height of 300 the end piece starts 350 px below the top.
        /// </summary>
        public void DrawTractorBeam(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (CurrentStatus == Status.Active && HitCooldown <= 0)
            {
                if (this.TractorBeamHeight > 0)
                {
                    spriteBatch.Draw(TractorBeam,
                                            new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + Still1.Width / 2 - TractorBeam.Width / 2),
                                                          Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + 50),
                                                          TractorBeam.Width,
                                                          Convert.ToInt32(TractorBeamHeight)), new Color(1.0f, 1.0f, 1.0f, .5f));

                    Rectangle bottom = new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X + Still1.Width / 2 - TractorBeam.Width / 2),
                                                  Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y + 50 + TractorBeamHeight),
                                                  TractorBeamBottom.Width,
                                                  TractorBeamBottom.Height);


                    spriteBatch.Draw(TractorBeamBottom,
                                bottom, new Color(1.0f, 1.0f, 1.0f, .5f));
                }
            }
        }

        /// <summary>
        /// The same beam column as DrawTractorBeam draws, in unconverted coordinates, for testing
        /// what the beam touches; its height is zero whenever the beam is retracted.
        /// </summary>
        public Rectangle TractorBeamEnemyRectange()
        {
            Rectangle tractorBeamEnemyRectange = new Rectangle(Convert.ToInt32(Position.X + Still1.Width / 2 - TractorBeam.Width / 2),
                                         Convert.ToInt32(Position.Y + 50),
                                         TractorBeam.Width,
                                         Convert.ToInt32(TractorBeamHeight));
            return tractorBeamEnemyRectange;
        }

        /// <summary>
        /// Restores new-game values: two spare lives, zero points, full health and turbo, four
        /// flash bombs, cleared counters and the craft back at InitialPosition in Active with
        /// warp-in pending.
        /// </summary>
        public void Reset()
        {
            this.CowAbducted = false;
            this.WarpInTimer = WARP_IN_TIME;
            this.dyingCounter = DIEING_TIME;
            this.MaxSpeed = DEFAULT_MAX_SPEED;
            this.Health = DEFAULT_HEALTH;
            this.Turbo = MAX_TURBO;
            AbductionCounter = 0;
            this.TotalAbductionCounter = 0;
            this.HitCooldown = 0;
            this.Points = 0;
            this.CurrentNewLifeAmount = NEW_LIFE_AMOUNT;
            tractorBeamLowered = false;
            TractorBeamHeight = 0;
            this.Lives = 2;
            Position = InitialPosition;
            this.CurrentStatus = Status.Active;
            this.HayDestroyedCounter = 0;
            this.BirdKilledCounter = 0;
            this.TotalBirdKilledCounter = 0;
            this.TurboThroughCounter = 0;
            this.UseTractorBeam = false;
            this.FlyToNextLevel = false;
            this.UFOScale = 1f;
            this.MultiAbductionTimer = 0f;
            this.NewHighScore = false;
            this.HighDropCounter = 0;
            this.DropCounter = 0;
            this.FlashBombHitCounter = 0;
            this.CurrentFlashBombs = INTIAL_FLASH_BOMB_AMOUNT;
            this.UnlimitedFlashBombs = false;
            this.KilledYet = false;
            this.beamParticleTimer = BEAM_PARTICLE_TIME;
        }

        /// <summary>
        /// Prepares the next level without touching Lives, Points, TotalAbductionCounter,
        /// TotalBirdKilledCounter, CowAbducted, KilledYet or CurrentNewLifeAmount.
        /// </summary>
        public void LevelReset()
        {
            this.WarpInTimer = WARP_IN_TIME;
            this.dyingCounter = DIEING_TIME;
            this.MaxSpeed = DEFAULT_MAX_SPEED;
            this.Health = DEFAULT_HEALTH;
            this.Turbo = MAX_TURBO;
            AbductionCounter = 0;
            this.HitCooldown = 0;
            tractorBeamLowered = false;
            TractorBeamHeight = 0;
            Position = InitialPosition;
            this.CurrentStatus = Status.Active;
            this.HayDestroyedCounter = 0;
            this.BirdKilledCounter = 0;
            this.TurboThroughCounter = 0;
            this.UseTractorBeam = false;
            this.FlyToNextLevel = false;
            this.UFOScale = 1f;
            this.MultiAbductionTimer = 0f;
            this.NewHighScore = false;
            this.HighDropCounter = 0;
            this.DropCounter = 0;
            this.FlashBombHitCounter = 0;
            // Flash bombs are topped up to three, never reduced: 1 becomes 3, while 4 stays 4.
            if (this.CurrentFlashBombs < INTIAL_FLASH_BOMB_AMOUNT - 1)
            {
                this.CurrentFlashBombs = INTIAL_FLASH_BOMB_AMOUNT - 1;
            }
            this.UnlimitedFlashBombs = false;
        }

        /// <summary>
        /// Held test: the D-pad or either stick past a 0.1 dead zone counts. Without a player index
        /// it is always false.
        /// </summary>
        public bool LeftPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;
            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Left == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.X < -.1f || thisGamePadState.ThumbSticks.Right.X < -.1f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Held rather than edge-triggered, so boosting continues for as long as Y is down.
        /// </summary>
        private bool ButtonYPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.Y == ButtonState.Pressed)
                {
                    return true;
                }
            }

            return false;
        }
        private bool ButtonXPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.X == ButtonState.Pressed)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Held test, so the beam stays on while A is down.
        /// </summary>
        private bool ButtonAPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.A == ButtonState.Pressed)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The left trigger counts as boost once it passes half travel.
        /// </summary>
        private bool LeftTriggerPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Triggers.Left > .5f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Edge-triggered: true only on the frame the shoulder goes down, using the
        /// PreviousGamePadState saved by Update.
        /// </summary>
        public bool RightShoulderPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.RightShoulder == ButtonState.Pressed && PreviousGamePadState.Buttons.RightShoulder != ButtonState.Pressed)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Edge-triggered like the shoulder test, so holding B fires one flash bomb per press.
        /// </summary>
        private bool ButtonBPressed()
        {
            if (CurrentPlayerIndex != null)
            {
                if (CurrentGamePadState.Buttons.B == ButtonState.Pressed && PreviousGamePadState.Buttons.B != ButtonState.Pressed)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of LeftPressed for positive X on the D-pad or either stick.
        /// </summary>
        public bool RightPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;
            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Right == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.X > .1f || thisGamePadState.ThumbSticks.Right.X > .1f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Positive stick Y counts as up, which Update turns into negative Speed.Y.
        /// </summary>
        private bool UpPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;
            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Up == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.Y > .1f || thisGamePadState.ThumbSticks.Right.Y > .1f)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Negative stick Y or the D-pad down counts as down.
        /// </summary>
        private bool DownPressed(GamePadState thisGamePadState)
        {
            keyboardPressed = false;
            if (CurrentPlayerIndex != null)
            {
                if (thisGamePadState.DPad.Down == ButtonState.Pressed || thisGamePadState.ThumbSticks.Left.Y < -.1f || thisGamePadState.ThumbSticks.Right.Y < -.1f)
                {
                    return true;
                }
            }

            return false;
        }

        

        /// <summary>
        /// Only normal item-container blocks that are not captured can be hit. With shield or turbo
        /// any touched block is destroyed and flight continues; otherwise a block is destroyed and
        /// the craft stopped if the collision speed reaches its DestroySpeed. The first block too
        /// tough to break returns true at once, leaving lastGroundCollission set for the bounce and
        /// later blocks unchecked this frame.
        /// </summary>
        private bool CheckLevelCollission(Blocks levelBlocks, List<Rectangle> collissionRectangles, SoundBank soundBank)
        {
            Rectangle currentRectangle;
            Rectangle blockRectangle;
            float speed;
            

            currentRectangle = BoundingBox;

            foreach (Block currentBlock in levelBlocks)
            {
                if (currentBlock.CurrentBlockType == Block.BlockType.ItemContainer && currentBlock.CurrentStatus == Block.BlockStatus.Normal)
                {
                    blockRectangle = new Rectangle(Convert.ToInt32(currentBlock.Position.X), Convert.ToInt32(currentBlock.Position.Y), currentBlock.Width, currentBlock.Height);

                    if (!currentBlock.IsCaptured && currentRectangle.Intersects(blockRectangle))
                    {
                        // Stored before deciding the outcome so Update can bounce the craft off
                        // this particular block.
                        lastGroundCollission = currentBlock.Position;
                        CollissionBlockSize = new Vector2(currentBlock.Width, currentBlock.Height);
                        speed = GetCollissionSpeed();

                        if (ShieldTimer > 0 || isTurbo)
                        {
                            currentBlock.Destroy(soundBank, this);

                        }
                        else if (speed >= currentBlock.DestroySpeed)
                        {
                            currentBlock.Destroy(soundBank, this);
                            Speed = Vector2.Zero;

                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Collision speed is the larger absolute axis speed, not the vector length: Speed (-400,
        /// 700) gives 700, which breaks a block with DestroySpeed 600, whereas the length would be
        /// about 806.
        /// </summary>
        private float GetCollissionSpeed()
        {
            float speedX = Speed.X;
            if (speedX < 0)
            {
                speedX *= -1;
            }
            float speedY = Speed.Y;
            if (speedY < 0)
            {
                speedY *= -1;
            }


            if (speedY > speedX)
            {
                return speedY;
            }

            return speedX;
        }
    }
}
