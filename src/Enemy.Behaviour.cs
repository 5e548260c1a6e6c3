/*
 * Drives an enemy's behaviour during play: aiming and firing shots from muzzle offsets chosen by
 * enemy type, facing and patrol turns, falling under gravity, fall damage, death, respawn,
 * frame-based animation counters, and the voice and engine sound cues. The methods share the
 * enemy's mutable state (Position, Speed, CurrentDirection, CurrentStatus, CurrentMovementState,
 * Health and several countdown timers), so each one assumes the others have left it consistent.
 * Several call each other in a fixed chain: UpdateFalling ends in Killed when the enemy leaves the
 * level sideways, ApplyFallDamage calls Hit for a survivable landing, and Killed arms
 * respawnTimer, which RespawnEnemy counts down before restoring the starting values. Timers are
 * decremented by the elapsed time passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Abduction
{
    public partial class Enemy
    {
        //Fires shots at the UFO
        private void FireShot(UFO currentUFO, SoundBank soundBank)
        {
            // Restarts the interval between shots at its starting value whenever a shot is
            // actually fired.
            eachShotTime = initialEachShotTime;
            Vector2 shotDirection;
            // Both muzzles start at (0, 0) and keep that value if no branch below assigns them;
            // the alternate muzzle is only read for Turrent1.
            Vector2 shotPosition = new Vector2(0, 0);
            Vector2 alternateShotPosition = new Vector2(0, 0);

            switch (currentEnemyType)
            {
                case EnemyType.Mascot1:
                    // The comparison is exact vector equality, so any direction other than exactly
                    // (1, 0) uses the second offset.
                    if (CurrentDirection == new Vector2(1.0f , 0))
                    {
                        shotPosition = new Vector2(Position.X + 54, Position.Y + 45);
                    }
                    else
                    {
                        shotPosition = new Vector2(Position.X + 64, Position.Y + 45);
                    }
                    break;

                // Turrent1 has a pair of muzzles about 10 to 11 pixels apart horizontally, and one
                // pair for each of four exact directions: right, right-down diagonal, left and
                // left-down diagonal.
                case EnemyType.Turrent1:
                    if (CurrentDirection == new Vector2(1.0f, 0))
                    {
                        shotPosition = new Vector2(Position.X + 34, Position.Y + 7);
                        alternateShotPosition = new Vector2(Position.X + 45, Position.Y + 7);
                    }
                    else if (CurrentDirection == new Vector2(1.0f, 1.0f))
                    {
                        shotPosition = new Vector2(Position.X + 43, Position.Y + 15);
                        alternateShotPosition = new Vector2(Position.X + 54, Position.Y + 15);
                    }
                    else if (CurrentDirection == new Vector2(-1.0f, 0))
                    {
                        shotPosition = new Vector2(Position.X + 17, Position.Y + 7);
                        alternateShotPosition = new Vector2(Position.X + 28, Position.Y + 7);
                    }
                    else if (CurrentDirection == new Vector2(-1.0f, 1.0f))
                    {
                        shotPosition = new Vector2(Position.X + 9, Position.Y + 15);
                        alternateShotPosition = new Vector2(Position.X + 19, Position.Y + 15);
                    }
                    break;

                case EnemyType.PoliceHelicopter:
                    // The helicopter picks one of three muzzle heights from the UFO's Y relative
                    // to its own: more than 100 below gives +59, within 100 either way gives +47,
                    // anything higher gives +34. For example, with the helicopter at Y = 300 and
                    // the UFO at Y = 450, 450 > 400 selects the +59 muzzle.
                    if (CurrentDirection.X > 0)
                    {
                        if (currentUFO.Position.Y > Position.Y + 100)
                        {
                            shotPosition = new Vector2(Position.X + 216, Position.Y + 59);
                        }
                        else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                        {
                            shotPosition = new Vector2(Position.X + 222, Position.Y + 47);
                        }
                        else
                        {
                            shotPosition = new Vector2(Position.X + 216, Position.Y + 34);
                        }
                    }
                    else
                    {
                        // Facing left uses the same three height bands with X offsets nearer the
                        // left side of the sprite.
                        if (currentUFO.Position.Y > Position.Y + 100)
                        {
                            shotPosition = new Vector2(Position.X + 96, Position.Y + 59);
                        }
                        else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                        {
                            shotPosition = new Vector2(Position.X + 90, Position.Y + 47);
                        }
                        else
                        {
                            shotPosition = new Vector2(Position.X + 96, Position.Y + 34);
                        }
                    }
                    break;

                case EnemyType.Tank1:
                    // Unlike the helicopter, the tank compares the UFO's Y against fixed values
                    // rather than its own position. A UFO at Y = 700 is not above 800 but is above
                    // 600, so facing right the shot leaves from (+178, +20).
                    if (CurrentDirection.X > 0)
                    {
                        if (currentUFO.Position.Y > 800)
                        {
                            shotPosition = new Vector2(Position.X + 192, Position.Y + 50);
                        }
                        else if (currentUFO.Position.Y > 600)
                        {
                            shotPosition = new Vector2(Position.X + 178, Position.Y + 20);
                        }
                        else
                        {
                            shotPosition = new Vector2(Position.X + 160, Position.Y + 0);
                        }
                    }
                    else
                    {
                        if (currentUFO.Position.Y > 800)
                        {
                            shotPosition = new Vector2(Position.X + 0, Position.Y + 48);
                        }
                        else if (currentUFO.Position.Y > 600)
                        {
                            shotPosition = new Vector2(Position.X + 12, Position.Y + 21);
                        }
                        else
                        {
                            shotPosition = new Vector2(Position.X + 29, Position.Y + 0);
                        }
                    }
                    break;
                // Every type without its own case uses a single muzzle near the top of the sprite,
                // on the right edge when facing exactly right and on the left edge otherwise.
                default:
                    if (CurrentDirection == new Vector2(1.0f, 0))
                    {
                        shotPosition = new Vector2(Position.X + 20, Position.Y + 3);
                    }
                    else
                    {
                        shotPosition = new Vector2(Position.X + 3, Position.Y + 3);
                    }
                    break;
            }

            // Shots aim at the UFO's middle from the muzzle rather than from the enemy's Position,
            // and the direction is normalised so its length is 1 and shot speed comes from
            // CurrentShots.
            shotDirection = Vector2.Normalize(currentUFO.MiddlePosition - shotPosition);
            CurrentShots.FireShot(shotPosition, shotDirection, soundBank);
            // The second Turrent1 shot reuses the primary muzzle's direction, so the pair travels
            // in parallel instead of converging on the UFO.
            if (currentEnemyType == EnemyType.Turrent1)
            {
                CurrentShots.FireShot(alternateShotPosition, shotDirection, soundBank);
            }
        }

        /// <summary>
        /// Killed sets Dead and then Disabled for five heavy types, and RespawnEnemy sets Active
        /// again.
        /// </summary>
        public enum Status
        {
            Active,
            Dead,
            Disabled,
            Expired,
        }

        /// <summary>
        /// Within these methods Captured is set by UpdateCapture, Falling by UpdateFalling, Walking
        /// or Flying by RespawnEnemy and Protecting by Protect. The tank engine sound plays only
        /// while Walking.
        /// </summary>
        public enum MovementState
        {
            Falling,
            Shooting,
            Walking,
            Captured,
            Flying,
            Protecting,
            Ducking,
            KnockedOut,
            Stopped,
        }

        /// <summary>
        /// Every type has an explicit value from 1 to 27 with no gaps, so inserting or reordering
        /// members would change the integer each name stands for.
        /// </summary>
        public enum EnemyType
        {
            Farmer1 = 1,
            Cow1 = 2,
            Farmer2 = 3,
            BlueBird = 4,
            RedBird = 5,
            Cheerleader1 = 6,
            Jock1 = 7,
            Cheerleader2 = 8,
            Cow2 = 9,
            PickupTruck = 10,
            ArmySoldier1 = 11,
            Policeman1 = 12,
            Policeman2 = 13,
            ArmySoldier2 = 14,
            Mascot1 = 15,
            Jock2 = 16,
            TownLady1 = 17,
            TownLady2 = 18,
            PoliceHelicopter = 19,
            TownMan1 = 20,
            TownMan2 = 21,
            Alien1 = 22,
            Turrent1 = 23,
            Bunker = 24,
            Bat1 = 25,
            Tank1 = 26,
            Chicken1 = 27,
        }

        //Enemy's type of class
        public enum EnemyClass
        {
            /// <summary>
            /// Only Soldier is numbered explicitly; the rest follow as 2 to 5.
            /// </summary>
            Soldier = 1,
            Helpless,
            Bird,
            Vehicle,
            Stationary,
        }

        //Updates the enemy's daze timers and counters
        private void UpdateDazed(float elapsedTime)
        {
            // DazeTimer runs down without a floor and can go negative. ApplyFallDamage sets it to
            // dazeAmount, and Killed and RespawnEnemy clear it.
            DazeTimer -= elapsedTime;
            // dazedIndex steps through 0..dazedIndexMax, moving once per dazedCounterMax of time
            // and wrapping after the maximum. With a maximum of 3 the sequence is 0, 1, 2, 3, 0.
            // The update that reloads the counter subtracts no time.
            if (dazedCounter > 0)
            {
                dazedCounter -= elapsedTime;
            }
            else
            {
                dazedCounter = dazedCounterMax;
                dazedIndex++;
                if (dazedIndex > dazedIndexMax)
                {
                    dazedIndex = 0;
                }
            }
        }

        //Updates walking animations for the enemy
        private void UpdateWalkingAnimationTimer(float elapsedTime)
        {
            // The frame advances on the first update after the timer has gone below zero, and the
            // reload ignores the overshoot. Frames run 0..MaxWalkingFrame inclusive.
            // animationTimer and currentFrame are also used by the flying animation, so switching
            // between the two carries the timer and frame over.
            if (animationTimer < 0)
            {
                animationTimer = WalkingTimer;
                currentFrame++;
                if (currentFrame > MaxWalkingFrame)
                {
                    currentFrame = 0;
                }
            }
            else
            {
                animationTimer -= elapsedTime;
            }
        }

        //Update flying animation for the enemy
        private void UpdateFlyingAnimationTimer(float elapsedTime)
        {
            // Uses the same timer and frame counter as walking, but with flyingFrameTime as the
            // period and MaxFlyingFrame as the last frame before wrapping to 0.
            if (animationTimer < 0)
            {
                animationTimer = flyingFrameTime;
                currentFrame++;
                if (currentFrame > MaxFlyingFrame)
                {
                    currentFrame = 0;
                }
            }
            else
            {
                animationTimer -= elapsedTime;
            }
        }

        //Keeps the enemy within the level
        private void KeepWithinLevel()
        {
            // Reverses only when the direction is exactly horizontal. The right limit subtracts
            // Width so the whole sprite stays inside LEVEL_WIDTH, while the left limit tests
            // Position.X against 0. Diagonal or vertical directions are never turned here.
            if (CurrentDirection == new Vector2(1.0f, 0) && Position.X > LEVEL_WIDTH - Width)
            {
                CurrentDirection *= -1.0f;
            }
            else if (CurrentDirection == new Vector2(-1.0f, 0) && Position.X < 0)
            {
                CurrentDirection *= -1.0f;
            }
        }

        //The captured enemy's counter for shaking
        private void UpdateCapture(float elapsedTime)
        {
            // The state is forced to Captured on every call. capturedDirectionLeft flips once
            // every CAPTURE_ANIMATION_TIME, which gives the captured enemy its back-and-forth
            // shake.
            CurrentMovementState = MovementState.Captured;
            if (capturedCounter > 0)
            {
                capturedCounter -= elapsedTime;
            }
            else
            {
                capturedCounter = CAPTURE_ANIMATION_TIME;
                capturedDirectionLeft = !capturedDirectionLeft;
            }
        }

        //Sets the enemy's direction to face towards the UFO
        private void SetEnemyDirection(UFO currentUFO)
        {
            // Compares horizontal centres only. If the two centres are equal the enemy faces left.
            // EnemyRectangle.Width is an int, so its half is rounded down (a width of 45 gives
            // 22).
            float UFOCenter = currentUFO.Position.X + currentUFO.Width / 2;
            float EnemyCenter = Position.X + EnemyRectangle.Width / 2;

            if (UFOCenter > EnemyCenter)
            {
                CurrentDirection = new Vector2(1.0f, 0);
            }
            else
            {
                CurrentDirection = new Vector2(-1.0f, 0);
            }
        }

        //Update enemy once it has fallen off the level
        private void UpdateFalling(float elapsedTime, UFO currentUFO, Level currentLevel)
        {
            // A captured enemy is carried sideways at half the UFO's horizontal speed with no
            // vertical speed. Otherwise gravity is added to the vertical speed each update. The
            // state is overwritten with Falling below, so the captured branch applies only if the
            // state was set to Captured again before the next call.
            if (CurrentMovementState == MovementState.Captured)
            {
                Speed = new Vector2(currentUFO.Speed.X / 2, 0);
            }
            else
            {
                Speed = new Vector2(Speed.X, Speed.Y + GameObject.Gravity * elapsedTime);
            }
            // Simple Euler step: with Speed.Y = 300 and elapsedTime = 0.02 the enemy moves 6 units
            // down this update.
            Position += Speed * elapsedTime;

            // Mascot1 is clamped into 0..LEVEL_WIDTH - Width, so it cannot be pushed out sideways.
            if (currentEnemyType == EnemyType.Mascot1)
            {
                if (Position.X > LEVEL_WIDTH - Width)
                {
                    Position = new Vector2(LEVEL_WIDTH - Width, Position.Y);
                }
                else if (Position.X < 0)
                {
                    Position = new Vector2(0, Position.Y);
                }
            }
            
            CurrentMovementState = MovementState.Falling;
            // The enemy counts as off the level once it is entirely left of 0 (Position.X below
            // -Width, for example below -40 for a width of 40) or its left edge passes
            // LevelSize.X.
            if (Position.X < -Width || Position.X > currentLevel.LevelSize.X)
            {
                // Mascot1 is pulled back inside instead of dying, using LevelSize.X for the right
                // edge here rather than LEVEL_WIDTH.
                if (currentEnemyType == EnemyType.Mascot1)
                {
                    if (Position.X < 0)
                    {
                        Position = new Vector2(0, Position.Y);
                    }
                    if (Position.X > currentLevel.LevelSize.X)
                    {
                        Position = new Vector2(currentLevel.LevelSize.X - Width, Position.Y);
                    }
                }
                else
                {
                    // Soldier kills are counted on the UFO before Killed runs, and Killed also
                    // adds points and the general kill count.
                    if (currentEnemyClass == EnemyClass.Soldier)
                    {
                        currentUFO.SoldierKillCounter += 1;
                    }
                    Killed(currentUFO);
                }
            }
        }

        //Checks if the enemy is within it's patrol distance
        private void CheckPatrolDistance(UFO currentUFO)
        {
            // Measures the absolute horizontal distance from where the current patrol leg started.
            // Vertical travel is ignored.
            float xDistance = patrolStartPosition.X - Position.X;

            if (xDistance < 0)
            {
                xDistance *= -1.0f;
            }

            // Once the leg exceeds patrolDistance the enemy turns, and the leg restarts from the
            // current position. With patrolDistance 200 and a start at X = 100, the turn happens
            // once X passes 300 (or drops below -100).
            if (xDistance > patrolDistance)
            {
                // Tanks turn to face the UFO instead of simply reversing, so they can keep heading
                // the same way if the UFO is still ahead.
                if (currentEnemyType == EnemyType.Tank1)
                {
                    if (Position.X > currentUFO.Position.X)
                    {
                        CurrentDirection = new Vector2(-1.0f, 0);
                    }
                    else
                    {
                        CurrentDirection = new Vector2(1.0f, 0);
                    }
                } 
                else
                {
                    CurrentDirection = -1.0f * CurrentDirection;
                }
                patrolStartPosition = Position;
            }
        }

        //Checks if the enemy is within it's flight range
        private void CheckFlightDistance()
        {
            // Despite its name, yDistance holds the horizontal distance from flightStartPosition.
            // Exceeding flightPatrolDistance inverts the vertical speed, making the flyer bob up
            // and down as it travels sideways.
            float yDistance = flightStartPosition.X - Position.X;

            if (yDistance < 0)
            {
                yDistance *= -1.0f;
            }

            if (yDistance > flightPatrolDistance)
            {
                Speed = new Vector2(Speed.X, Speed.Y * -1.0f);
                flightStartPosition = Position;
            }
        }

        //Respawns the enemy off screen
        private void RespawnEnemy(UFO currentUFO, float elapsedTime, Blocks levelBlocks, List<Rectangle> collissionRectangles)
        {
            // respawnTimer is armed by Killed and counts down here even while other conditions
            // block the respawn.
            if (respawnTimer > 0)
            {
                respawnTimer -= elapsedTime;
            }

            // Uses straight-line distance between the UFO and the enemy's starting point. With the
            // UFO at (1500, 300) and the start at (200, 300) the distance is 1300, which is over
            // 1280 and lets the respawn proceed.
            Vector2 distanceFromInitialPosition = currentUFO.Position - initialPosition;
            float distance = distanceFromInitialPosition.Length();

            // Respawn needs all three conditions together: allowRespawn set, the UFO far from the
            // spawn point, and the timer expired. CurrentStatus is not checked here.
            if (allowRespawn && distance > 1280 && respawnTimer <= 0)
            {
                Rectangle initialPositionRectangle = new Rectangle(Convert.ToInt32(initialPosition.X), Convert.ToInt32(initialPosition.Y), Width, Height);
                CurrentStatus = Status.Active;
                // Birds come back Flying and every other class comes back Walking.
                if (currentEnemyClass != EnemyClass.Bird)
                {
                    CurrentMovementState = MovementState.Walking;
                }
                else
                {
                    CurrentMovementState = MovementState.Flying;
                }
                // Restores position, health, speed and pickup and daze state to their starting
                // values so nothing from the previous life carries over.
                Position = initialPosition;
                Health = initialHealth;
                PickedUp = false;
                DazeTimer = 0;
                Speed = initialMovementSpeed;
            }
        }

        //Applies fall damage from terrain based on fall speed
        private void ApplyFallDamage(SoundBank soundBank, UFO currentUFO, bool EnableEarthlingVoices)
        {
            // Only landings faster than MIN_DAMAGE_SPEED do anything. Slower ones just fall
            // through to the speed reset at the end.
            if (Speed.Y > MIN_DAMAGE_SPEED)
            {
                // The expression reduces to -Speed.Y / 800. At Speed.Y = 400 it gives -0.5, times
                // 60 is -30 health. Convert.ToInt32 rounds to the nearest integer, with halves
                // going to the even neighbour.
                float fallDamage = ((800.0f - Speed.Y) / 800.0f) - 1.0f;
                // Mascot1 takes no health loss but is still dazed.
                if (currentEnemyType != EnemyType.Mascot1)
                {
                    Health += Convert.ToInt32(fallDamage * 60);
                }
                DazeTimer = dazeAmount;
                // A fatal landing plays the splat, rumbles and counts a soldier kill, but does not
                // call Killed or change CurrentStatus.
                if (Health <= 0)
                {
                    soundBank.PlayCue("Splat");
                    currentUFO.RumbleObject.Rumble_EnemyKilled(currentUFO.CurrentPlayerIndex);
                    if (currentEnemyClass == EnemyClass.Soldier)
                    {
                        currentUFO.SoldierKillCounter += 1;
                    }
                }
                else
                {
                    // The dazed rumble is sent only when the UFO has a player index. The killed
                    // rumble above has no such check.
                    if (currentUFO.CurrentPlayerIndex != null)
                    {
                        currentUFO.RumbleObject.Rumble_EnemyDazed(currentUFO.CurrentPlayerIndex);
                    }
                    Hit(soundBank, EnableEarthlingVoices);
                }
            }
            // Every landing, damaging or not, replaces the accumulated fall velocity with the
            // starting movement speed.
            Speed = initialMovementSpeed;
        }

        //Plays enemy's current death animation
        private void Killed(UFO currentUFO)
        {
            // Dead is set first, and for the heavy types it is replaced with Disabled at the end.
            CurrentStatus = Status.Dead;
            if (CurrentEnemyType != EnemyType.Bunker)
            {
                // The explosion is centred using previousTexture's size, while the gibs are
                // centred using Width and Height.
                DeathParticles.StartExplosion(new Vector2(Position.X + previousTexture.Width / 2, Position.Y + previousTexture.Height / 2), Position);
                Vector2 gibPosition = new Vector2(Position.X + Width / 2, Position.Y + Height / 2);
                foreach (Gib g in Gibs)
                {
                    // Random.Next(-5, 5) returns -5 to 4 because the upper bound is excluded,
                    // giving horizontal gib speeds from -0.5 to 0.4.
                    float randomXspeed = Convert.ToInt64(newRandom.Next(-5, 5)) * 0.1f;
                    g.Position = gibPosition;
                    g.LaunchGib(randomXspeed);
                }
            }
            else
            {
                // The bunker explodes from a fixed offset instead of its centre, and it launches
                // no gibs.
                DeathParticles.StartExplosion(new Vector2(Position.X + 150 , Position.Y + 5), Position);
            }
            // Arms the countdown that RespawnEnemy waits on, and clears daze, pickup and hit
            // cooldown so a respawned enemy starts fresh.
            respawnTimer = respawnTimerInitialAmount;
            DazeTimer = 0;
            PickedUp = false;
            HitCooldown = 0;
            currentUFO.Points += points;
            currentUFO.KilledCounter += 1;
            // These five types end up Disabled rather than Dead.
            if (currentEnemyType == EnemyType.Mascot1 || currentEnemyType == EnemyType.PickupTruck || currentEnemyType == EnemyType.PoliceHelicopter || currentEnemyType == EnemyType.Tank1 || currentEnemyType == EnemyType.Turrent1)
            {
                CurrentStatus = Status.Disabled;
            }
        }

        //Keeps track if the enemy is on the ground. If it is, it sets position
        private bool isOnGround(Blocks levelBlocks, List<Rectangle> collissionRectangles)
        {
            // Any ground contact snaps the enemy so its bottom sits at Y = 1120, a fixed ground
            // line, whichever rectangle was hit. A height of 64 gives Y = 1056.
            if (CheckLevelCollission(levelBlocks, GroundRectangle, collissionRectangles))
            {
                onGround = true;
                Position = new Vector2(Position.X, (1120 - Height));
                return true;
            } 
            else
            {
                onGround = false;
                return false;
            }
        }

        //Checks for collissions within the level
        private bool CheckLevelCollission(Blocks levelBlocks, Rectangle thisEnemyRectangle, List<Rectangle> collissionRectangles)
        {
            // Returns on the first intersecting rectangle in list order and records that
            // rectangle's top-left corner. An empty list returns false and leaves
            // lastGroundCollission unchanged.
            foreach(Rectangle r in collissionRectangles)
            {
                if (thisEnemyRectangle.Intersects(r))
                {
                    lastGroundCollission = new Vector2(r.X, r.Y);
                    return true;
                }
            }
            return false;
        }

        //Update enemy once it has been hit
        public void Hit(SoundBank soundBank, bool EnableEarthlingVoices)
        {
            // Shows the health bar for a while and sets HitCooldown whether or not voices are
            // enabled. Only the cue depends on EnableEarthlingVoices.
            ShowHealthCooldown = INITIAL_HEALTHBAR_TIMER;

            if (EnableEarthlingVoices)
            {
                // Types with no case here, such as the birds, Bat1, Bunker and Alien-free classes,
                // play nothing when hit.
                switch (currentEnemyType)
                {
                    case EnemyType.Cow1:
                    case EnemyType.Cow2:
                        soundBank.PlayCue("Moo");
                        break;
                    case EnemyType.Farmer1:
                    case EnemyType.Farmer2:
                        soundBank.PlayCue("FarmerOuch");
                        break;
                    case EnemyType.Mascot1:
                        soundBank.PlayCue("MascotHurt");
                        break;
                    case EnemyType.Chicken1:
                        soundBank.PlayCue("Chicken");
                        break;
                    case EnemyType.Cheerleader1:
                    case EnemyType.Cheerleader2:
                        soundBank.PlayCue("CheerleaderScream");
                        break;
                    case EnemyType.Jock1:
                    case EnemyType.Jock2:
                        soundBank.PlayCue("JockOuch");
                        break;
                    case EnemyType.TownMan1:
                    case EnemyType.TownMan2:
                        soundBank.PlayCue("TownManOuch");
                        break;
                    case EnemyType.TownLady1:
                    case EnemyType.TownLady2:
                        soundBank.PlayCue("TownLadyOuch");
                        break;
                    case EnemyType.PickupTruck:
                    case EnemyType.PoliceHelicopter:
                    case EnemyType.Turrent1:
                    case EnemyType.Tank1:
                        // Vehicles only make a sound when this hit leaves them at zero health or
                        // less, so damage must already be applied to Health before Hit is called
                        // for the explosion cue to play.
                        if (Health <= 0)
                        {
                            soundBank.PlayCue("UFOExplode");
                        }
                        break;
                    case EnemyType.Policeman1:
                    case EnemyType.Policeman2:
                        soundBank.PlayCue("PoliceOuch");
                        break;
                    case EnemyType.Alien1:
                        soundBank.PlayCue("AlienOuch");
                        break;
                    case EnemyType.ArmySoldier1:
                    case EnemyType.ArmySoldier2:
                        soundBank.PlayCue("ArmyMenOuch");
                        break;
                }
            }
            HitCooldown = DEFAULT_HIT_COOLDOWN;
        }

        //Plays pickup sounds when enemy has been picked up
        private void PlayPickedUpSound(SoundBank soundBank, bool EnableEarthlingVoices)
        {
            if (EnableEarthlingVoices)
            {
                // voiceTimer limits how often pickup lines play. It is only reset here, when a cue
                // is attempted. The cooldown also restarts for types that have no case below and
                // stay silent.
                if (voiceTimer <= 0)
                {
                    voiceTimer = VOICE_COOLDOWN;
                    switch (currentEnemyType)
                    {
                        case EnemyType.Cow1:
                        case EnemyType.Cow2:
                            soundBank.PlayCue("Moo");
                            break;
                        case EnemyType.Farmer1:
                        case EnemyType.Farmer2:
                            // Random.Next(1, 9) returns 1 to 8, so each of the eight farmer lines
                            // is equally likely.
                            switch (newRandom.Next(1, 9))
                            {
                                case 1:
                                    soundBank.PlayCue("FarmerPutMeDown");
                                    break;
                                case 2:
                                    soundBank.PlayCue("FarmerOhNo");
                                    break;
                                case 3:
                                    soundBank.PlayCue("FarmerWhyMe");
                                    break;
                                case 4:
                                    soundBank.PlayCue("FarmerComeUpThere");
                                    break;
                                case 5:
                                    soundBank.PlayCue("FarmerThisCantBeGood");
                                    break;
                                case 6:
                                    soundBank.PlayCue("FarmerMars");
                                    break;
                                case 7:
                                    soundBank.PlayCue("FarmerMyLiver");
                                    break;
                                case 8:
                                    soundBank.PlayCue("FarmerYeeHaw");
                                    break;
                                default:
                                    soundBank.PlayCue("FarmerPutMeDown");
                                    break;
                            }
                            break;
                        case EnemyType.Mascot1:
                            soundBank.PlayCue("MascotPickedUp");
                            break;
                        case EnemyType.Chicken1:
                            soundBank.PlayCue("Chicken");
                            break;
                        case EnemyType.Cheerleader1:
                        case EnemyType.Cheerleader2:
                            // Next(1, 5) yields 1 to 4, one value for each cheerleader cue.
                            switch (newRandom.Next(1, 5))
                            {
                                case 1:
                                    soundBank.PlayCue("CheerleaderOhNo");
                                    break;
                                case 2:
                                    soundBank.PlayCue("CheerleaderLeaveMeAlone");
                                    break;
                                case 3:
                                    soundBank.PlayCue("CheerleaderHelp");
                                    break;
                                case 4:
                                    soundBank.PlayCue("CheerleaderScream");
                                    break;
                                default:
                                    soundBank.PlayCue("CheerleaderScream");
                                    break;
                            }
                            break;
                        case EnemyType.Jock1:
                        case EnemyType.Jock2:
                            // Next(1, 6) yields 1 to 5, one value for each jock cue.
                            switch (newRandom.Next(1, 6))
                            {
                                case 1:
                                    soundBank.PlayCue("JockNotCoolBro");
                                    break;
                                case 2:
                                    soundBank.PlayCue("JockKnockItOff");
                                    break;
                                case 3:
                                    soundBank.PlayCue("JockLookingForAFight");
                                    break;
                                case 4:
                                    soundBank.PlayCue("JockPutMeDown");
                                    break;
                                case 5:
                                    soundBank.PlayCue("JockKillMe");
                                    break;
                                default:
                                    soundBank.PlayCue("JockNotCoolBro");
                                    break;
                            }
                            break;
                        case EnemyType.TownMan1:
                        case EnemyType.TownMan2:
                            // Next(1, 7) yields 1 to 6, one value for each town man cue.
                            switch (newRandom.Next(1, 7))
                            {
                                case 1:
                                    soundBank.PlayCue("TownManThatsNotCool");
                                    break;
                                case 2:
                                    soundBank.PlayCue("TownManImTelling");
                                    break;
                                case 3:
                                    soundBank.PlayCue("TownManIDontBelieve");
                                    break;
                                case 4:
                                    soundBank.PlayCue("TownManIWetMySelf");
                                    break;
                                case 5:
                                    soundBank.PlayCue("TownManWorstDayEver");
                                    break;
                                case 6:
                                    soundBank.PlayCue("TownManNoDie");
                                    break;
                                default:
                                    soundBank.PlayCue("TownManThatsNotCool");
                                    break;
                            }
                            break;
                        case EnemyType.TownLady1:
                        case EnemyType.TownLady2:
                            // Next(1, 4) yields 1 to 3, one value for each town lady cue.
                            switch (newRandom.Next(1, 4))
                            {
                                case 1:
                                    soundBank.PlayCue("TownLadyDontTouchMe");
                                    break;
                                case 2:
                                    soundBank.PlayCue("TownLadyNoOneLovesYou");
                                    break;
                                case 3:
                                    soundBank.PlayCue("TownLadyGoAway");
                                    break;
                                default:
                                    soundBank.PlayCue("TownLadyDontTouchMe");
                                    break;
                            }
                            break;
                        case EnemyType.Policeman1:
                        case EnemyType.Policeman2:
                            // Next(1, 6) yields 1 to 5, one value for each police cue.
                            switch (newRandom.Next(1, 6))
                            {
                                case 1:
                                    soundBank.PlayCue("PoliceIAmTheLaw");
                                    break;
                                case 2:
                                    soundBank.PlayCue("PoliceRegretThis");
                                    break;
                                case 3:
                                    soundBank.PlayCue("PoliceRespect");
                                    break;
                                case 4:
                                    soundBank.PlayCue("PoliceBest");
                                    break;
                                case 5:
                                    soundBank.PlayCue("PoliceKillYou");
                                    break;
                                default:
                                    soundBank.PlayCue("PoliceIAmTheLaw");
                                    break;
                            }
                            break;
                        case EnemyType.Alien1:
                            // Next(1, 6) yields 1 to 5, one value for each alien cue.
                            switch (newRandom.Next(1, 6))
                            {
                                case 1:
                                    soundBank.PlayCue("AlienSaveMe");
                                    break;
                                case 2:
                                    soundBank.PlayCue("AlienFreedom");
                                    break;
                                case 3:
                                    soundBank.PlayCue("AlienWeComeInPeace");
                                    break;
                                case 4:
                                    soundBank.PlayCue("Roswell");
                                    break;
                                case 5:
                                    soundBank.PlayCue("AlienPhoneHome");
                                    break;
                                default:
                                    soundBank.PlayCue("AlienSaveMe");
                                    break;
                            }
                            break;
                        case EnemyType.ArmySoldier1:
                        case EnemyType.ArmySoldier2:
                            // Next(1, 6) yields 1 to 5, one value for each soldier cue.
                            switch (newRandom.Next(1, 6))
                            {
                                case 1:
                                    soundBank.PlayCue("ArmyMenAlienScum");
                                    break;
                                case 2:
                                    soundBank.PlayCue("ArmyMenBest");
                                    break;
                                case 3:
                                    soundBank.PlayCue("ArmyMenKillYou");
                                    break;
                                case 4:
                                    soundBank.PlayCue("ArmyMenPay");
                                    break;
                                case 5:
                                    soundBank.PlayCue("ArmyMenAliensSuck");
                                    break;
                                default:
                                    soundBank.PlayCue("ArmyMenAlienScum");
                                    break;
                            }
                            break;
                    }
                }
            }
        }
        
        //Puts npc shield on
        public void Protect()
        {
            // Enters the shielded state and restarts its timer. Calling it again while already
            // protecting extends the shield to the full time.
            CurrentMovementState = MovementState.Protecting;
            protectingTimer = INITIAL_PROTECTING_TIMER;
        }

        //Plays the helicopter sound
        public void PlayHelicopter(SoundBank soundBank)
        {
            // A new cue is fetched only when the current one has stopped, because an XACT Cue that
            // has finished cannot be played again. helicopterSound must already hold a Cue before
            // the first call, since IsPlaying is read on it.
            if (currentEnemyType == EnemyType.PoliceHelicopter && CurrentStatus == Status.Active)
            {
                if (!helicopterSound.IsPlaying)
                {
                    helicopterSound = soundBank.GetCue("Helicopter1");
                    helicopterSound.Play();
                }
            }
            // Any status other than Active, including Dead and Disabled, cuts the rotor sound at
            // once.
            if (currentEnemyType == EnemyType.PoliceHelicopter && CurrentStatus != Status.Active)
            {
                helicopterSound.Stop(AudioStopOptions.Immediate);
            }
        }

        //Plays the tanks sound
        public void PlayTank(SoundBank soundBank)
        {
            // The engine loops only while the tank is active and in the Walking state. Like the
            // helicopter, tankSound must already hold a Cue before the first call.
            if (currentEnemyType == EnemyType.Tank1 && CurrentStatus == Status.Active && CurrentMovementState == MovementState.Walking)
            {
                if (!tankSound.IsPlaying)
                {
                    tankSound = soundBank.GetCue("TankMoving");
                    tankSound.Play();
                }
            }
            // Stopping, being knocked out or leaving Active silences the tank immediately.
            if (currentEnemyType == EnemyType.Tank1 && (CurrentStatus != Status.Active || CurrentMovementState != MovementState.Walking))
            {
                tankSound.Stop(AudioStopOptions.Immediate);
            }
        }

        //Stops the Tank and Helicopter sounds
        public void StopLoopingSounds()
        {
            // Stops both cues whatever the enemy type, so both fields must hold a Cue even for
            // enemies that are neither a helicopter nor a tank.
            helicopterSound.Stop(AudioStopOptions.Immediate);
            tankSound.Stop(AudioStopOptions.Immediate);
        }
    }
}
