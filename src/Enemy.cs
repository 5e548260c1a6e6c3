using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    //NOTE: This contains all the information relevant to enemies in the game (other than bosses)(Police men, Tanks, mascots, farmers, SWAT team members, etc.).
    public partial class Enemy
    {
        #region Public Constants
        //NOTE: This datamember contains the width, in pixels, of the entire level. It is a constant because the width of the level is never changed once it is created.
        private const int LEVEL_WIDTH = 6400;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds the animation timer must have right before the next 'walking' animation is shown.
        //NOTE: (DEFAULT = 0.25f)
        private const float FARMER_WALKING_FRAME_TIME = .25f;
        //NOTE: (DEFAULT = 0.4f)
        private const float MASCOT_WALKING_FRAME_TIME = 0.4f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds the animation timer must have right before the next 'flying' animation is shown.
        private const float FLYING_FRAME_TIME = 0.2f;
        //NOTE: This datamember acts as a constant: it contains the threshold that determines whether or not damage has been done to a ('Standing') mascot. If the mascot is 
        //  moving faster than this velocity, then the mascot takes damage and is morphed into a farmer before the mascot is transferred to a respawn position.
        private const float MIN_DAMAGE_SPEED = 300f;
        //NOTE: This datamember acts as a constant: it contains the velocity that the 'YOU WERE ABDUCTED' message travels at when the player beats the level, in pixels per second.
        private const float ABDUCTION_MESSAGE_SPEED = 50f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds it will take for the player's 'initial' 'YOU WERE ABDUCTED' message to appear. This is so the 
        //  message has time to show-up after the timer reaches zero and the player is abducted.
        private const float INITIAL_ABDUCTION_DISPLAY_TIME = 1f;
        //NOTE: This datamember acts as a constant: it determines how far down (offset) the abduction message is from the enemy who is doing the abduction.
        private const float ABDUCTION_DISPLAY_OFFSET = 50f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds that are supposed to pass before the capture/display animation is shown for 'Police Helicopters'.
        private const float CAPTURE_ANIMATION_TIME = .25f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds the that the 'HitCooldown' data member shall be initialized to.
        private const float DEFAULT_HIT_COOLDOWN = .25f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds that the 'protecting' state will be set to. This is so that it allows the user to see the 'protecting' animation.
        private const float INITIAL_PROTECTING_TIMER = .5f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds that the health-bars are allowed to show for. If this display time has elapsed, the enemy's health-
        //  bar shall no longer be displayed until the enemy is damaged again.
        private const float INITIAL_HEALTHBAR_TIMER = 1.5f;
        //NOTE: This datamember acts as a constant: it contains the amount of seconds that must pass before the enemy changes directions. This gives the enemy more 'creativeness'
        //  with regards to how the enemy interacts with the user and how the enemy ultimately chooses a path which the user may take (for instance, it allows the enemy to hesitate a bit and
        //  wait for the user to make a decision between which path to take (especially in the case when the path between both is very close).
        private const float INITIAL_CHANGE_DIRECTION_TIME = 1.25f;
        //NOTE: This datamember acts as a constant: it makes it so the player may shoot above the ducking enemy, but not below him.
        private const float DUCK_HEIGHT = 1000f;
        //NOTE: This datamember acts as a constant: it assigns the amount of delay between the playing of the enemy's voices to each enemy. We do this so that the voice will not be
        //  played each frame that the player collides with the enemy.(CoolDown)
        private const float VOICE_COOLDOWN = 3f;
        //NOTE: This datamember acts as a constant: it assigns the amount of time that it will take for the in-beam animation to show up on mascots and farmers that have been caught by
        //  the beam of a police helicopter.
        private const float INITIAL_IN_BEAM_FRAME_TIME= .35f;
        #endregion

        #region Datamembers
        //NOTE: This data member stores all of the textures associated with a given enemy's 'walking' animation. These are: all the 'walking' animation stages a given enemy may display. What 
        //  walking animation is displayed at a given point in time is dependent on the type of enemy and how much time has passed
        private List<Texture2D> walkingRightTextures;
        //NOTE: This datamember contains the textures which are associated with the given enemy's 'walking-left' animation'(These are mirror textures).
        private List<Texture2D> walkingLeftTextures;
        //NOTE: This data member stores all of the textures associated with a given enemy's 'shooting-left' animation. These are: all the 'shooting-left' animation stages a given enemy may display. What 
        //  shooting-left animation is displayed at a given point in time is dependent on the type of enemy and how much time has passed
        private List<Texture2D> shootingLeftTextures;
        //NOTE: This data member stores all of the textures associated with a given enemy's 'shooting-right' animation. These are: all the 'shooting-right' animation stages a given enemy may display. What 
        //  shooting-right animation is displayed at a given point in time is dependent on the type of enemy and how much time has passed
        private List<Texture2D> shootingRightTextures;
        //NOTE: This data member stores all of the textures associated with a given enemy's 'dazed' animation. These are: all the 'dazed' animation stages a given enemy may display. What 
        //  dazed animation is displayed at a given point in time is dependent on the type of enemy and how much time has passed.
        private List<Texture2D> dazedTextures;
        //NOTE: This datamember contains the textures which are associated with the given enemy's 'flying-right' animation'.
        private List<Texture2D> flyingRightTextures;
        //NOTE: This datamember contains the textures which are associated with the given enemy's 'flying-left' animation'(These are mirror textures).
        private List<Texture2D> flyingLeftTextures;
        //NOTE: This data member contains the textures which are used to show the 'protecting' animation for the farmer and the mascot ('protecting left').
        private List<Texture2D> protectingLeftTextures;
        //NOTE: This data member contains the textures which are used to show the 'protecting' animation for the farmer and the mascot ('protecting right').
        private List<Texture2D> protectingRightTextures;
        //NOTE: This data member contains the textures which are used to show the 'ducking' animation for tank (When the tank is waiting to begin its movement.
        private List<Texture2D> duckingTextures;
        //NOTE: This datamember contains the texture which is associated with the given enemy's 'spinning' texture' for mascots and farmers ('falling right' animation).
        private List<Texture2D> fallingRightTextures;
        //NOTE: This datamember contains the texture which is associated with the given enemy's 'spinning' texture' for mascots and farmers ('falling left' animation).
        private List<Texture2D> fallingLeftTextures;
        //NOTE: This data member contains the animation textures which are to be displayed when a farmer or mascot has been hit by and inside a the beam of a Police Helicopter.
        private List<Texture2D> inBeamTextures;
        //NOTE: This datamember contains the texture which is displayed whenever the user collides with the enemy.
        private Texture2D red;
        //NOTE: This variable is used during the pickup animations to assure the correct texture is displayed.
        private Texture2D previousTexture;
        //NOTE: This datamember contains the texture which shows (on the enemies left and right) what the enemy has currently ('ARROW DOWN.png').
        private Texture2D arrowDownGreen;
        //NOTE: This datamember contains the texture which shows (on the enemies left and right) what the enemy post attempt the ('ARROW DOWN RED.png').
        private Texture2D arrowDownRed;
        //NOTE: This datamember contains the texture which shows (on the enemies left and right) what the enemy is post failure currently ('ARROW DOWN LARGE RED.png').
        private Texture2D arrowDownLargeRed;
        //NOTE: This datamember contains the texture of the 'YOU WERE ABDUCTED' message that is displayed once the player beats the level.('Abducted Message.png').
        private Texture2D AbductedMessage;
        //NOTE: This datamember contains the texture of the 'You were double abducted' message that is displayed once the player beats the level.('Double Abducted Message.png').
        private Texture2D DoubleAbductedMessage;
        //NOTE: This datamember contains the texture to the 'Health Unit No.1(Top Right).png'.
        private Texture2D HealthMeterOn;
        //NOTE: This datamember contains the texture to the 'Health Unit Meter No.2(Top Right).png'.
        private Texture2D HealthMeterOff;
        //NOTE: This datamember contains the texture for the tank's right 'shooting animation SPRITE ABOVE'.
        private Texture2D rightShootingUp;
        //NOTE: This datamember contains the texture for the tank's right 'shooting animation SPRITE BELOW'.
        private Texture2D rightShootingDown;
        //NOTE: This datamember contains the texture for the tank's right 'shooting animation SPRITE '.
        private Texture2D rightShootingStraight;
        //NOTE: This datamember contains the texture for the tank's left 'shooting animation SPRITE ABOVE'.
        private Texture2D leftShootingUp;
        //NOTE: This datamember contains the texture for the tank's left 'shooting animation SPRITE BELOW'.
        private Texture2D leftShootingDown;
        //NOTE: This datamember contains the texture for the tank's left 'shooting animation SPRITE '.
        private Texture2D leftShootingStraight;
        //NOTE: This datamember describes the type of enemy that this is (The different classes are held within an enum-type, found within this class).
        private EnemyType currentEnemyType;
        //NOTE: This datamember contains the point on the y-axis that the player struck and killed the enemy (the farmer or mascot) as there were issues with resetting the ground
        //  rectangle values when the enemy respawns as a farmer or mascot.
        private Vector2 lastGroundCollission;
        //NOTE: This indicates the start position of the patrol.
        private Vector2 patrolStartPosition;
        //NOTE: This datamember contains the point that a boss is to start it's flight from.
        private Vector2 flightStartPosition;
        //NOTE: This datamember contains the initial amount that the enemy is to move across the game-level (measured in ms).
        private Vector2 movementSpeed;
        //NOTE: This datamember contains the initial position of an enemy which is measured as the position with the most x and/or y-values + the width or height, respectively.
        private Vector2 initialPosition;
        //NOTE: This datamember contains the size of the enemy.
        private Vector2 dimensions;
        //NOTE: This datamember contains a point (x and y-coordinates) that defines where the 'YOU WERE ABDUCTED' message will begin to show-up. The enemy, who is doing the display, 
        //  selects and assigns this coordinates some randomized distance away from the 'player' at the time that the player has had 'CapturedX' amount of the enemy's textures moved across the 
        //  boundary defined in the 'CaptureRectangle'.
        private Vector2 abductionPosition;
        //NOTE: This datamember contains the distance, in pixels, that the enemy is to be patrolled. This height is used by all reference to determine the end of the enemy's patrol distance (whether
        //  going left or right and left).
        private float patrolDistance;
        //NOTE: This datamember contains the distance, in pixels, that the enemy is to fly away from the player (boss) when the player falls from his health (or when the timer reaches zero and the player is 
        //  not already dead).
        private float flightPatrolDistance;
        //NOTE: This datamember contains the amount of time that must pass before the enemy can 'move' from one side of the game level to the other (measured in ms).
        private float patrolTime;
        /// <summary>
        /// This field has no NOTE of its own. It pairs with 'patrolTime' in the same way that
        /// 'initialShootingTime' pairs with 'shootingTime' and 'initialEachShotTime' pairs with
        /// 'eachShotTime'. It holds the starting amount of time, while 'patrolTime' is the one that
        /// changes. It uses the same unit as 'patrolTime'.
        /// </summary>
        private float initialPatrolTime; //Keeping so that the initial value is held
        //NOTE: This datamember contains the amount of time that the 'Enemy' must have passed since shooting begun before the enemy stops shooting once it has initially sarted. If the
        //  time is greater than this amount, then the 'Enemy' shall be allowed to shoot.
        private float shootingTime;
        //NOTE: Keeps track of the initial data value assigned to the 'shootingTime' time data member (after every iteration, the data member 'shootingTime' is reset to
        //  this data member value).
        private float initialShootingTime;
        //NOTE: This datamember contains the amount of time used between the enemy's individual shots.
        private float eachShotTime;
        //NOTE: Keeps track of the initial data value assigned to the 'eachShotTime' time data member (after every iteration, the data member 'eachShotTime' is reset to
        //  this data member value).
        private float initialEachShotTime;
        //NOTE: This datamember contains the amount of time that must pass before the animation for the sprite changes (so it looks like the sprite moves, if you will).
        private float animationTimer;
        //NOTE: This datamember contains the amount of time that an enemy must wait before being able to be 'resurrected'(respawn). This is used so that the player gets a half-decent chance to
        //  run to safety and not get chased down by the enemies.
        private float respawnTimer;
        //NOTE: This datamember contains the amount of time that is initially assigned to the 'respawnTimer' (This is so that there is no issues with resetting the timer once it has already 
        //  elapsed. This amount is the amount of time that an enemy must wait before being able to be 'resurrected'(respawn). This is used so that the player gets a decent chance* to run to safety and 
        //  not get chased down by the enemies.
        private float respawnTimerInitialAmount;
        //NOTE: This datamember contains the amount of time that is given to the player before the player can be harmed again (this is so the player doesn't die to quickly).
        private float dazeAmount;
        //NOTE: This datamember contains the amount of time that the 'YOU WERE ABDUCTED' message takes to show up after the player has died once the player has beaten the level
        private float displayAbductionTimer;
        //NOTE: This datamember contains the amount of time that the player has to get 'Captured' textures across the 'CaptureBoundary'.
        private float capturedCounter;
        //NOTE: This datamember contains the amount of time that must pass before the enemy can shoot again (more than once).
        private float shotCooldown;
        //NOTE: Initial amount assigned to the shot-cool down timer(This is default initialized because we don't want the enemy's to shoot right at the very beginning of the level. Otherwise, we would be 
        //  forced to give it an arbitrary value anyways for each game-level that is created).
        private float shotCooldownInitialAmount;
        //NOTE: This datamember determines whether or not the enemy is inside the beam of a police helicopter.
        private bool inBeam;
        //NOTE: This datamember determines whether or not the enemy is standing on the ground/platform (as the enemy has custom fall state mechanism that calculates the speed of deacceleration
        //  of the free-fall
        private bool onGround;
        //NOTE: This datamember determines how long the farmer, mascot, or SWAT team member is to stay dazed for (how long the animation remains).
        private float dazedCounter;
        //NOTE: This denotes the amount of time that has been configured to elapse before the 'dazedCounter' can be incremented, so that the dazed animation
        //  looks consistent with regards to the GetWoundedTexture method.
        private float dazedCounterMax;
        //NOTE: This datamember holds the amount of time that the 'Enemy' must wait before stating that the enemy has attempted to update that cannot be performed because the enemy is protecting itself.
        private float protectingTimer;
        //NOTE: This datamember holds the amount of time that an enemy must wait for before changing directions (if that is what the enemy is configured to do)
        private float changeDirectionTimer;
        //NOTE: This datamember contains the amount of time that must pass before the animation timer changes to coincide with the flying animation's textures (as each texture must be displayed for a bit more time
        //  than by default (i.e., walking-animation).
        private float flyingFrameTime;
        //NOTE: Counter that determines the amount of time that is to pass so that another sound effect from this enemy (the enemy who the player has approached). This is done so 
        //  that the sound effect is not played each frame that the enemy and the player overlap.
        private float voiceTimer;
        //NOTE: This data member contains the amount of time that must pass before the in-beam animation of a farmer or mascot which has been hit by the beam of a Police Helicopter is refreshed and shows new textures.
        private float inBeamFrameTimer;
        //NOTE: This data member contains the amount of time that must pass before the beam can refresh and show a new texture for the 'in-beam texture array'. This assigns the initial 'cool-down' time to the enemy.
        private float inBeamFrameTime;
        //NOTE: This datamember contains which texture of the dazed animation is to be shown when the animation is supposed to refresh.
        private int dazedIndex;
        //NOTE: This datamember contains the total number of dazed animation textures the enemy has.
        private int dazedIndexMax;
        //NOTE: This datamember contains the amount the enemy is to move by, across the game-level per tick. This is different from the 'MovementSpeed' data member as the
        //  latter data member keeps track of the initial values assigned to the y and x-axis of the 'Enemy', which was used previously to determine how fast the 'Enemy' should move but no 
        //  longer serves that purpose.
        private Vector2 initialMovementSpeed;
        //NOTE: This datamember indicates the class that the enemy belongs to (class of enemies with all of their other declarations
        private EnemyClass currentEnemyClass;
        //NOTE: This datamember contains the particles that are shown while the enemy is being abducted.
        private Particles abductionParticles;
        //NOTE: This datamember contains the sound cue played by a police helicopter.
        private Cue helicopterSound;
        //NOTE: This datamember contains the sound cue played by a tank.
        private Cue tankSound;
        //NOTE: The random number generator used throughout the various aspects of the 'Enemy' class.
        private Random newRandom;
        //NOTE: This datamember contains the points associated with this enemy.
        private int points;
        //NOTE: This datamember contains the health the enemy starts with.
        private int initialHealth;
        //NOTE: This datamember contains the number of frames of the 'walking' animation.
        private int MaxWalkingFrame;
        //NOTE: This datamember contains the number of frames of the 'flying' animation.
        private int MaxFlyingFrame;
        //NOTE: This datamember contains the current frame of the in-beam animation.
        private int inBeamFrame;
        //NOTE: This datamember determines whether or not the enemy was facing left when it was captured.
        private bool capturedDirectionLeft;
        //NOTE: This datamember determines whether or not a double abduction has taken place.
        private bool doubleAbduction;
        //NOTE: This datamember determines whether or not the enemy is allowed to respawn.
        private bool allowRespawn;
        //NOTE: This datamember contains the font used to display text for this enemy.
        private SpriteFont displayTextSpriteFont;
        #endregion

        #region Properties
        //NOTE: Marks the Position of the enemy within the game-level.
        public Vector2 Position { get; set; }
        //NOTE: Marks the speed of the enemy across the game-level (each tick or some other unit of measure).
        public Vector2 Speed { get; set; }
        //NOTE: Current state which the enemy's Artificial Intelligence has assigned to the enemy (These are States which move the enemy across the level).
        public MovementState CurrentMovementState { get; set; }
        //NOTE: If the currentState is causing issues, this may help us troubleshoot at that juncture in the future.
        public MovementState PreviousMovementState { get; set; }
        //NOTE: This is used to store if the player has been hit by this enemy's shot so that the particle effect can be shown, etc.
        public Shots CurrentShots { get; set; }
        //NOTE: Similar to the 'ShotsHit' boolean, this is so we know if the sprite / enemy has been int the player's shot, and how to react to that particular instance.
        public Status CurrentStatus { get; set; }
        //NOTE: Marks what direction the enemy is currently facing.
        public Vector2 CurrentDirection { get; set; }
        //NOTE: This variable contains how long the enemy must be in the 'Dazed' state for.
        public float DazeTimer { get; set; }
        //NOTE: This variable contains how long the enemy must have been walking/running for (if it runs, we'd have to consider 'walking' to be running, full out).
        public float WalkingTimer { get; set; }
        //NOTE: This variable assists in making it so after a given time period, the enemies health-bar is removed (so the player has to fish around a bit to figure out if the enemy has taken
        //  the player's shot).
        //NOTE: This datamember keeps track of the length of time that the enemy is to card it's health-bar above it's head whenever it gets hit.
        public float ShowHealthCooldown { get; set; }
        //NOTE: This variable assists in defining how long must pass before the enemy can get hurt by the same shot (enabling a shot which collides with the enemy to immediately damage it
        //  multiple times).
        public float HitCooldown { get; set; }
        //NOTE: This variable assists in defining how long must pass before a new enemy can show up within the scene and go through his introduction.
        public float IntroTime { get; set; }
        //NOTE: This variable is used in replayability, but measures the amount of time that must pass before the enemy can be displayed (this is mainly used for the 'Enemy' class that
        //  is assigned to 'Farmer/Mascot/SWAT Team Member').
        public float EnableTime { get; set; }
        //NOTE: This datamember shows how long an enemy should be visible before being born again (this is relevant still to 'enemy's' that are assigned to the 'Farmer/Mascot/SWAT
        //  Team Member' classes.
        public float ExpirationTime { get; set; }
        //NOTE: This datamember contains how long the given enemy can be lifted for before the enemy has been beamed up and automatically 'killed' off. This is a separate time than that of the 'expirationTimer'
        public float LiftTimer { get; set; }
        //NOTE: Provides access to and keeps track of the 'Width' of the enemy (Measured in pixels).
        public int Width { get; set; }
        //NOTE: Provides access to and keeps track of the 'Height' of the enemy (Measured in pixels.
        public int Height { get; set; }
        //NOTE: Provides access to the class an enemy belongs to.
        public EnemyClass CurrentEnemyClass
        {
            //NOTE: Allows the user to access the class of enemy this is.
            get { return currentEnemyClass; }
        }
        //NOTE: This property contains the amount of hit-points the enemy has left before the enemy is destroyed.
        public int Health { get; set; }
        //NOTE: The DeathParticles contain the where the death animation is to originate from, and how to move it across the screen.
        public Particles DeathParticles { get; set; }
        //NOTE: Gibs are the cuts that come off the enemy once they has died. These are shown separate from the 'DeathParticles' and therefore are added separately.
        public List<Gib> Gibs { get; set; }
        //NOTE: This data member determines whether or not the player has just recently collected the enemy.
        public bool PickedUp { get; set; }
        //NOTE: Determines whether or not the enemy may be damaged when the enemy is struck by the player's shot.
        public bool AllowDamage { get; set; }
        //NOTE: This datamember is used to request that the game be paused.
        public bool PauseGame { get; set; }
        //NOTE: This datamember contains the weight of the enemy. Presently this is used to determine how heavy a given enemy is to lift up and how quickly or slowly it is to float to the screen 
        //  (representing the 'slow abduction of the enemy).This ultimately benefits the player in terms of timing (because the player has to grab the individual and take him into safety to get a chance 
        //  at convincing the individual to become invested into the cause.
        public float Weight { get; set; }
        //NOTE: Provides access to the type of enemy the user has inspected.
        public EnemyType CurrentEnemyType { get { return currentEnemyType; } }
        //NOTE: Provides a wrapper to a property that ultimately returns the enemy's rectangle which surrounds the sprite and is used to perform collission detection.
        public Rectangle EnemyRectangle
        {
            // Each type gets its own collision rectangle here. The tank is tested first and
            // returns early. Every other type falls through to the helicopter test, whose else
            // branch covers all remaining types. Other code reads this property for collision
            // checks, so any change to a branch changes what hits that type of enemy.
            get
            {
                //NOTE: This adds a collision rect that is a bit smaller for the tank.
                if (CurrentEnemyType == EnemyType.Tank1)
                {

                    // The tank's box loses 50 pixels from the top only. Position.Y moves down by
                    // the same amount that comes off the height, so the bottom edge stays where
                    // the full sprite's bottom is. For example, a tank at Y = 200 with a height of
                    // 150 gets a box from Y = 250 with a height of 100, and its bottom is still at
                    // 350. dimensions.Y has to be larger than 50 for the height to stay positive.
                    const int tankRectAdjustment = 50;

                    // Convert.ToInt32 on a float rounds to the nearest whole number, and a value
                    // exactly halfway goes to the even neighbour. It does not cut off the fraction
                    // the way an (int) cast does. So 10.5 becomes 10 and 11.5 becomes 12, and the
                    // box can sit one pixel away from a truncated position. The same rounding
                    // applies to every Convert.ToInt32 call in these properties.
                    return new Rectangle((Convert.ToInt32(Position.X)),
                                              (Convert.ToInt32(Position.Y + tankRectAdjustment)),
                                              Convert.ToInt32(dimensions.X),
                                              (Convert.ToInt32(dimensions.Y - tankRectAdjustment)));
                }
                //NOTE: This removes length from the top and the bottom of the police helicopter's enemy-rectangle so that the player may not be hurt by the player's shot if he fires his
                //  bullet towards the corners of the police-helicopter's sprite.
                if (CurrentEnemyType == EnemyType.PoliceHelicopter)
                {

                    // The helicopter's box is trimmed by 9 pixels at the top and 9 at the bottom,
                    // 18 in all, and by 9 pixels on one side only. Which side loses the 9 pixels
                    // depends on the sign of CurrentDirection.X. A direction of exactly zero takes
                    // the else branch, the same as a negative one.
                    if (CurrentDirection.X > 0)
                    {
                        // When the direction is positive, X stays put and the width shrinks by 9,
                        // so the 9 pixels come off the right side. For example, a 200 x 100
                        // helicopter at (0, 0) gets the box (0, 9, 191, 82). These branches size
                        // the box from the Width and Height properties, not from dimensions like
                        // the other branches. Width and Height must therefore hold the
                        // helicopter's real size, or the box will not match the sprite.
                        return new Rectangle((Convert.ToInt32(Position.X)),
                                             (Convert.ToInt32(Position.Y + 9f)),
                                             (Width - 9),
                                             (Height - 18));
                    }
                    else
                    {
                        // When the direction is zero or negative, X moves right by 9 and the width
                        // still shrinks by 9, so the 9 pixels come off the left side instead. The
                        // same 200 x 100 helicopter at (0, 0) gets the box (9, 9, 191, 82). The
                        // right edge stays at 200.
                        return new Rectangle((Convert.ToInt32(Position.X + 9f)),
                                             (Convert.ToInt32(Position.Y + 9f)),
                                             (Width - 9),
                                             (Height - 18));
                    }
                }
                else
                {
                    // Every type other than the tank and the police helicopter uses the full
                    // sprite size from dimensions with no trimming.
                    return new Rectangle((Convert.ToInt32(Position.X)),
                                              (Convert.ToInt32(Position.Y)),
                                              Convert.ToInt32(dimensions.X),
                                              Convert.ToInt32(dimensions.Y));
                }
            }
        }
        //NOTE: Provides a wrapper to a property that ultimately returns the enemy's collision rect (a rectangle within the the enemy's original sprite which provides the bounds that
        //  are used to check whether or not an enemy's sprite has fallen within the bounds of another object's boundary.
        public Rectangle CaptureRectangle
        {
            //NOTE: This method returns the capture rectangle which determines the location within the enemy's sprite that must collide with the 'FlashLight' bounds to be captured.
            get
            {
                // The capture box keeps the middle third of the sprite across. One third comes off
                // each side, so the width becomes dimensions.X minus two thirds of it. For
                // example, a sprite 90 pixels wide at X = 300 gives an offset of 30, so the
                // capture box starts at X = 330 and is 30 pixels wide. A sprite only a few pixels
                // wide leaves a box that rounds down to zero width.
                float captureOffsetHorizontal = dimensions.X / 3;
                float captureOffsetVertical = dimensions.X / 3;
                // The rectangle is rebuilt from Position every time it is read, so it always
                // follows the enemy's current location. Nothing cached needs to be updated when
                // the enemy moves.
                return new Rectangle(
                    Convert.ToInt32(Position.X + captureOffsetHorizontal),
                    Convert.ToInt32(Position.Y + captureOffsetVertical),
                    Convert.ToInt32(dimensions.X - captureOffsetHorizontal * 2),
                    Convert.ToInt32(dimensions.Y - captureOffsetVertical * 2));
            }
        }
        //NOTE: Provides access to the enemy's ground bounds.
        public Rectangle GroundRectangle
        {
            //NOTE: Provides access to the ground-rect which is a thin strip of 1 pixel in height which runs along the bottom of the enemy's rectangle. This is used to determine
            // whether or not the enemy has reached the bottom.
            get
            {
                // The strip is one pixel high and as wide as the full sprite. It starts at
                // Position.Y + dimensions.Y + 1. Rectangle.Bottom in XNA is exclusive, so the
                // sprite covers rows Position.Y to Position.Y + dimensions.Y - 1. That leaves row
                // Position.Y + dimensions.Y empty between the sprite and this strip. For example,
                // a sprite 64 pixels high at Y = 100 covers rows 100 to 163, and the strip sits on
                // row 165. The strip is built from dimensions, not from EnemyRectangle. The tank's
                // trimmed box keeps the sprite's bottom edge, so the tank's strip still lines up
                // with its box. The helicopter's trimmed box ends 9 pixels higher than its sprite,
                // so its strip sits 10 pixels below that box.
                return new Rectangle(Convert.ToInt32(Position.X),
                                                     Convert.ToInt32(Position.Y + dimensions.Y + 1),
                                                     Convert.ToInt32(dimensions.X),
                                                     1);
            }
        }
        #endregion
    }
}
