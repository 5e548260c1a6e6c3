/*
 * Builds one enemy from an EnemyType, a start position and a direction choice, loading every
 * texture, sound cue, particle set, shot and gib piece it uses. Shared defaults are assigned
 * first. A switch on the type then overrides health, score, timers, movement and the texture
 * lists. A second switch adds gib pieces for the types that have them. A few values, namely
 * initialMovementSpeed, inBeamFrameTimer and patrolTime, are copied only after both switches so
 * they pick up each type's overrides. Every asset name used here must resolve through the
 * ContentManager, or Load throws and the enemy is never built.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace Abduction
{
    public partial class Enemy
    {
        /// <summary>
        /// Frame index, starting at 0. Each walking, flying, dazed and in-beam list below is filled
        /// in the order it should play, so index 0 is always the first image added. The constructor
        /// assigns 0 again, so the initializer and the constructor agree.
        /// </summary>
        private int currentFrame = 0;

        /// <summary>
        /// Only two things about randomNumber matter: whether it is 0 or not, which sets the facing
        /// and the captured side. initialStartPosition is stored as Position, initialPosition,
        /// patrolStartPosition and flightStartPosition. contentManager and soundBank are used only
        /// during construction, to load assets and fetch cues.
        /// </summary>
        public Enemy(EnemyType initialEnemyType, Vector2 initialStartPosition, ContentManager contentManager, int randomNumber, SoundBank soundBank)
        {
            // Every frame list is created empty before the type switch, because the cases only
            // call Add. A type that never adds to a list, such as a cow's shooting list or a
            // farmer's in-beam list, ends with an empty list instead of null.
            this.walkingLeftTextures = new List<Texture2D>();
            this.walkingRightTextures = new List<Texture2D>();
            this.shootingLeftTextures = new List<Texture2D>();
            this.shootingRightTextures = new List<Texture2D>();
            this.dazedTextures = new List<Texture2D>();
            this.flyingLeftTextures = new List<Texture2D>();
            this.flyingRightTextures = new List<Texture2D>();
            this.protectingLeftTextures = new List<Texture2D>();
            this.protectingRightTextures = new List<Texture2D>();
            this.duckingTextures = new List<Texture2D>();
            this.fallingLeftTextures = new List<Texture2D>();
            this.fallingRightTextures = new List<Texture2D>();
            // Only the cheerleader, town lady, town man and alien cases add to the in-beam list.
            // Every other type keeps it empty.
            this.inBeamTextures = new List<Texture2D>();
            // Each enemy gets its own Random, created with the default constructor. The
            // randomNumber argument, not this generator, decides the starting direction below.
            this.newRandom = new Random();

            // set variables
            this.displayTextSpriteFont = contentManager.Load<SpriteFont>(@"fonts\DisplayText");

            // Three arrow markers are loaded unconditionally, so even birds, turrets and vehicles
            // hold references to them. The cached ContentManager keeps this from loading the files
            // again for each enemy.
            this.arrowDownGreen = contentManager.Load<Texture2D>(@"UI\ArrowDownGreen");
            this.arrowDownRed = contentManager.Load<Texture2D>(@"UI\ArrowDownRed");
            this.arrowDownLargeRed = contentManager.Load<Texture2D>(@"UI\ArrowDownLargeRed");

            // The single and double abduction message images are kept alongside the
            // doubleAbduction flag set false further down. Both images are loaded here, whichever
            // message ends up being shown.
            this.AbductedMessage = contentManager.Load<Texture2D>(@"UFO\Abducted");
            this.DoubleAbductedMessage = contentManager.Load<Texture2D>(@"UFO\2xAbducted");

            // The on and off health meter images are a pair. Every type receives both, including
            // the Bunker, whose AllowDamage is turned off in its case.
            this.HealthMeterOn = contentManager.Load<Texture2D>(@"UI\EnemyHealthMeterOn");
            this.HealthMeterOff = contentManager.Load<Texture2D>(@"UI\EnemyHealthMeterOff");

            // Both cues are fetched for every enemy, not only for the helicopter and tank types.
            // Each enemy therefore holds its own cue references from the shared SoundBank.
            this.helicopterSound = soundBank.GetCue("Helicopter1");
            this.tankSound = soundBank.GetCue("TankMoving");

            // The abduction particle set uses the same count and particle kind for every type.
            // DeathParticles, by contrast, is chosen per type inside the switch.
            this.abductionParticles = new Particles(75, contentManager, Particle.ParticleType.Item);
            // The list starts empty. Only the second switch near the end of the constructor adds
            // pieces, so types it does not name keep an empty Gibs list.
            this.Gibs = new List<Gib>();

            // The animation timer and frame index both start at zero, so a fresh enemy begins on
            // the first image of its lists.
            this.animationTimer = 0.0f;
            this.currentFrame = 0;
            // The type must be stored before the switches, because both switch on
            // this.currentEnemyType rather than on the parameter.
            this.currentEnemyType = initialEnemyType;
            this.CurrentStatus = Status.Active;
            // These three timings are defaults that many cases overwrite. patrolTime is derived
            // from initialPatrolTime only at the very end. For example, Farmer1 sets 2.0, so its
            // patrolTime becomes 2.0, while Cow1 leaves 3.0 and gets 3.0.
            this.initialPatrolTime = 3.0f;
            this.initialShootingTime = 2.0f;
            // shootingTime is assigned a fixed value here and is not re-derived after the switch.
            // A case that changes only initialShootingTime, such as Farmer1's 0.5, leaves
            // shootingTime at 2.0 when construction ends.
            this.shootingTime = 2.0f;

            // The same start vector goes to Position and initialPosition, so both hold the spawn
            // point until something moves the enemy.
            this.Position = initialStartPosition;
            this.initialPosition = initialStartPosition;

            // The shot collection starts empty. Only the cases for armed types add Shot objects,
            // so cows, chickens, cheerleaders, town people, birds, the alien and the Bunker finish
            // with no shots in it.
            this.CurrentShots = new Shots();
            // These read Position, so they must stay after Position is assigned above. Moving them
            // earlier would record a default vector instead of the spawn point.
            this.patrolStartPosition = Position;
            this.flightStartPosition = Position;
            // Capture and daze bookkeeping starts cleared: not picked up, no daze time and no
            // capture progress.
            this.PickedUp = false;
            this.DazeTimer = 0.0f;
            this.capturedCounter = 0.0f;

            // EnableTime and ExpirationTime default to zero. Farmer1, Farmer2, Cow1, Cow2 and
            // Chicken1 set ExpirationTime to 30. Most other ground types set EnableTime to 30. The
            // birds, bat and helicopter leave both at zero.
            this.doubleAbduction = false;
            this.EnableTime = 0.0f;
            this.ExpirationTime = 0.0f;
            // This default per-shot interval of 0.95 survives only for types whose case does not
            // replace it. Cow1 keeps 0.95, while Policeman2 lowers it to 0.1.
            this.initialEachShotTime = 0.95f;

            // flyingFrameTime takes the shared FLYING_FRAME_TIME constant by default. Bat1
            // replaces it with 0.3 and PoliceHelicopter with 0.1, so only those two flap at their
            // own rate.
            this.protectingTimer = 0.0f;
            this.flyingFrameTime = FLYING_FRAME_TIME;
            // Respawning is on by default. PickupTruck, Mascot1, PoliceHelicopter, Turrent1,
            // Bunker and Tank1 turn it off. AllowDamage stays true for every type except the
            // Bunker.
            this.allowRespawn = true;
            this.AllowDamage = true;
            this.PauseGame = false;

            // Voice and intro timers start at zero for every type. No case here changes them.
            this.voiceTimer = 0.0f;
            this.IntroTime = 0.0f;

            // The in-beam frame starts at 0 and its frame time at the shared constant. TownMan1,
            // TownMan2 and Alien1 replace the frame time with 0.15, and the timer copied from it
            // at the end follows that override.
            this.inBeamFrame = 0;
            this.inBeamFrameTime = INITIAL_IN_BEAM_FRAME_TIME;

            // The dazed animation steps its index from 0 to dazedIndexMax, which is 1. That
            // matches the two dazed textures added by every case that loads any. Birds, vehicles
            // and the fixed guns add none, so their dazed list stays empty.
            this.dazedCounter = 0.0f;
            this.dazedCounterMax = 0.15f;
            this.dazedIndex = 0;
            this.dazedIndexMax = 1;

            // A randomNumber of 0 faces the enemy right (+1 on X) and marks capturedDirectionLeft
            // true. Any other value, negative or positive, faces it left (-1 on X) with the flag
            // false.
            if (randomNumber == 0)
            {
                // The flying cases later overwrite CurrentDirection with (1, 1). For them,
                // randomNumber only ends up affecting capturedDirectionLeft.
                this.CurrentDirection = new Vector2(1.0f, 0.0f);
                this.capturedDirectionLeft = true;
            }
            else
            {
                this.CurrentDirection = new Vector2(-1.0f, 0.0f);
                this.capturedDirectionLeft = false;
            }

            // The default walking timer is 0.25. PickupTruck sets 1.0 and Tank1 sets 0.2. Mascot1
            // sets 0.25 again, which matches this default.
            this.WalkingTimer = 0.25f;

            // This value is temporary. After both switches the timer is set again from
            // inBeamFrameTime, so a 0.15 override from TownMan1, TownMan2 or Alien1 is what it
            // finally holds.
            this.inBeamFrameTimer = INITIAL_IN_BEAM_FRAME_TIME;

            // Each case sets stats, loads and orders the frame lists, and records dimensions and
            // the starting texture. It then sets the movement state, picks death particles, fills
            // the shot pool and sets the class and size. There is no default branch, so a type
            // without a case keeps only the defaults above and empty lists.
            switch (this.currentEnemyType)
            {
                // Farmer1 is an armed walker. It respawns after 15, expires at 30, and fires a
                // short burst pattern set by the three timing overrides below.
                case EnemyType.Farmer1:
                    {
                        // initialHealth copies Health right after it is set. This pattern repeats
                        // in every case, so a maintainer who changes Health here changes the
                        // stored starting value too.
                        this.Health = 40;
                        this.initialHealth = this.Health;
                        this.points = 100;
                        // MaxWalkingFrame equals the number of walking images minus one, here 4 −
                        // 1 = 3. Every case keeps that relation, so a case that adds or removes
                        // walking frames needs this value adjusted to match.
                        this.MaxWalkingFrame = 3;
                        // respawnTimer starts at zero in every case. respawnTimerInitialAmount
                        // holds the per-type wait, 15 for this farmer against 5 for the cows.
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 15.0f;
                        this.dazeAmount = 2.0f;
                        this.Weight = 0.25f;
                        // ExpirationTime is 30 here, while EnableTime stays at the default zero.
                        // The shooting types from Jock1 onward do the reverse.
                        this.ExpirationTime = 30.0f;
                        // These three replace the defaults of 3.0, 2.0 and 0.95. patrolTime is
                        // then derived from the 2.0 at the end of the constructor.
                        this.initialPatrolTime = 2.0f;
                        this.initialShootingTime = 0.5f;
                        this.initialEachShotTime = 0.5f;

                        // Both shooting images are loaded first because the enemy's dimensions,
                        // starting texture and Width/Height are all taken from the right-facing
                        // shooting image further down.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Farmer1ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Farmer1ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Farmer1WalkingRight4");

                        // Walking frames are added in numeric order 1 to 4, giving indices 0 to 3.
                        // That range is exactly what MaxWalkingFrame = 3 covers.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // The shooting lists each hold one image, so any index into them other
                        // than 0 would be out of range.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        // The two dazed images fill indices 0 and 1, which is the range
                        // dazedIndexMax = 1 steps through.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Farmer1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Farmer1Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // Falling gets one image per facing, added to the matching right and left
                        // list.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Farmer1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Farmer1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // For armed walkers the size comes from the shooting image, not a walking
                        // frame. The float dimensions vector and the integer Width/Height below
                        // are both read from the same texture.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        // The starting texture is the right-facing shooting image, matching the
                        // texture the dimensions were measured from.
                        this.previousTexture = textureShootRight;
                        // Current and previous movement states start equal, so the first
                        // comparison between them sees no change of state.
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The patrol distance is 400 and the speed is 40 units on X only. The Y
                        // component is 0 for every ground walker in this switch.
                        this.patrolDistance = 400.0f;
                        this.movementSpeed = new Vector2(40.0f, 0.0f);
                        // Person-type death particles, with 50 as the count argument. The same
                        // kind and count are used by the other human types except where a case
                        // picks differently.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Five Shot objects of kind 1 are preallocated and added to CurrentShots,
                        // so Farmer1's pool holds five.
                        Shot shot1 = new Shot(1, contentManager);
                        Shot shot2 = new Shot(1, contentManager);
                        Shot shot3 = new Shot(1, contentManager);
                        Shot shot4 = new Shot(1, contentManager);
                        Shot shot5 = new Shot(1, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        // The class is Soldier, the class shared by the farmers, jocks, soldiers,
                        // policemen and Mascot1.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        // Width and Height are integer copies of the shooting image's size. They
                        // sit beside the float dimensions vector set a few lines earlier.
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Cow1 is an unarmed animal. It keeps the default timing fields and gets no shots.
                case EnemyType.Cow1:
                    {
                        // Cows have 60 health, more than the farmers' 40, yet the same 100 points.
                        this.Health = 60;
                        this.initialHealth = this.Health;
                        this.points = 100;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        // Cows respawn after 5, a third of the farmers' 15, and stay dazed for
                        // 2.5.
                        this.respawnTimerInitialAmount = 5.0f;
                        this.dazeAmount = 2.5f;
                        // Weight 0.5 is double the 0.25 used by most people types.
                        this.Weight = 0.5f;
                        this.patrolDistance = 200.0f;
                        // Speed is 5 on X with a patrol distance of 200, the slowest moving walker
                        // configured in this switch.
                        this.movementSpeed = new Vector2(5.0f, 0.0f);
                        this.ExpirationTime = 30.0f;

                        // Right-facing walking frames are loaded before the left ones here. The
                        // list order below, not the load order, decides playback.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingLeft4");

                        // The dazed frames reuse the first right and first left walking images.
                        // Because ContentManager caches by asset name, these are the same texture
                        // objects that sit in the walking lists.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingRight1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Cow1WalkingLeft1");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing, added below to the matching right and left
                        // lists.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Cow1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Cow1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four frames each way give indices 0 to 3, matching MaxWalkingFrame = 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // With no shooting image, the size and starting texture come from the
                        // first right-facing walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // Cow-type death particles, with 75 as the count argument. Cow2 uses the
                        // same pair, and Chicken1 reuses the same kind with a smaller count.
                        this.DeathParticles = new Particles(75, contentManager, Particle.ParticleType.CowKilled);
                        // The class is Helpless. CurrentShots stays empty because this case adds
                        // no Shot objects.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Cow2 mirrors Cow1's numbers exactly and differs only in its image assets and its
                // choice of dazed frames.
                case EnemyType.Cow2:
                    {
                        // Health, points, daze, weight, patrol and speed all match Cow1, so
                        // changing one cow's balance does not change the other.
                        this.Health = 60;
                        this.initialHealth = this.Health;
                        this.points = 100;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 5.0f;
                        this.dazeAmount = 2.5f;
                        this.Weight = 0.5f;
                        this.patrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(5.0f, 0.0f);
                        this.ExpirationTime = 30.0f;

                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingLeft4");

                        // The dazed frames reuse the second walking frame each way instead of the
                        // first, which is what Cow1 uses.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingRight2");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Cow2WalkingLeft2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Cow2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Cow2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Size and starting texture come from the first right walking frame, as
                        // for Cow1.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // Same death particle kind and count as Cow1.
                        this.DeathParticles = new Particles(75, contentManager, Particle.ParticleType.CowKilled);

                        // The class is Helpless, and no shots are added.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Chicken1 is a small unarmed animal with two-frame walking lists.
                case EnemyType.Chicken1:
                    {
                        // The chicken has 15 health and 50 points, lower than the cows' 60 and
                        // 100.
                        this.Health = 15;
                        this.initialHealth = this.Health;
                        this.points = 50;
                        // Two walking frames each way give indices 0 and 1, so MaxWalkingFrame is
                        // 1 here rather than 3.
                        this.MaxWalkingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 5.0f;
                        this.dazeAmount = 2.5f;
                        this.Weight = 0.2f;
                        this.patrolDistance = 200.0f;
                        // Speed is 20, four times the cows' 5, over the same 200 patrol distance.
                        this.movementSpeed = new Vector2(20.0f, 0.0f);
                        this.ExpirationTime = 30.0f;

                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Right1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Right2");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Left1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Left2");

                        // The chicken has its own dazed images, unlike the cows, which reuse
                        // walking frames.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Chicken1Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Chicken1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Chicken1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Left and right lists each get two frames, in order 1 then 2.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);

                        // Size and starting texture come from the first right-facing frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // It reuses the cow death particle kind, with a count argument of 35
                        // instead of 75.
                        this.DeathParticles = new Particles(35, contentManager, Particle.ParticleType.CowKilled);

                        // The class is Helpless, and no shots are added.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Farmer2 is an armed walker with Farmer1's health, points and respawn time, but a
                // faster per-shot interval and a three-shot pool.
                case EnemyType.Farmer2:
                    {
                        this.Health = 40;
                        this.initialHealth = this.Health;
                        this.points = 100;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 15.0f;
                        this.dazeAmount = 2.0f;
                        this.shootingTime = this.initialShootingTime;
                        // Weight and ExpirationTime match Farmer1. The three timing values that
                        // follow replace the defaults, and patrolTime later takes the 3.0.
                        this.Weight = 0.25f;
                        this.ExpirationTime = 30.0f;
                        this.initialPatrolTime = 3.0f;
                        // These values give a 0.6 shooting window and 0.2 between shots, against
                        // Farmer1's 0.5 and 0.5.
                        this.initialShootingTime = 0.6f;
                        this.initialEachShotTime = 0.2f;

                        // The shooting images are loaded first because the size and starting
                        // texture come from the right-facing one.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Farmer2ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Farmer2ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Farmer2WalkingRight4");

                        // Four walking frames each way, ordered 1 to 4, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Each shooting list holds a single image.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        // Falling images are added one per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Farmer2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Farmer2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Dimensions, starting texture and Width/Height all use the right-facing
                        // shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // Patrol distance 400 and speed 40 on X are the same as Farmer1.
                        this.patrolDistance = 400.0f;
                        this.movementSpeed = new Vector2(40.0f, 0.0f);
                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);

                        // The dazed images are added after the particles here, unlike the other
                        // cases. The order does not matter, because nothing between these lines
                        // reads the dazed list.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Farmer2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Farmer2Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // Three Shot objects of kind 1, the same kind Farmer1 uses but two fewer.
                        Shot shot1 = new Shot(1, contentManager);
                        Shot shot2 = new Shot(1, contentManager);
                        Shot shot3 = new Shot(1, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Jock1 is an armed walker that uses EnableTime instead of ExpirationTime and
                // fires kind-7 shots.
                case EnemyType.Jock1:
                    {
                        // Health and points match the farmers, and respawn is 13 instead of 15.
                        this.Health = 40;
                        this.initialHealth = this.Health;
                        this.points = 100;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 13.0f;
                        this.dazeAmount = 2.0f;
                        this.Weight = 0.25f;
                        // Patrol distance 300 at speed 50, both above the farmers' 400-distance,
                        // 40-speed pair in speed only.
                        this.patrolDistance = 300.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        // EnableTime is 30 while ExpirationTime stays at the default zero, the
                        // reverse of the farmer setup.
                        this.EnableTime = 30.0f;
                        // The per-shot interval is 0.4 within a 0.8 shooting window, and the 2.5
                        // patrol time flows into patrolTime at the end.
                        this.initialEachShotTime = 0.4f;
                        this.initialShootingTime = 0.8f;
                        this.initialPatrolTime = 2.5f;

                        // The shooting images come first, because the size is taken from the
                        // right-facing one.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Jock1ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Jock1ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Jock1WalkingRight4");

                        // Dazed images are loaded here and added after the shooting lists below.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Jock1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Jock1Dazed2");

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Single-image shooting lists for each facing.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        // The two dazed frames give indices 0 and 1.
                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Jock1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Jock1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Size and starting texture come from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Five Shot objects of kind 7 fill the pool.
                        Shot shot1 = new Shot(7, contentManager);
                        Shot shot2 = new Shot(7, contentManager);
                        Shot shot3 = new Shot(7, contentManager);
                        Shot shot4 = new Shot(7, contentManager);
                        Shot shot5 = new Shot(7, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Jock2 is a tougher Jock1: more health and points, a shorter patrol, and the
                // tightest firing rhythm among the jocks.
                case EnemyType.Jock2:
                    {
                        // It has 55 health for 150 points, against Jock1's 40 and 100.
                        this.Health = 55;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        // Respawn is 15. Patrol is 200 at speed 40, shorter and slower than
                        // Jock1's 300 at 50.
                        this.respawnTimerInitialAmount = 15.0f;
                        this.dazeAmount = 2.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(40.0f, 0.0f);
                        // EnableTime is 30. Shots come every 0.2 inside a 0.4 window, and the
                        // patrol time is 3.0.
                        this.EnableTime = 30.0f;
                        this.initialEachShotTime = 0.2f;
                        this.initialShootingTime = 0.4f;
                        this.initialPatrolTime = 3.0f;

                        // Size and starting texture again come from the right-facing shooting
                        // image.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Jock2ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Jock2ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Jock2WalkingRight4");

                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Jock2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Jock2Dazed2");

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Each shooting list holds one image.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        // Two dazed frames, matching dazedIndexMax = 1.
                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Jock2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Jock2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Dimensions are measured from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Five Shot objects of kind 7, the same kind and count as Jock1.
                        Shot shot1 = new Shot(7, contentManager);
                        Shot shot2 = new Shot(7, contentManager);
                        Shot shot3 = new Shot(7, contentManager);
                        Shot shot4 = new Shot(7, contentManager);
                        Shot shot5 = new Shot(7, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // BlueBird is a flying type. It uses the flying lists instead of the walking ones
                // and has no dazed, falling or shooting images.
                case EnemyType.BlueBird:
                    {
                        // It has 10 health for 25 points and respawns after 2, the shortest
                        // respawn alongside the other flyers.
                        this.Health = 10;
                        this.initialHealth = this.Health;
                        this.points = 25;
                        // Two flying frames each way, wings up then wings down, so MaxFlyingFrame
                        // is 1. MaxWalkingFrame is not set in this case.
                        this.MaxFlyingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 2.0f;
                        this.dazeAmount = 3.0f;
                        // Weight is 0 for the birds and the bat, against 0.25 for most ground
                        // people.
                        this.Weight = 0.0f;

                        // Wings-up images go at index 0 and wings-down at index 1 in both flying
                        // lists.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Bird1WingsUpRight");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Bird1WingsDownRight");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Bird1WingsUpLeft");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Bird1WingsDownLeft");
                        this.flyingRightTextures.Add(textureRight1);
                        this.flyingRightTextures.Add(textureRight2);
                        this.flyingLeftTextures.Add(textureLeft1);
                        this.flyingLeftTextures.Add(textureLeft2);

                        // Size and starting texture come from the right-facing wings-up image.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        // Both movement states start as Flying, so flying types never begin in the
                        // Walking state that ground types use.
                        this.CurrentMovementState = MovementState.Flying;
                        this.PreviousMovementState = MovementState.Flying;
                        // patrolDistance is 2500, far longer than any walker's.
                        // flightPatrolDistance, 200, is set only by the flying cases.
                        this.patrolDistance = 2500.0f;
                        this.flightPatrolDistance = 200.0f;
                        // Speed has a vertical component of 50, unlike the walkers' zero Y. Speed
                        // receives a copy of this Vector2, since Vector2 is a struct, so later
                        // changes to one do not change the other.
                        this.movementSpeed = new Vector2(200.0f, 50.0f);
                        this.Speed = movementSpeed;
                        // This overrides the horizontal-only direction chosen from randomNumber
                        // with a diagonal (1, 1). Only capturedDirectionLeft still reflects
                        // randomNumber.
                        this.CurrentDirection = new Vector2(1.0f, 1.0f);
                        // Bird-type death particles with a count argument of 20.
                        this.DeathParticles = new Particles(20, contentManager, Particle.ParticleType.BirdKilled);
                        // The class is Bird. No shots are added, so CurrentShots stays empty.
                        this.currentEnemyClass = EnemyClass.Bird;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // RedBird has BlueBird's setup with its own images and a faster movement speed.
                case EnemyType.RedBird:
                    {
                        // Health, points, respawn, daze and weight match BlueBird.
                        this.Health = 10;
                        this.initialHealth = this.Health;
                        this.points = 25;
                        this.MaxFlyingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 2.0f;
                        this.dazeAmount = 3.0f;
                        this.Weight = 0.0f;

                        // Bird2 images fill the same slots: wings up at index 0, wings down at
                        // index 1.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Bird2WingsUpRight");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Bird2WingsDownRight");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Bird2WingsUpLeft");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Bird2WingsDownLeft");
                        this.flyingRightTextures.Add(textureRight1);
                        this.flyingRightTextures.Add(textureRight2);
                        this.flyingLeftTextures.Add(textureLeft1);
                        this.flyingLeftTextures.Add(textureLeft2);

                        // Size and starting texture come from the right-facing wings-up frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Flying;
                        this.PreviousMovementState = MovementState.Flying;
                        // Patrol and flight patrol distances match BlueBird.
                        this.patrolDistance = 2500.0f;
                        this.flightPatrolDistance = 200.0f;
                        // Speed is (250, 75) against BlueBird's (200, 50). Speed gets its own copy
                        // of the vector.
                        this.movementSpeed = new Vector2(250.0f, 75.0f);
                        this.Speed = movementSpeed;
                        // The diagonal start direction replaces the randomNumber-based one.
                        this.CurrentDirection = new Vector2(1.0f, 1.0f);
                        // Same bird death particles as BlueBird.
                        this.DeathParticles = new Particles(20, contentManager, Particle.ParticleType.BirdKilled);
                        // The class is Bird, with no shots.
                        this.currentEnemyClass = EnemyClass.Bird;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Bat1 flies like BlueBird, but is worth 50 points and flaps at its own frame
                // time.
                case EnemyType.Bat1:
                    {
                        // It has 10 health and 2 respawn like the birds, but double their 25
                        // points.
                        this.Health = 10;
                        this.initialHealth = this.Health;
                        this.points = 50;
                        this.MaxFlyingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 2.0f;
                        this.dazeAmount = 3.0f;
                        this.Weight = 0.0f;
                        // A frame time of 0.3 replaces the shared FLYING_FRAME_TIME default. This
                        // is one of only two cases to set its own flying frame time.
                        this.flyingFrameTime = 0.3f;

                        // Wings-up and wings-down bat images fill indices 0 and 1 of each flying
                        // list.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Bat1WingsUpRight");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Bat1WingsDownRight");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Bat1WingsUpLeft");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Bat1WingsDownLeft");
                        this.flyingRightTextures.Add(textureRight1);
                        this.flyingRightTextures.Add(textureRight2);
                        this.flyingLeftTextures.Add(textureLeft1);
                        this.flyingLeftTextures.Add(textureLeft2);

                        // Size and starting texture come from the right-facing wings-up frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Flying;
                        this.PreviousMovementState = MovementState.Flying;
                        // The distances and the (200, 50) speed match BlueBird exactly.
                        this.patrolDistance = 2500.0f;
                        this.flightPatrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(200.0f, 50.0f);
                        this.Speed = movementSpeed;
                        // The diagonal direction overrides the one chosen from randomNumber.
                        this.CurrentDirection = new Vector2(1.0f, 1.0f);
                        // It reuses the bird death particle kind and count.
                        this.DeathParticles = new Particles(20, contentManager, Particle.ParticleType.BirdKilled);
                        // The class is Bird, and CurrentShots stays empty.
                        this.currentEnemyClass = EnemyClass.Bird;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Cheerleader1 is an unarmed walker with ducking and in-beam images, and a long
                // patrol.
                case EnemyType.Cheerleader1:
                    {
                        // It has 35 health for 150 points, respawns after 4 and stays dazed for 4.
                        this.Health = 35;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        // Patrol distance 800 at speed 50, with EnableTime 30.
                        this.patrolDistance = 800.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;

                        // Right-facing walking frames are loaded first. Playback follows the list
                        // order below.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1WalkingLeft4");

                        // Two dazed images, for dazed indices 0 and 1.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1Dazed2");

                        // Ducking has one image, which is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\Cheerleader1Ducking");

                        this.duckingTextures.Add(textureDucking);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // There are two in-beam frames. The second reuses the left-facing falling
                        // image, which, with ContentManager caching, is the same texture object as
                        // the one in fallingLeftTextures.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader1FallingLeft");

                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);

                        // Size and starting texture come from the first right-facing walking
                        // frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, and no shots are added.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Cheerleader2 repeats Cheerleader1's numbers with its own walking, dazed, falling
                // and in-beam images.
                case EnemyType.Cheerleader2:
                    {
                        // Health, points, respawn, daze, weight, patrol, speed and EnableTime all
                        // match Cheerleader1.
                        this.Health = 35;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 800.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;

                        // Four right then four left walking images from the Cheerleader2 assets.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2WalkingLeft4");

                        // Two dazed images.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2Dazed2");

                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\Cheerleader1Ducking");

                        // One ducking image is added for both facings.
                        this.duckingTextures.Add(textureDucking);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Walking frames are ordered 1 to 4 each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Two in-beam frames, the second being the left-facing falling image.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\CheerLeader2FallingLeft");

                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, with person death particles.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // PickupTruck is a Vehicle. It has a large shot pool, a cooldown and a separate
                // Speed value, and it never respawns.
                case EnemyType.PickupTruck:
                    {
                        // It has 125 health for 150 points.
                        this.Health = 125;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        // Weight is 0.25 like the people types. The patrol of 800 uses a
                        // movementSpeed of 50.
                        this.Weight = 0.25f;
                        this.patrolDistance = 800.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // Speed is set independently to 250 on X, while movementSpeed stays 50, so
                        // the two fields hold different values for this type.
                        this.Speed = new Vector2(250.0f, 0.0f);
                        // A walking timer of 1.0 replaces the default 0.25.
                        this.WalkingTimer = 1.0f;
                        // The cooldown starts full, because shotCooldown is copied from the
                        // initial amount just set. Only this case and Tank1 assign both.
                        this.shotCooldownInitialAmount = 2.0f;
                        this.shotCooldown = this.shotCooldownInitialAmount;
                        // A per-shot interval of 1.0 replaces the default 0.95.
                        this.initialEachShotTime = 1.0f;
                        // Respawning is turned off for the truck.
                        this.allowRespawn = false;

                        // Two frames each way give MaxWalkingFrame = 1.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\PickupTruckRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\PickupTruckRight2");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\PickupTruckLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\PickupTruckLeft2");

                        // The left and right lists each hold frame 1 then frame 2.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);

                        // Size and starting texture come from the first right-facing frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // It uses the UFOExplossion particle kind with a count argument of 300,
                        // six times the people's 50.
                        this.DeathParticles = new Particles(300, contentManager, Particle.ParticleType.UFOExplossion);

                        // Twenty Shot objects of kind 1, the largest pool size used in this
                        // switch, which the helicopter, Policeman2 and Turrent1 also use.
                        Shot shot1 = new Shot(1, contentManager);
                        Shot shot2 = new Shot(1, contentManager);
                        Shot shot3 = new Shot(1, contentManager);
                        Shot shot4 = new Shot(1, contentManager);
                        Shot shot5 = new Shot(1, contentManager);
                        Shot shot6 = new Shot(1, contentManager);
                        Shot shot7 = new Shot(1, contentManager);
                        Shot shot8 = new Shot(1, contentManager);
                        Shot shot9 = new Shot(1, contentManager);
                        Shot shot10 = new Shot(1, contentManager);
                        Shot shot11 = new Shot(1, contentManager);
                        Shot shot12 = new Shot(1, contentManager);
                        Shot shot13 = new Shot(1, contentManager);
                        Shot shot14 = new Shot(1, contentManager);
                        Shot shot15 = new Shot(1, contentManager);
                        Shot shot16 = new Shot(1, contentManager);
                        Shot shot17 = new Shot(1, contentManager);
                        Shot shot18 = new Shot(1, contentManager);
                        Shot shot19 = new Shot(1, contentManager);
                        Shot shot20 = new Shot(1, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);
                        this.CurrentShots.Add(shot11);
                        this.CurrentShots.Add(shot12);
                        this.CurrentShots.Add(shot13);
                        this.CurrentShots.Add(shot14);
                        this.CurrentShots.Add(shot15);
                        this.CurrentShots.Add(shot16);
                        this.CurrentShots.Add(shot17);
                        this.CurrentShots.Add(shot18);
                        this.CurrentShots.Add(shot19);
                        this.CurrentShots.Add(shot20);
                        // The class is Vehicle, shared only with Tank1.
                        this.currentEnemyClass = EnemyClass.Vehicle;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // ArmySoldier1 is an armed walker worth 200 points, with a quick patrol and a
                // ten-shot pool of kind 9.
                case EnemyType.ArmySoldier1:
                    {
                        // It has 50 health and respawns after 12.
                        this.Health = 50;
                        this.initialHealth = this.Health;
                        this.points = 200;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 12.0f;
                        this.dazeAmount = 2.0f;
                        // A 0.8 shooting window and a 1.5 patrol time. patrolTime becomes 1.5 at
                        // the end.
                        this.initialShootingTime = 0.8f;
                        this.initialPatrolTime = 1.5f;
                        this.Weight = 0.25f;
                        // Patrol distance 200 at speed 50, EnableTime 30, and 0.3 between shots.
                        this.patrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        this.initialEachShotTime = 0.3f;

                        // The shooting images are loaded first because the size comes from the
                        // right-facing one.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1WalkingRight4");

                        // Two dazed images and one falling image per facing.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1Dazed2");

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier1FallingLeft");

                        // The falling lists are filled before the walking lists here. The order
                        // between different lists has no effect.
                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Each shooting list holds one image.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        // The two dazed frames match dazedIndexMax = 1.
                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // Dimensions and starting texture come from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Ten Shot objects of kind 9. ArmySoldier2 uses the same kind and count.
                        Shot shot1 = new Shot(9, contentManager);
                        Shot shot2 = new Shot(9, contentManager);
                        Shot shot3 = new Shot(9, contentManager);
                        Shot shot4 = new Shot(9, contentManager);
                        Shot shot5 = new Shot(9, contentManager);
                        Shot shot6 = new Shot(9, contentManager);
                        Shot shot7 = new Shot(9, contentManager);
                        Shot shot8 = new Shot(9, contentManager);
                        Shot shot9 = new Shot(9, contentManager);
                        Shot shot10 = new Shot(9, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);

                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Policeman1 is an armed walker using kind-8 shots, with the same health and
                // respawn as ArmySoldier1 but lower points.
                case EnemyType.Policeman1:
                    {
                        // It has 50 health for 150 points and respawns after 12.
                        this.Health = 50;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 12.0f;
                        this.dazeAmount = 2.0f;
                        // A 0.75 shooting window, a 2.0 patrol time and 0.35 between shots.
                        this.initialShootingTime = 0.75f;
                        this.initialPatrolTime = 2.0f;
                        this.Weight = 0.25f;
                        // Patrol distance 200 at speed 50, with EnableTime 30.
                        this.patrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        this.initialEachShotTime = 0.35f;

                        // Size and starting texture come from the right shooting image.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Policeman1ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Policeman1ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Policeman1WalkingRight4");

                        // Two dazed images for indices 0 and 1.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Policeman1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Policeman1Dazed2");

                        // Four walking frames each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Single-image shooting lists.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Policeman1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Policeman1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Dimensions are measured from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Ten Shot objects of kind 8.
                        Shot shot1 = new Shot(8, contentManager);
                        Shot shot2 = new Shot(8, contentManager);
                        Shot shot3 = new Shot(8, contentManager);
                        Shot shot4 = new Shot(8, contentManager);
                        Shot shot5 = new Shot(8, contentManager);
                        Shot shot6 = new Shot(8, contentManager);
                        Shot shot7 = new Shot(8, contentManager);
                        Shot shot8 = new Shot(8, contentManager);
                        Shot shot9 = new Shot(8, contentManager);
                        Shot shot10 = new Shot(8, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);

                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Policeman2 is a tougher Policeman1: more health, the shortest per-shot interval
                // in this switch, and a twenty-shot pool.
                case EnemyType.Policeman2:
                    {
                        // It has 65 health for 200 points and respawns after 13.
                        this.Health = 65;
                        this.initialHealth = this.Health;
                        this.points = 200;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 13.0f;
                        this.dazeAmount = 2.0f;
                        // A 0.45 shooting window with 0.1 between shots, the smallest per-shot
                        // interval set by any case.
                        this.initialShootingTime = 0.45f;
                        this.initialPatrolTime = 2.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 200.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        this.initialEachShotTime = 0.1f;

                        // Size and starting texture come from the right shooting image.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Policeman2ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Policeman2ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Policeman2WalkingRight4");

                        // Two dazed images for indices 0 and 1.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Policeman2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Policeman2Dazed2");

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Policeman2ShootingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Policeman2ShootingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Each shooting list holds one image.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // Dimensions are measured from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Twenty Shot objects of kind 8, double Policeman1's ten of the same kind.
                        Shot shot1 = new Shot(8, contentManager);
                        Shot shot2 = new Shot(8, contentManager);
                        Shot shot3 = new Shot(8, contentManager);
                        Shot shot4 = new Shot(8, contentManager);
                        Shot shot5 = new Shot(8, contentManager);
                        Shot shot6 = new Shot(8, contentManager);
                        Shot shot7 = new Shot(8, contentManager);
                        Shot shot8 = new Shot(8, contentManager);
                        Shot shot9 = new Shot(8, contentManager);
                        Shot shot10 = new Shot(8, contentManager);
                        Shot shot11 = new Shot(8, contentManager);
                        Shot shot12 = new Shot(8, contentManager);
                        Shot shot13 = new Shot(8, contentManager);
                        Shot shot14 = new Shot(8, contentManager);
                        Shot shot15 = new Shot(8, contentManager);
                        Shot shot16 = new Shot(8, contentManager);
                        Shot shot17 = new Shot(8, contentManager);
                        Shot shot18 = new Shot(8, contentManager);
                        Shot shot19 = new Shot(8, contentManager);
                        Shot shot20 = new Shot(8, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);
                        this.CurrentShots.Add(shot11);
                        this.CurrentShots.Add(shot12);
                        this.CurrentShots.Add(shot13);
                        this.CurrentShots.Add(shot14);
                        this.CurrentShots.Add(shot15);
                        this.CurrentShots.Add(shot16);
                        this.CurrentShots.Add(shot17);
                        this.CurrentShots.Add(shot18);
                        this.CurrentShots.Add(shot19);
                        this.CurrentShots.Add(shot20);
                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // ArmySoldier2 is the strongest army walker, with 70 health, 300 points and the
                // shortest patrol.
                case EnemyType.ArmySoldier2:
                    {
                        // Health 70 and points 300, with respawn 13 and daze 2.
                        this.Health = 70;
                        this.initialHealth = this.Health;
                        this.points = 300;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 13.0f;
                        this.dazeAmount = 2.0f;
                        // A 0.65 shooting window and a 1.25 patrol time, the shortest patrol time
                        // set by any case.
                        this.initialShootingTime = 0.65f;
                        this.initialPatrolTime = 1.25f;
                        this.Weight = 0.25f;
                        // Patrol distance 125, the smallest non-zero patrol in this switch, at
                        // speed 50.
                        this.patrolDistance = 125.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // There is 0.2 between shots.
                        this.initialEachShotTime = 0.2f;

                        // Size and starting texture come from the right shooting image.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingLeft4");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2WalkingRight4");

                        // Two dazed images and one falling image per facing.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2Dazed2");

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\ArmySoldier2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Single-image shooting lists.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // Dimensions are measured from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // Person-type death particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        // Ten Shot objects of kind 9, matching ArmySoldier1.
                        Shot shot1 = new Shot(9, contentManager);
                        Shot shot2 = new Shot(9, contentManager);
                        Shot shot3 = new Shot(9, contentManager);
                        Shot shot4 = new Shot(9, contentManager);
                        Shot shot5 = new Shot(9, contentManager);
                        Shot shot6 = new Shot(9, contentManager);
                        Shot shot7 = new Shot(9, contentManager);
                        Shot shot8 = new Shot(9, contentManager);
                        Shot shot9 = new Shot(9, contentManager);
                        Shot shot10 = new Shot(9, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);

                        // The class is Soldier.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // Mascot1 is a Soldier-class walker with protecting images, its own death
                // particles, five gib pieces and no respawn.
                case EnemyType.Mascot1:
                    {
                        // It has 125 health for 500 points, respawn amount 7 and daze 3.
                        this.Health = 125;
                        this.initialHealth = this.Health;
                        this.points = 500;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 7.0f;
                        this.dazeAmount = 3.0f;
                        this.Weight = 0.25f;
                        // A patrol distance of 1000 at speed 50 is the longest walker patrol here,
                        // tied with Tank1.
                        this.patrolDistance = 1000.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // A walking timer of 0.25 equals the default, so this line leaves the
                        // value unchanged.
                        this.WalkingTimer = 0.25f;
                        // Respawning is off.
                        this.allowRespawn = false;
                        // A 0.9 shooting window, a 2.25 patrol time and 0.3 between shots.
                        this.initialShootingTime = 0.9f;
                        this.initialPatrolTime = 2.25f;
                        this.initialEachShotTime = 0.3f;

                        // Size and starting texture come from the right shooting image.
                        Texture2D textureShootRight = contentManager.Load<Texture2D>(@"Enemies\Mascot1ShootingRight");
                        Texture2D textureShootLeft = contentManager.Load<Texture2D>(@"Enemies\Mascot1ShootingLeft");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingLeft4");
                        // Five walking images are loaded each way. Only those listed below enter
                        // the walking lists.
                        Texture2D textureLeft5 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingLeft5");
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingRight4");
                        Texture2D textureRight5 = contentManager.Load<Texture2D>(@"Enemies\Mascot1WalkingRight5");

                        // Two dazed images, for indices 0 and 1.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Mascot1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Mascot1Dazed2");

                        // One protecting image per facing. Mascot1 and the Bunker are the only
                        // types that add to the protecting lists.
                        Texture2D textureProtectingLeft = contentManager.Load<Texture2D>(@"Enemies\Mascot1ProtectingLeft");
                        Texture2D textureProtectingRight = contentManager.Load<Texture2D>(@"Enemies\Mascot1ProtectingRight");

                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Mascot1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Mascot1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // The walking list plays frames 2, 5, 4, 5. Frame 5 appears twice, so the
                        // list has four entries and still fits MaxWalkingFrame = 3.
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft5);
                        this.walkingLeftTextures.Add(textureLeft4);
                        this.walkingLeftTextures.Add(textureLeft5);

                        // The right-facing list uses the same 2, 5, 4, 5 order as the left.
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight5);
                        this.walkingRightTextures.Add(textureRight4);
                        this.walkingRightTextures.Add(textureRight5);

                        // Single-image shooting lists.
                        this.shootingLeftTextures.Add(textureShootLeft);
                        this.shootingRightTextures.Add(textureShootRight);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // The protecting images are added one per facing.
                        this.protectingLeftTextures.Add(textureProtectingLeft);
                        this.protectingRightTextures.Add(textureProtectingRight);

                        // Dimensions and starting texture come from the right shooting image.
                        this.dimensions = new Vector2((float)textureShootRight.Width, (float)textureShootRight.Height);
                        this.previousTexture = textureShootRight;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;

                        // It uses the Mascot particle kind, used only by this type, with a count
                        // argument of 300.
                        this.DeathParticles = new Particles(300, contentManager, Particle.ParticleType.Mascot);
                        // Ten Shot objects of kind 2, the only case to use kind 2.
                        Shot shot1 = new Shot(2, contentManager);
                        Shot shot2 = new Shot(2, contentManager);
                        Shot shot3 = new Shot(2, contentManager);
                        Shot shot4 = new Shot(2, contentManager);
                        Shot shot5 = new Shot(2, contentManager);
                        Shot shot6 = new Shot(2, contentManager);
                        Shot shot7 = new Shot(2, contentManager);
                        Shot shot8 = new Shot(2, contentManager);
                        Shot shot9 = new Shot(2, contentManager);
                        Shot shot10 = new Shot(2, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);

                        // The class is Soldier, even though the type is named separately from the
                        // human soldiers.
                        this.currentEnemyClass = EnemyClass.Soldier;
                        this.Width = textureShootRight.Width;
                        this.Height = textureShootRight.Height;
                    }
                    break;
                // TownLady1 is an unarmed walker with ducking and in-beam images, configured like
                // Cheerleader1.
                case EnemyType.TownLady1:
                    {
                        // Health, points, respawn, daze, weight, patrol 800, speed 50 and
                        // EnableTime match the cheerleaders.
                        this.Health = 35;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 800.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // Four right then four left walking images.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\TownLady1WalkingLeft4");

                        // Two dazed images.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\TownLady1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\TownLady1Dazed2");

                        // One ducking image is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\TownLady1Ducking");

                        this.duckingTextures.Add(textureDucking);

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\TownLady1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\TownLady1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Walking frames are ordered 1 to 4 each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // There are two in-beam frames. The second reuses the left falling image,
                        // as in the cheerleader cases.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\TownLady1InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\TownLady1FallingLeft");

                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, with person death particles and no shots.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // TownLady2 matches TownLady1 apart from its images, a slightly shorter patrol and
                // a slightly higher speed.
                case EnemyType.TownLady2:
                    {
                        // Health 35, points 150, respawn 4 and daze 4 all match TownLady1.
                        this.Health = 35;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        // Patrol distance 750 at speed 55, against TownLady1's 800 at 50.
                        this.patrolDistance = 750.0f;
                        this.movementSpeed = new Vector2(55.0f, 0.0f);
                        this.EnableTime = 30.0f;

                        // Four right then four left walking images from the TownLady2 assets.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\TownLady2WalkingLeft4");

                        // Two dazed images, added straight away.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\TownLady2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\TownLady2Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One ducking image is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\TownLady2Ducking");

                        this.duckingTextures.Add(textureDucking);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\TownLady2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\TownLady2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Two in-beam frames, the second being the left falling image.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\TownLady2InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\TownLady2FallingLeft");

                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, with person death particles.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // PoliceHelicopter is a flying, heavily armed type. It has directional shooting
                // images kept in single fields, a twenty-shot pool and no respawn.
                case EnemyType.PoliceHelicopter:
                    {
                        // It has 200 health for 1000 points, the top score alongside Tank1.
                        this.Health = 200;
                        this.initialHealth = this.Health;
                        this.points = 1000;
                        this.MaxFlyingFrame = 1;
                        this.respawnTimer = 0.0f;
                        // Respawn amount 2 and daze 3 match the birds.
                        this.respawnTimerInitialAmount = 2.0f;
                        this.dazeAmount = 3.0f;
                        // Weight 50 is far above every other type. The next highest is Tank1's 5.
                        this.Weight = 50.0f;
                        // A frame time of 0.1 replaces FLYING_FRAME_TIME, so the rotor frames
                        // alternate faster than Bat1's 0.3.
                        this.flyingFrameTime = 0.1f;
                        // Respawning is off.
                        this.allowRespawn = false;
                        // Only the initial cooldown amount is set here. Unlike PickupTruck and
                        // Tank1, this case does not copy it into shotCooldown.
                        this.shotCooldownInitialAmount = 1.5f;

                        // Two flying frames each way, for indices 0 and 1, matching MaxFlyingFrame
                        // = 1.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\PoliceHelicopterRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\PoliceHelicopterRight2");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\PoliceHelicopterLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\PoliceHelicopterLeft2");

                        // Six shooting images (up, down and straight for each facing) go into
                        // dedicated fields instead of the shooting lists, which stay empty for
                        // this type. Tank1 fills the same six fields.
                        this.rightShootingUp = contentManager.Load<Texture2D>(@"Enemies\PHRightShootingUp");
                        this.rightShootingDown = contentManager.Load<Texture2D>(@"Enemies\PHRightShootingDown");
                        this.rightShootingStraight = contentManager.Load<Texture2D>(@"Enemies\PHRightShootingStraight");
                        this.leftShootingUp = contentManager.Load<Texture2D>(@"Enemies\PHLeftShootingUp");
                        this.leftShootingDown = contentManager.Load<Texture2D>(@"Enemies\PHLeftShootingDown");
                        this.leftShootingStraight = contentManager.Load<Texture2D>(@"Enemies\PHLeftShootingStraight");

                        // Each flying list gets frame 1 then frame 2.
                        this.flyingRightTextures.Add(textureRight1);
                        this.flyingRightTextures.Add(textureRight2);
                        this.flyingLeftTextures.Add(textureLeft1);
                        this.flyingLeftTextures.Add(textureLeft2);

                        // Size and starting texture come from the first right-facing frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        // Both movement states start as Flying.
                        this.CurrentMovementState = MovementState.Flying;
                        this.PreviousMovementState = MovementState.Flying;
                        // patrolDistance 2500 and flightPatrolDistance 200, the same as the birds.
                        this.patrolDistance = 2500.0f;
                        this.flightPatrolDistance = 200.0f;
                        // Speed is (250, 200), with the largest vertical component of any type.
                        // Speed receives its own copy of the vector.
                        this.movementSpeed = new Vector2(250.0f, 200.0f);
                        this.Speed = movementSpeed;
                        // The diagonal start direction replaces the randomNumber choice.
                        this.CurrentDirection = new Vector2(1.0f, 1.0f);
                        // UFOExplossion particles with a count argument of 600, the largest passed
                        // anywhere here.
                        this.DeathParticles = new Particles(600, contentManager, Particle.ParticleType.UFOExplossion);
                        // The class is Bird, shared with the birds and the bat, even though this
                        // type is armed.
                        this.currentEnemyClass = EnemyClass.Bird;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;

                        // Twenty Shot objects of kind 4, the only case using kind 4.
                        Shot shot1 = new Shot(4, contentManager);
                        Shot shot2 = new Shot(4, contentManager);
                        Shot shot3 = new Shot(4, contentManager);
                        Shot shot4 = new Shot(4, contentManager);
                        Shot shot5 = new Shot(4, contentManager);
                        Shot shot6 = new Shot(4, contentManager);
                        Shot shot7 = new Shot(4, contentManager);
                        Shot shot8 = new Shot(4, contentManager);
                        Shot shot9 = new Shot(4, contentManager);
                        Shot shot10 = new Shot(4, contentManager);
                        Shot shot11 = new Shot(4, contentManager);
                        Shot shot12 = new Shot(4, contentManager);
                        Shot shot13 = new Shot(4, contentManager);
                        Shot shot14 = new Shot(4, contentManager);
                        Shot shot15 = new Shot(4, contentManager);
                        Shot shot16 = new Shot(4, contentManager);
                        Shot shot17 = new Shot(4, contentManager);
                        Shot shot18 = new Shot(4, contentManager);
                        Shot shot19 = new Shot(4, contentManager);
                        Shot shot20 = new Shot(4, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);
                        this.CurrentShots.Add(shot11);
                        this.CurrentShots.Add(shot12);
                        this.CurrentShots.Add(shot13);
                        this.CurrentShots.Add(shot14);
                        this.CurrentShots.Add(shot15);
                        this.CurrentShots.Add(shot16);
                        this.CurrentShots.Add(shot17);
                        this.CurrentShots.Add(shot18);
                        this.CurrentShots.Add(shot19);
                        this.CurrentShots.Add(shot20);
                    }
                    break;
                // TownMan1 is an unarmed walker with a four-step in-beam sequence and a faster
                // in-beam frame time.
                case EnemyType.TownMan1:
                    {
                        // It has 40 health for 150 points, respawn 4 and daze 4.
                        this.Health = 40;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        // Patrol distance 650 at speed 55, with EnableTime 30.
                        this.patrolDistance = 650.0f;
                        this.movementSpeed = new Vector2(55.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // An in-beam frame time of 0.15 replaces the shared constant. The in-beam
                        // timer copies this value at the end of the constructor.
                        this.inBeamFrameTime = 0.15f;

                        // Four right then four left walking images.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\TownMan1WalkingLeft4");

                        // Two dazed images, added straight away.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\TownMan1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\TownMan1Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One ducking image is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\TownMan1Ducking");

                        this.duckingTextures.Add(textureDucking);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\TownMan1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\TownMan1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Walking frames are ordered 1 to 4 each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Three in-beam source images: two dedicated frames and the left falling
                        // image.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\TownMan1InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\TownMan1InBeam2");
                        Texture2D textureInBeam3 = contentManager.Load<Texture2D>(@"Enemies\TownMan1FallingLeft");

                        // The in-beam list plays falling-left, beam 1, beam 2, beam 1. It has four
                        // entries, one more than the two-entry lists of the cheerleaders and town
                        // ladies.
                        this.inBeamTextures.Add(textureInBeam3);
                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);
                        this.inBeamTextures.Add(textureInBeam1);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, with person death particles and no shots.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // TownMan2 mirrors TownMan1 with its own images and a patrol of 675 instead of
                // 650.
                case EnemyType.TownMan2:
                    {
                        // Health 40, points 150, respawn 4, daze 4, speed 55 and EnableTime 30
                        // match TownMan1.
                        this.Health = 40;
                        this.initialHealth = this.Health;
                        this.points = 150;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 675.0f;
                        this.movementSpeed = new Vector2(55.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // The same 0.15 in-beam frame time as TownMan1.
                        this.inBeamFrameTime = 0.15f;

                        // Four right then four left walking images from the TownMan2 assets.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\TownMan2WalkingLeft4");

                        // Two dazed images.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\TownMan2Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\TownMan2Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);

                        // One ducking image is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\TownMan2Ducking");

                        this.duckingTextures.Add(textureDucking);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\TownMan2FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\TownMan2FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Four walking frames each way, for indices 0 to 3.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Two dedicated in-beam images plus the left falling image.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\TownMan2InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\TownMan2InBeam2");
                        Texture2D textureInBeam3 = contentManager.Load<Texture2D>(@"Enemies\TownMan2FallingLeft");

                        // The order falling-left, beam 1, beam 2, beam 1 matches TownMan1's
                        // four-entry sequence.
                        this.inBeamTextures.Add(textureInBeam3);
                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);
                        this.inBeamTextures.Add(textureInBeam1);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless, with person death particles.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.PersonKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Alien1 is a fast, fragile, unarmed walker with its own death particles and gib
                // kind.
                case EnemyType.Alien1:
                    {
                        // It has 20 health for 250 points, respawn 4 and daze 4.
                        this.Health = 20;
                        this.initialHealth = this.Health;
                        this.points = 250;
                        this.MaxWalkingFrame = 3;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        // Patrol 550 at speed 100, the fastest walker speed set here. EnableTime
                        // is 30.
                        this.patrolDistance = 550.0f;
                        this.movementSpeed = new Vector2(100.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // An in-beam frame time of 0.15, like the town men.
                        this.inBeamFrameTime = 0.15f;

                        // Four right then four left walking images.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingRight1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingRight2");
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingRight3");
                        Texture2D textureRight4 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingRight4");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingLeft1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingLeft2");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingLeft3");
                        Texture2D textureLeft4 = contentManager.Load<Texture2D>(@"Enemies\Alien1WalkingLeft4");

                        // Two dazed images.
                        Texture2D textureDazed1 = contentManager.Load<Texture2D>(@"Enemies\Alien1Dazed1");
                        Texture2D textureDazed2 = contentManager.Load<Texture2D>(@"Enemies\Alien1Dazed2");

                        this.dazedTextures.Add(textureDazed1);
                        this.dazedTextures.Add(textureDazed2);


                        // One ducking image is used for both facings.
                        Texture2D textureDucking = contentManager.Load<Texture2D>(@"Enemies\Alien1Ducking");

                        this.duckingTextures.Add(textureDucking);

                        // One falling image per facing.
                        Texture2D textureFallingRight = contentManager.Load<Texture2D>(@"Enemies\Alien1FallingRight");
                        Texture2D textureFallingLeft = contentManager.Load<Texture2D>(@"Enemies\Alien1FallingLeft");

                        this.fallingRightTextures.Add(textureFallingRight);
                        this.fallingLeftTextures.Add(textureFallingLeft);

                        // Walking frames are ordered 1 to 4 each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingLeftTextures.Add(textureLeft3);
                        this.walkingLeftTextures.Add(textureLeft4);

                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);
                        this.walkingRightTextures.Add(textureRight3);
                        this.walkingRightTextures.Add(textureRight4);

                        // Two dedicated in-beam images. Unlike the other in-beam types, neither is
                        // a falling image.
                        Texture2D textureInBeam1 = contentManager.Load<Texture2D>(@"Enemies\Alien1InBeam1");
                        Texture2D textureInBeam2 = contentManager.Load<Texture2D>(@"Enemies\Alien1InBeam2");

                        this.inBeamTextures.Add(textureInBeam1);
                        this.inBeamTextures.Add(textureInBeam2);

                        // Size and starting texture come from the first right walking frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // The class is Helpless.
                        this.currentEnemyClass = EnemyClass.Helpless;
                        // AlienKilled particles with a count argument of 40. This is the only case
                        // to use that kind.
                        this.DeathParticles = new Particles(40, contentManager, Particle.ParticleType.AlienKilled);
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
                // Turrent1 is a fixed, armed type. It has zero movement, one image per list, a
                // twenty-shot pool and no respawn.
                case EnemyType.Turrent1:
                    {
                        // It has 150 health for 250 points.
                        this.Health = 150;
                        this.initialHealth = this.Health;
                        this.points = 250;
                        // One image per walking list, so the highest walking index is 0.
                        this.MaxWalkingFrame = 0;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        // Patrol distance and speed are both zero, and the class below is
                        // Stationary. Zero movement is copied into initialMovementSpeed at the
                        // end.
                        this.patrolDistance = 0.0f;
                        this.movementSpeed = new Vector2(0.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // Respawn is off. The cooldown initial amount is 1.25, with shotCooldown
                        // itself not assigned in this case.
                        this.allowRespawn = false;
                        this.shotCooldownInitialAmount = 1.25f;

                        // Four images are loaded. One per facing goes into the walking lists and
                        // the other one per facing into the shooting lists.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Turrent1Right15");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Turrent1Right45");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Turrent1Left15");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Turrent1Left45");

                        // Each walking list gets a single image, matching MaxWalkingFrame = 0.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingRightTextures.Add(textureRight1);

                        // Each shooting list gets the second image for its facing.
                        this.shootingLeftTextures.Add(textureLeft2);
                        this.shootingRightTextures.Add(textureRight2);

                        // Size and starting texture come from the first right-facing image.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        // Both movement states start as Walking, even though the speed is zero.
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // UFOExplossion particles with a count argument of 50.
                        this.DeathParticles = new Particles(50, contentManager, Particle.ParticleType.UFOExplossion);
                        // The class is Stationary, shared only with the Bunker.
                        this.currentEnemyClass = EnemyClass.Stationary;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;

                        // Twenty Shot objects of kind 3, the only case using kind 3.
                        Shot shot1 = new Shot(3, contentManager);
                        Shot shot2 = new Shot(3, contentManager);
                        Shot shot3 = new Shot(3, contentManager);
                        Shot shot4 = new Shot(3, contentManager);
                        Shot shot5 = new Shot(3, contentManager);
                        Shot shot6 = new Shot(3, contentManager);
                        Shot shot7 = new Shot(3, contentManager);
                        Shot shot8 = new Shot(3, contentManager);
                        Shot shot9 = new Shot(3, contentManager);
                        Shot shot10 = new Shot(3, contentManager);
                        Shot shot11 = new Shot(3, contentManager);
                        Shot shot12 = new Shot(3, contentManager);
                        Shot shot13 = new Shot(3, contentManager);
                        Shot shot14 = new Shot(3, contentManager);
                        Shot shot15 = new Shot(3, contentManager);
                        Shot shot16 = new Shot(3, contentManager);
                        Shot shot17 = new Shot(3, contentManager);
                        Shot shot18 = new Shot(3, contentManager);
                        Shot shot19 = new Shot(3, contentManager);
                        Shot shot20 = new Shot(3, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        this.CurrentShots.Add(shot10);
                        this.CurrentShots.Add(shot11);
                        this.CurrentShots.Add(shot12);
                        this.CurrentShots.Add(shot13);
                        this.CurrentShots.Add(shot14);
                        this.CurrentShots.Add(shot15);
                        this.CurrentShots.Add(shot16);
                        this.CurrentShots.Add(shot17);
                        this.CurrentShots.Add(shot18);
                        this.CurrentShots.Add(shot19);
                        this.CurrentShots.Add(shot20);
                    }
                    break;
                // Bunker is a fixed type that cannot be damaged. Its images are split across the
                // walking, shooting and protecting lists, and it adds no shots.
                case EnemyType.Bunker:
                    {
                        // It has 300 health for 500 points, with no respawn, patrol or movement.
                        this.Health = 300;
                        this.initialHealth = this.Health;
                        this.points = 500;
                        this.MaxWalkingFrame = 0;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        this.Weight = 0.25f;
                        this.patrolDistance = 0.0f;
                        this.movementSpeed = new Vector2(0.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        this.allowRespawn = false;
                        this.shotCooldownInitialAmount = 1.25f;
                        // The Bunker is the only type that sets AllowDamage to false. Every other
                        // type keeps the default true.
                        this.AllowDamage = false;

                        // Each asset name is loaded twice. ContentManager returns its cached
                        // object for a repeated name, so each pair holds the same texture
                        // instance.
                        Texture2D texture1 = contentManager.Load<Texture2D>(@"Enemies\Bunker");
                        Texture2D texture2 = contentManager.Load<Texture2D>(@"Enemies\Bunker");
                        Texture2D texture3 = contentManager.Load<Texture2D>(@"Enemies\BunkerOpen");
                        Texture2D texture4 = contentManager.Load<Texture2D>(@"Enemies\BunkerOpen");
                        Texture2D texture5 = contentManager.Load<Texture2D>(@"Enemies\BunkerSmashed");
                        Texture2D texture6 = contentManager.Load<Texture2D>(@"Enemies\BunkerSmashed");

                        // The closed image goes into the walking lists, the open image into the
                        // shooting lists, and the smashed image into the protecting lists, one per
                        // facing.
                        this.walkingLeftTextures.Add(texture2);
                        this.walkingRightTextures.Add(texture1);

                        this.shootingLeftTextures.Add(texture4);
                        this.shootingRightTextures.Add(texture3);

                        // The protecting lists are filled only here and in Mascot1.
                        this.protectingLeftTextures.Add(texture6);
                        this.protectingRightTextures.Add(texture5);

                        // Size and starting texture come from the closed image.
                        this.dimensions = new Vector2((float)texture1.Width, (float)texture1.Height);
                        this.previousTexture = texture1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // It uses the Bunker particle kind with a count argument of 100.
                        this.DeathParticles = new Particles(100, contentManager, Particle.ParticleType.Bunker);
                        // The class is Stationary. CurrentShots stays empty because no Shot
                        // objects are added here.
                        this.currentEnemyClass = EnemyClass.Stationary;
                        this.Width = texture1.Width;
                        this.Height = texture1.Height;
                    }
                    break;
                // Tank1 is an armed Vehicle. It has directional shooting images, a nine-shot pool,
                // a cooldown that starts full, and no respawn.
                case EnemyType.Tank1:
                    {
                        // It has 300 health for 1000 points.
                        this.Health = 300;
                        this.initialHealth = this.Health;
                        this.points = 1000;
                        // Two frames each way give MaxWalkingFrame = 1.
                        this.MaxWalkingFrame = 1;
                        this.respawnTimer = 0.0f;
                        this.respawnTimerInitialAmount = 4.0f;
                        this.dazeAmount = 4.0f;
                        // Weight 5 is second only to the helicopter's 50.
                        this.Weight = 5.0f;
                        // Patrol distance 1000 with movementSpeed 50 on X.
                        this.patrolDistance = 1000.0f;
                        this.movementSpeed = new Vector2(50.0f, 0.0f);
                        this.EnableTime = 30.0f;
                        // Speed is set separately to 100, double movementSpeed.
                        this.Speed = new Vector2(100.0f, 0.0f);
                        // A walking timer of 0.2 replaces the default 0.25.
                        this.WalkingTimer = 0.2f;
                        // The cooldown starts full, because shotCooldown copies the initial amount
                        // just set.
                        this.shotCooldownInitialAmount = 1.0f;
                        this.shotCooldown = this.shotCooldownInitialAmount;
                        this.allowRespawn = false;
                        // A 0.5 shooting window, a 2.5 patrol time and 0.5 between shots.
                        this.initialShootingTime = 0.5f;
                        this.initialPatrolTime = 2.5f;
                        this.initialEachShotTime = 0.5f;

                        // Two frames each way for the walking lists.
                        Texture2D textureRight1 = contentManager.Load<Texture2D>(@"Enemies\Tank1Right1");
                        Texture2D textureRight2 = contentManager.Load<Texture2D>(@"Enemies\Tank1Right2");
                        Texture2D textureLeft1 = contentManager.Load<Texture2D>(@"Enemies\Tank1Left1");
                        Texture2D textureLeft2 = contentManager.Load<Texture2D>(@"Enemies\Tank1Left2");

                        // These reload the first right and left frames. With ContentManager
                        // caching they are the same objects as index 0 of the walking lists.
                        Texture2D textureRight3 = contentManager.Load<Texture2D>(@"Enemies\Tank1Right1");
                        Texture2D textureLeft3 = contentManager.Load<Texture2D>(@"Enemies\Tank1Left1");

                        // The six directional shooting images go into the same single fields the
                        // helicopter uses.
                        this.rightShootingUp = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingRightHigh");
                        this.rightShootingDown = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingRightLow");
                        this.rightShootingStraight = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingRightMedium");
                        this.leftShootingUp = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingLeftHigh");
                        this.leftShootingDown = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingLeftLow");
                        this.leftShootingStraight = contentManager.Load<Texture2D>(@"Enemies\Tank1ShootingLeftMedium");

                        // The walking lists hold frame 1 then frame 2 each way.
                        this.walkingLeftTextures.Add(textureLeft1);
                        this.walkingLeftTextures.Add(textureLeft2);
                        this.walkingRightTextures.Add(textureRight1);
                        this.walkingRightTextures.Add(textureRight2);

                        // The shooting lists hold the first walking image for each facing.
                        this.shootingLeftTextures.Add(textureLeft3);
                        this.shootingRightTextures.Add(textureRight3);

                        // Size and starting texture come from the first right-facing frame.
                        this.dimensions = new Vector2((float)textureRight1.Width, (float)textureRight1.Height);
                        this.previousTexture = textureRight1;
                        this.CurrentMovementState = MovementState.Walking;
                        this.PreviousMovementState = MovementState.Walking;
                        // UFOExplossion particles with a count argument of 300, matching
                        // PickupTruck.
                        this.DeathParticles = new Particles(300, contentManager, Particle.ParticleType.UFOExplossion);

                        // Nine Shot objects of kind 6, the only case using kind 6 and the only
                        // pool of nine.
                        Shot shot1 = new Shot(6, contentManager);
                        Shot shot2 = new Shot(6, contentManager);
                        Shot shot3 = new Shot(6, contentManager);
                        Shot shot4 = new Shot(6, contentManager);
                        Shot shot5 = new Shot(6, contentManager);
                        Shot shot6 = new Shot(6, contentManager);
                        Shot shot7 = new Shot(6, contentManager);
                        Shot shot8 = new Shot(6, contentManager);
                        Shot shot9 = new Shot(6, contentManager);
                        this.CurrentShots.Add(shot1);
                        this.CurrentShots.Add(shot2);
                        this.CurrentShots.Add(shot3);
                        this.CurrentShots.Add(shot4);
                        this.CurrentShots.Add(shot5);
                        this.CurrentShots.Add(shot6);
                        this.CurrentShots.Add(shot7);
                        this.CurrentShots.Add(shot8);
                        this.CurrentShots.Add(shot9);
                        // The class is Vehicle.
                        this.currentEnemyClass = EnemyClass.Vehicle;
                        this.Width = textureRight1.Width;
                        this.Height = textureRight1.Height;
                    }
                    break;
            }

            // A second switch adds gib pieces. Any type not listed, such as the birds, the bat,
            // Chicken1, the vehicles, the helicopter, Turrent1 and the Bunker, ends with an empty
            // Gibs list.
            switch (this.currentEnemyType)
            {
                // Every human walker shares the same three small gibs.
                case EnemyType.Farmer1:
                case EnemyType.Farmer2:
                case EnemyType.Cheerleader1:
                case EnemyType.Jock1:
                case EnemyType.Cheerleader2:
                case EnemyType.ArmySoldier1:
                case EnemyType.Policeman1:
                case EnemyType.Policeman2:
                case EnemyType.ArmySoldier2:
                case EnemyType.Jock2:
                case EnemyType.TownLady1:
                case EnemyType.TownLady2:
                case EnemyType.TownMan1:
                case EnemyType.TownMan2:
                    {
                        // The direction vectors point right-up, left-up and straight up, because
                        // negative Y is up on the XNA screen. The straight-up piece has the
                        // largest Y magnitude, 1.2.
                        Gib gib1 = new Gib(GibType.Small, contentManager, new Vector2(1.0f, -1.0f));
                        Gib gib2 = new Gib(GibType.Small, contentManager, new Vector2(-1.0f, -1.0f));
                        Gib gib3 = new Gib(GibType.Small, contentManager, new Vector2(0.0f, -1.2f));
                        this.Gibs.Add(gib1);
                        this.Gibs.Add(gib2);
                        this.Gibs.Add(gib3);
                    }
                    break;
                // The two cows get four small gibs instead of three.
                case EnemyType.Cow1:
                case EnemyType.Cow2:
                    {
                        // The outer pair spreads wider (±1.2 on X) and the inner pair rises higher
                        // (-1.2 on Y) with a narrow ±0.4 spread.
                        Gib gib1 = new Gib(GibType.Small, contentManager, new Vector2(1.2f, -1.0f));
                        Gib gib2 = new Gib(GibType.Small, contentManager, new Vector2(-1.2f, -1.0f));
                        Gib gib3 = new Gib(GibType.Small, contentManager, new Vector2(-0.4f, -1.2f));
                        Gib gib4 = new Gib(GibType.Small, contentManager, new Vector2(0.4f, -1.2f));
                        this.Gibs.Add(gib1);
                        this.Gibs.Add(gib2);
                        this.Gibs.Add(gib3);
                        this.Gibs.Add(gib4);
                    }
                    break;
                // Mascot1 gets five small gibs, the most of any type.
                case EnemyType.Mascot1:
                    {
                        // The pieces go at ±0.7 and ±1.2 on X, plus one near-vertical piece at
                        // 0.2. All five move upward.
                        Gib gib1 = new Gib(GibType.Small, contentManager, new Vector2(0.7f, -1.0f));
                        Gib gib2 = new Gib(GibType.Small, contentManager, new Vector2(-0.7f, -1.0f));
                        Gib gib3 = new Gib(GibType.Small, contentManager, new Vector2(1.2f, -1.2f));
                        Gib gib4 = new Gib(GibType.Small, contentManager, new Vector2(-1.2f, -1.2f));
                        Gib gib5 = new Gib(GibType.Small, contentManager, new Vector2(0.2f, -1.2f));
                        this.Gibs.Add(gib1);
                        this.Gibs.Add(gib2);
                        this.Gibs.Add(gib3);
                        this.Gibs.Add(gib4);
                        this.Gibs.Add(gib5);
                    }
                    break;
                // Alien1 uses the same three directions as the humans, but with the Alien gib
                // type.
                case EnemyType.Alien1:
                    {
                        // Right-up, left-up and straight-up vectors, identical to the human set.
                        Gib gib1 = new Gib(GibType.Alien, contentManager, new Vector2(1.0f, -1.0f));
                        Gib gib2 = new Gib(GibType.Alien, contentManager, new Vector2(-1.0f, -1.0f));
                        Gib gib3 = new Gib(GibType.Alien, contentManager, new Vector2(0.0f, -1.2f));
                        this.Gibs.Add(gib1);
                        this.Gibs.Add(gib2);
                        this.Gibs.Add(gib3);
                    }
                    break;
            }

            // This is called only after both switches, so it sees every texture list and field in
            // its final per-type state.
            this.FixTextureAlpha();
            // The movement speed is captured after the switch so it reflects the type's value. For
            // example, Cow1 stores (5, 0) and BlueBird (200, 50). Vector2 is a struct, so later
            // changes to movementSpeed leave this copy alone.
            this.initialMovementSpeed = this.movementSpeed;
            // The timer is reset from the per-type frame time, which replaces the constant
            // assigned earlier. For example, TownMan1 ends at 0.15, while Cow1 keeps
            // INITIAL_IN_BEAM_FRAME_TIME.
            this.inBeamFrameTimer = this.inBeamFrameTime;
            // patrolTime starts from the type's initialPatrolTime. For example, ArmySoldier2 gets
            // 1.25, and types that never set it keep the 3.0 default.
            this.patrolTime = this.initialPatrolTime;
            // A debug texture is loaded last for every type, after all gameplay fields are set.
            this.red = contentManager.Load<Texture2D>(@"Debug\Red");
        }
    }
}
