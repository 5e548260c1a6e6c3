/*
 * Runs one frame of an enemy's life. The first part runs for every status: sounds, shots,
 * particles, gibs, the floating "abducted" message and the health-bar timer. The rest runs only
 * for Active enemies and branches on the enemy class. Earthlings and birds can be lifted by the
 * UFO's tractor beam and are scored and reset when they reach the UFO; otherwise they fall, walk,
 * duck, shoot or fly. Vehicles, the police helicopter and stationary enemies each use their own
 * helper. The frame's beam contact is recorded in inBeam, which is cleared before the class switch
 * and read after it to grow or reset LiftTimer; LiftTimer is compared with Weight, so heavier
 * enemies must stay in the beam longer before they rise.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Abduction
{
    public partial class Enemy
    {
        /// <summary>
        /// updates the Enemy
        /// </summary>
        /// <param name="gameTime">the time elapsed since the last update</param>
        /// <param name="currentLevel">the current level that the Enemy is in</param>
        public void Update(GameTime gameTime, Level currentLevel, UFO currentUFO, SoundBank soundBank,
            List<Rectangle> collissionRectangles, bool EnableShooting, Enemies currentEnemies, bool EnableEarthlingVoices,
                Awardments currentAwardments, Camera currentCamera)
        {
            // The frame time is converted to seconds once. Every timer, speed and particle step
            // below is scaled by it, so speeds are in units per second.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Play helicopter sound
            PlayHelicopter(soundBank);
            // The sound helpers are called before the status check, so they run every frame
            // whatever CurrentStatus is.
            PlayTank(soundBank);

            // Update the shots
            CurrentShots.Update(gameTime, currentLevel, currentUFO, soundBank, collissionRectangles, currentEnemies);

            // Update the DeathParticles & abductionParticles
            DeathParticles.Update(elapsedTime);
            // Both particle systems are advanced whatever the status. A burst started at the
            // moment of abduction, when the status becomes Dead, therefore keeps animating
            // afterwards.
            abductionParticles.Update(elapsedTime);

            // Every gib in the list is advanced each frame, also whatever the enemy's status.
            foreach (Gib gib in Gibs)
                gib.Update(gameTime, currentCamera);

            // Update the "abducted" message
            if (displayAbductionTimer > 0)
            {
                // The timer is set to INITIAL_ABDUCTION_DISPLAY_TIME when the enemy is abducted
                // and counts down here. It can dip slightly below zero on the last tick, which the
                // > 0 test allows for.
                displayAbductionTimer -= elapsedTime;
                // Y decreases at ABDUCTION_MESSAGE_SPEED units per second, so the message drifts
                // upward from its start above the UFO.
                abductionPosition = new Vector2(abductionPosition.X, abductionPosition.Y - elapsedTime * ABDUCTION_MESSAGE_SPEED);
            }

            #region updateHealthCooldown
            // The health-display timer counts down for every status, unlike HitCooldown and
            // voiceTimer below, which only tick while Active.
            if (ShowHealthCooldown > 0f)
            {
                ShowHealthCooldown -= elapsedTime;
            }
            #endregion

            // Only update if Active
            if (CurrentStatus == Status.Active)
            {
                #region updateInBeamFrames
                // This reads inBeam as the previous frame left it, because it is cleared a few
                // lines further down and only set again inside the class switch. The beam
                // animation therefore trails capture by one frame.
                if (inBeam)
                {
                    if (inBeamFrameTimer > 0f)
                    {
                        inBeamFrameTimer -= elapsedTime;
                    }
                    else
                    {
                        // When the frame timer expires, the animation steps one frame and the
                        // timer restarts at inBeamFrameTime. With three textures the frames run 0,
                        // 1, 2, 0.
                        inBeamFrame++;
                        inBeamFrameTimer = inBeamFrameTime;
                        // This wraps the frame index once it passes the last texture. With an
                        // empty inBeamTextures list, Count - 1 is -1, so the index is reset to 0
                        // on every step.
                        if (inBeamFrame > inBeamTextures.Count - 1)
                        {
                            inBeamFrame = 0;
                        }
                    }
                }
                #endregion

                #region updateHitCooldown
                // HitCooldown only counts down while the enemy is Active, so it stays frozen while
                // the enemy is dead or respawning.
                if (HitCooldown > 0f)
                {
                    HitCooldown -= elapsedTime;
                }
                #endregion

                #region updateVoiceTimer
                // voiceTimer also counts down only while Active.
                if (voiceTimer > 0)
                {
                    voiceTimer -= elapsedTime;
                }
                #endregion

                // Reset inBeam
                inBeam = false;

                // The movement state is saved before any branch changes it. The beam branches
                // compare against this copy so the pick-up sound plays only on the first captured
                // frame.
                PreviousMovementState = CurrentMovementState;
                // The UFO bounds are rounded to whole units. Convert.ToInt32 rounds halves to
                // even. Only the soldier detection test below uses this rectangle.
                Rectangle ufoBoundingBox = new Rectangle(Convert.ToInt32(currentUFO.Position.X), Convert.ToInt32(currentUFO.Position.Y),
                    currentUFO.Width, currentUFO.Height);

                // Determine what to do based upon ClassType
                switch (currentEnemyClass)
                {
                    // Soldiers and helpless earthlings share the beam, falling and ground logic.
                    // They differ in how high the beam can carry them and in whether they
                    // patrol-and-shoot.
                    case EnemyClass.Soldier:
                        case EnemyClass.Helpless:
                            #region abducting Earthling
                            // An enemy counts as in the beam only when the UFO is Active, its beam
                            // has a positive height, and the enemy's CaptureRectangle overlaps the
                            // beam's enemy rectangle.
                            if (currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.TractorBeamHeight > 0 &&
                                CaptureRectangle.Intersects(currentUFO.TractorBeamEnemyRectange()))
                            {
                                // The UFO's current load is computed from the enemies and the
                                // level blocks and is compared with MaxWeight below.
                                float ufoWeight = currentUFO.GetWeight(currentEnemies, currentLevel.LevelBlocks);
                                inBeam = true;
                                // Lifting needs two things. First, the enemy has been beamed for
                                // longer than its Weight in seconds, or it is already moving down
                                // (Speed.Y > 0). Second, it is already Captured, or adding its
                                // Weight keeps the load within MaxWeight. Example: Weight 2, load
                                // 9, MaxWeight 10 gives 11 > 10, so a new earthling is refused,
                                // while one already Captured keeps rising.
                                if ((LiftTimer > Weight || Speed.Y > 0) &&
                                    (CurrentMovementState == MovementState.Captured || (ufoWeight + Weight) <= currentUFO.MaxWeight))
                                {
                                    onGround = false;
                                    // Horizontal speed is dropped and the vertical speed comes
                                    // from the beam, so a lifted enemy moves straight up or down
                                    // the beam with no drift.
                                    Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
                                    Vector2 possiblePosition = Position + (Speed) * elapsedTime;
                                    
                                    // A captured block in Normal status that overlaps the enemy's
                                    // current rectangle cancels this frame's move. The enemy keeps
                                    // its position instead of passing through the block.
                                    bool blockInTheWay = false;
                                    foreach (Block block in currentLevel.LevelBlocks)
                                    {
                                        if (block.CurrentStatus == Block.BlockStatus.Normal && block.IsCaptured &&
                                            block.BlockRectangle.Intersects(EnemyRectangle))
                                        {
                                            blockInTheWay = true;
                                            break;
                                        }
                                    }
                                    if (!blockInTheWay)
                                        Position = possiblePosition;
                                    if (currentEnemyClass == EnemyClass.Soldier)
                                    {
                                        // Soldiers are clamped at 75 units below the UFO's top.
                                        // They hang in the beam and are never abducted in this
                                        // branch; only Helpless enemies score here.
                                        if (Position.Y < currentUFO.Position.Y + 75)
                                        {
                                            Position = new Vector2(Position.X, currentUFO.Position.Y + 75);
                                        }
                                    }
                                    else if (currentEnemyClass == EnemyClass.Helpless)
                                    {
                                        // A helpless earthling is abducted once its bottom edge
                                        // rises above the UFO's top plus 75. For example, with the
                                        // UFO at Y 300 and dimensions.Y of 60, this happens when
                                        // Position.Y drops below 315.
                                        if ((Position.Y + dimensions.Y) < (currentUFO.Position.Y + 75))
                                        {
                                            CurrentStatus = Status.Dead;
                                            displayAbductionTimer = INITIAL_ABDUCTION_DISPLAY_TIME;
                                            // The particle burst is centred horizontally on the
                                            // enemy and vertically on the middle of the message
                                            // area above the UFO.
                                            Vector2 midPoint = new Vector2(Position.X + (Width / 2), currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET +
                                                (DoubleAbductedMessage.Height / 2));
                                            abductionParticles.StartExplosion(midPoint, Vector2.Zero);

                                            // Abducting either cow type sets the UFO's CowAbducted
                                            // flag. Other types leave it unchanged.
                                            if (currentEnemyType == EnemyType.Cow1 || currentEnemyType == EnemyType.Cow2)
                                                currentUFO.CowAbducted = true;

                                            // The message is centred horizontally on the UFO and
                                            // placed ABDUCTION_DISPLAY_OFFSET above its top.
                                            // Update then moves it upward each frame.
                                            abductionPosition = new Vector2((currentUFO.Position.X + (currentUFO.Width / 2)) -
                                                AbductedMessage.Width / 2, currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET);
                                            // Position is put back to the spawn point. Because the
                                            // status is now Dead, later frames fall through to
                                            // RespawnEnemy.
                                            Position = initialPosition;

                                            // A running MultiAbductionTimer doubles the score. For
                                            // example, 100 points become +200, and
                                            // DoubleAbductionCount and the awardment flag are also
                                            // set.
                                            if (currentUFO.MultiAbductionTimer > 0)
                                            {
                                                doubleAbduction = true;
                                                currentUFO.Points += points * 2;
                                                currentUFO.DoubleAbductionCount++;
                                                currentAwardments.DoubleAbduction = true;
                                            }
                                            else
                                            {
                                                doubleAbduction = false;
                                                currentUFO.Points += points;
                                            }

                                            soundBank.PlayCue("Abducted");
                                            // Chickens and the two bird types still score, but
                                            // they don't raise AbductionCounter.
                                            if (currentEnemyType != EnemyType.Chicken1 && currentEnemyType != EnemyType.BlueBird && currentEnemyType != EnemyType.RedBird)
                                                currentUFO.AbductionCounter++;

                                            currentUFO.Abducted();
                                        }
                                    }
                                    // UpdateCapture runs on every lifted frame, including the
                                    // frame of abduction.
                                    UpdateCapture(elapsedTime);
                                    // The pick-up sound plays only if the enemy wasn't Captured at
                                    // the start of this frame, using the copy saved before the
                                    // switch.
                                    if (PreviousMovementState != MovementState.Captured)
                                        PlayPickedUpSound(soundBank, EnableEarthlingVoices);

                                    // PickedUp latches true on the first lift; nothing in this
                                    // method clears it.
                                    if (!PickedUp)
                                    {
                                        PickedUp = true;
                                    }
                                }
                                else
                                {
                                    // When the enemy has waited out its Weight but would overload
                                    // the UFO, WeightExceeded is called. This repeats every frame
                                    // for as long as both conditions hold.
                                    if (LiftTimer > Weight && (ufoWeight + Weight > currentUFO.MaxWeight))
                                    {
                                        currentUFO.WeightExceeded(soundBank);
                                    }
                                    // An earthling that is in the beam but not being lifted still
                                    // falls if nothing supports it.
                                    if (!isOnGround(currentLevel.LevelBlocks, collissionRectangles))
                                        UpdateFalling(elapsedTime, currentUFO, currentLevel);
                                }
                            }
                            #endregion
                            else
                            {
                                // Out of the beam, an unsupported earthling falls; a supported one
                                // runs its ground state.
                                if (!isOnGround(currentLevel.LevelBlocks, collissionRectangles))
                                {
                                    UpdateFalling(elapsedTime, currentUFO, currentLevel);
                                }
                                else
                                {
                                    switch (CurrentMovementState)
                                    {
                                        case MovementState.Falling:
                                            // On landing, the bottom edge is snapped to the last
                                            // ground collision using the previous texture's
                                            // height. The landing spot becomes the new patrol
                                            // origin, and fall damage is applied once.
                                            Position = new Vector2(Position.X, lastGroundCollission.Y - previousTexture.Height);
                                            patrolStartPosition = Position;
                                            CurrentMovementState = MovementState.Walking;

                                            ApplyFallDamage(soundBank, currentUFO, EnableEarthlingVoices);
                                            break;
                                        case MovementState.Walking:
                                            // The walking animation advances even on frames where
                                            // the enemy is dazed.
                                            UpdateWalkingAnimationTimer(elapsedTime);
                                            // Vertical speed is zeroed while on the ground, so
                                            // leftover fall speed can't move the enemy.
                                            Speed = new Vector2(Speed.X, 0f);
                                            // A dazed enemy skips detection, patrolling, movement
                                            // and ducking until DazeTimer runs out.
                                            if (DazeTimer > 0f)
                                            {
                                                UpdateDazed(elapsedTime);
                                            }
                                            else
                                            {
                                                #region UpdateSoldier
                                                if (currentEnemyClass == EnemyClass.Soldier)
                                                {
                                                    // The detection box is 1000 wide and 700 tall: from
                                                    // 500 left of Position.X to 500 right, ending at
                                                    // Position.Y. A soldier at (2000, 900) sees x
                                                    // 1500–2500 and y 200–900.
                                                    Rectangle detectionRectangle = new Rectangle(
                                                        Convert.ToInt32(Position.X - 500),
                                                        Convert.ToInt32(Position.Y - 700), 1000, 700);
                                                    if (EnableShooting && (currentUFO.CurrentStatus == UFO.Status.Active) &&
                                                        detectionRectangle.Intersects(ufoBoundingBox))
                                                    {
                                                        // The soldier keeps walking while patrolTime runs
                                                        // down, then switches to Shooting for
                                                        // initialShootingTime. UpdateShooting refills
                                                        // patrolTime only when that burst ends.
                                                        if (patrolTime > 0f)
                                                        {
                                                            patrolTime -= elapsedTime;
                                                        }
                                                        else
                                                        {
                                                            shootingTime = initialShootingTime;
                                                            CurrentMovementState = MovementState.Shooting;
                                                        }
                                                    }
                                                }
                                                #endregion

                                                // A zero horizontal speed is restored to
                                                // movementSpeed so the patrol resumes after landing
                                                // or capture.
                                                if (Speed.X == 0)
                                                    Speed = movementSpeed;

                                                CheckPatrolDistance(currentUFO);

                                                // Speed is multiplied component-wise by
                                                // CurrentDirection. The direction's signs pick the
                                                // heading and Speed gives the magnitude.
                                                Vector2 possiblePosition = Position + Speed * CurrentDirection * elapsedTime;
                                                // The move is tested at the candidate position using
                                                // previousTexture's size. A blocked move turns the
                                                // enemy around instead of moving it.
                                                if (!CheckLevelCollission(currentLevel.LevelBlocks, new Rectangle(Convert.ToInt32(possiblePosition.X),
                                                    Convert.ToInt32(possiblePosition.Y), previousTexture.Width, previousTexture.Height), collissionRectangles))
                                                {
                                                    Position = possiblePosition;
                                                    KeepWithinLevel();
                                                }
                                                else
                                                    CurrentDirection *= -1;

                                                #region townspeople duck
                                                // The listed types start ducking when the UFO's
                                                // BoundingBox enters a 400 by 100 box. The box is
                                                // centred on Position.X and runs from 50 above
                                                // Position.Y.
                                                if (currentEnemyType == EnemyType.Alien1 || currentEnemyType == EnemyType.TownLady1 || currentEnemyType == EnemyType.TownLady2 ||
                                                    currentEnemyType == EnemyType.TownMan1 || currentEnemyType == EnemyType.TownMan2 ||
                                                    currentEnemyType == EnemyType.Cheerleader1 || currentEnemyType == EnemyType.Cheerleader2)
                                                {
                                                    Rectangle scaredRectangle = new Rectangle(Convert.ToInt32(Position.X - 200), Convert.ToInt32(Position.Y - 50), 400, 100);
                                                    if (currentUFO.BoundingBox.Intersects(scaredRectangle))
                                                        CurrentMovementState = MovementState.Ducking;
                                                }
                                                #endregion
                                            }
                                            break;
                                        case MovementState.Ducking:
                                            // The exit box is 600 wide, wider than the 400-wide
                                            // entry box, so the state doesn't flicker at the edge.
                                            // A UFO 250 units to the side keeps a ducking enemy
                                            // down but wouldn't start a duck.
                                            Rectangle rect = new Rectangle(Convert.ToInt32(Position.X - 300), Convert.ToInt32(Position.Y - 50), 600, 100);
                                            if (!currentUFO.BoundingBox.Intersects(rect))
                                                CurrentMovementState = MovementState.Walking;
                                            break;
                                        case MovementState.Shooting:
                                            // Vertical speed is zeroed while shooting on the
                                            // ground. UpdateShooting handles the burst and the
                                            // return to Walking.
                                            Speed = new Vector2(Speed.X, 0f);
                                            UpdateShooting(currentUFO, soundBank, elapsedTime);
                                            break;
                                        case MovementState.Captured:
                                            // An enemy still marked Captured while on the ground
                                            // and out of the beam goes back to Walking on this
                                            // step.
                                            CurrentMovementState = MovementState.Walking;
                                            break;
                                        case MovementState.Protecting:
                                            // Protecting lasts until protectingTimer runs out,
                                            // then the enemy walks again.
                                            if (protectingTimer > 0)
                                            {
                                                protectingTimer -= elapsedTime;
                                            }
                                            else
                                            {
                                                CurrentMovementState = MovementState.Walking;
                                            }
                                            break;
                                    }
                                    // Y 1120 is the lowest point an earthling's bottom edge may
                                    // reach. The same constant limits the helicopter's descent.
                                    if (Position.Y > (1120 - Height))
                                    {
                                        Position = new Vector2(Position.X, (1120 - Height));
                                    }
                                }
                            }
                            break;
                        case EnemyClass.Bird:
                            // The flying animation advances for every bird-class enemy, including
                            // the helicopter.
                            UpdateFlyingAnimationTimer(elapsedTime);

                            switch (currentEnemyType)
                            {
                                case EnemyType.PoliceHelicopter:
                                    // UpdatePoliceHelicopter chooses the direction and may fire
                                    // before this frame's move is computed, so the move uses the
                                    // new direction.
                                    UpdatePoliceHelicopter(currentUFO, elapsedTime, soundBank);

                                    Vector2 possibleFlyingPosition = Position + Speed * CurrentDirection * elapsedTime;

                                    // When touching the UFO, the helicopter applies its collision
                                    // effect and still takes its move this frame without a level
                                    // collision test.
                                    if (currentUFO.BoundingBox.Intersects(EnemyRectangle))
                                    {
                                        float ufoXSpeed = currentUFO.Speed.X;
                                        float ufoYSpeed = currentUFO.Speed.Y;

                                        if (ufoXSpeed < 0)
                                            ufoXSpeed *= -1;
                                        if (ufoYSpeed < 0)
                                            ufoYSpeed *= -1;

                                        float ufoTotal = ufoXSpeed + ufoYSpeed;
                                        
                                        if (currentEnemyType == EnemyType.PoliceHelicopter)
                                        {
                                            UpdateHelicopterCollission(currentUFO, soundBank);
                                            Position = possibleFlyingPosition;
                                        }
                                        else
                                        {
                                            if (ufoTotal > 25)
                                            {
                                                Killed(currentUFO);
                                                currentUFO.BirdKilledCounter++;
                                                soundBank.PlayCue("LittleSplat");
                                                currentUFO.RumbleObject.Rumble_BirdHit(currentUFO.CurrentPlayerIndex);
                                            }
                                            else
                                            {
                                                CurrentDirection *= -1;
                                                possibleFlyingPosition = Position + Speed * CurrentDirection * elapsedTime;
                                                Position = possibleFlyingPosition;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Away from the UFO, a blocked flying move reverses the
                                        // helicopter instead of moving it.
                                        if (!CheckLevelCollission(currentLevel.LevelBlocks, new Rectangle(Convert.ToInt32(possibleFlyingPosition.X),
                                                Convert.ToInt32(possibleFlyingPosition.Y), previousTexture.Width, previousTexture.Height), collissionRectangles))
                                        {
                                            Position = possibleFlyingPosition;
                                        }
                                        else
                                            CurrentDirection *= -1;
                                    }
                                    break;
                                default:
                                    #region abducting bird
                                    // Beamed birds follow the earthling rules with three
                                    // differences. They need LiftTimer > Weight, with no shortcut
                                    // for a falling enemy. They have no height clamp. They are
                                    // abducted slightly lower, at the UFO top plus 80.
                                    if (currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.TractorBeamHeight > 0 &&
                                        CaptureRectangle.Intersects(currentUFO.TractorBeamEnemyRectange()))
                                    {
                                        float ufoWeight = currentUFO.GetWeight(currentEnemies, currentLevel.LevelBlocks);
                                        inBeam = true;

                                        if ((LiftTimer > Weight) && (CurrentMovementState == MovementState.Captured ||
                                            (ufoWeight + Weight <= currentUFO.MaxWeight)))
                                        {
                                            onGround = false;
                                            Speed = new Vector2(0, currentUFO.TractorBeamSpeed);
                                            Vector2 possiblePosition = Position + (Speed) * elapsedTime;

                                            bool blockInTheWay = false;
                                            foreach (Block block in currentLevel.LevelBlocks)
                                            {
                                                if (block.CurrentStatus == Block.BlockStatus.Normal && block.IsCaptured &&
                                                    block.BlockRectangle.Intersects(EnemyRectangle))
                                                {
                                                    blockInTheWay = true;
                                                    break;
                                                }
                                            }
                                            if (!blockInTheWay)
                                                Position = possiblePosition;

                                            // A bird is abducted once its bottom edge rises above
                                            // the UFO's top plus 80. For example, with the UFO at
                                            // Y 300 and a bird 40 high, this happens when
                                            // Position.Y drops below 340.
                                            if ((Position.Y + dimensions.Y) < (currentUFO.Position.Y + 80))
                                            {
                                                CurrentStatus = Status.Dead;
                                                displayAbductionTimer = INITIAL_ABDUCTION_DISPLAY_TIME;
                                                Vector2 midPoint = new Vector2(Position.X + (Width / 2), currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET +
                                                    (DoubleAbductedMessage.Height / 2));
                                                abductionParticles.StartExplosion(midPoint, Vector2.Zero);
                                                abductionPosition = new Vector2((currentUFO.Position.X + (currentUFO.Width / 2)) -
                                                    AbductedMessage.Width / 2, currentUFO.Position.Y - ABDUCTION_DISPLAY_OFFSET);
                                                Position = initialPosition;

                                                // The same double-score rule as for earthlings:
                                                // points are doubled while the UFO's
                                                // MultiAbductionTimer is running.
                                                if (currentUFO.MultiAbductionTimer > 0)
                                                {
                                                    doubleAbduction = true;
                                                    currentUFO.Points += points * 2;
                                                    currentUFO.DoubleAbductionCount++;
                                                    currentAwardments.DoubleAbduction = true;
                                                }
                                                else
                                                {
                                                    doubleAbduction = false;
                                                    currentUFO.Points += points;
                                                }
                                                // Bird abductions don't change AbductionCounter or
                                                // CowAbducted.
                                                soundBank.PlayCue("Abducted");
                                                currentUFO.Abducted();
                                            }
                                            UpdateCapture(elapsedTime);

                                            if (PreviousMovementState != MovementState.Captured)
                                                PlayPickedUpSound(soundBank, EnableEarthlingVoices);
                                        }
                                        else
                                        {
                                            // A refused bird has no falling step: while it stays
                                            // in the beam unlifted, its position is left
                                            // unchanged.
                                            if (LiftTimer > Weight && (ufoWeight + Weight > currentUFO.MaxWeight))
                                            {
                                                currentUFO.WeightExceeded(soundBank);
                                            }
                                        }
                                    }
                                    #endregion
                                    else
                                    {
                                        // A bird leaving the beam returns to Flying at
                                        // movementSpeed. Its direction is then checked against the
                                        // sign of Speed.X.
                                        if (CurrentMovementState == MovementState.Captured)
                                        {
                                            CurrentMovementState = MovementState.Flying;
                                            Speed = movementSpeed;
                                            if (CurrentDirection.X == 1 && Speed.X < 0)
                                            {
                                                Speed = new Vector2(Speed.X + 1 * -1, Speed.Y);
                                            }
                                            else if (CurrentDirection.X == -1 && Speed.X > 0)
                                            {
                                                Speed = new Vector2(Speed.X + -1, Speed.Y);
                                            }
                                        }
                                        else if (Speed.X == 0)
                                            Speed = movementSpeed;

                                        // The patrol and flight distance checks run before the
                                        // candidate position is computed, so any change they make
                                        // to Speed or CurrentDirection applies to this frame's
                                        // move.
                                        CheckPatrolDistance(currentUFO);
                                        CheckFlightDistance();

                                        Vector2 possiblePosition = Position + Speed * CurrentDirection * elapsedTime;

                                        if (currentUFO.BoundingBox.Intersects(EnemyRectangle))
                                        {
                                            // The UFO's hit speed is |vx| + |vy|. A speed of (-20,
                                            // 10) gives 30, which is above 25 and kills the bird;
                                            // (15, -5) gives 20, and the bird turns away instead.
                                            float ufoXSpeed = currentUFO.Speed.X;
                                            float ufoYSpeed = currentUFO.Speed.Y;

                                            if (ufoXSpeed < 0)
                                                ufoXSpeed *= -1;
                                            if (ufoYSpeed < 0)
                                                ufoYSpeed *= -1;

                                            float ufoTotal = ufoXSpeed + ufoYSpeed;

                                            if (currentEnemyType == EnemyType.PoliceHelicopter)
                                            {
                                                UpdateHelicopterCollission(currentUFO, soundBank);
                                                Position = possiblePosition;
                                            }
                                            else
                                            {
                                                if (ufoTotal > 25)
                                                {
                                                    // A killed bird raises both the per-run and the
                                                    // total bird counters, plays the splat cue and
                                                    // rumbles the UFO's controller.
                                                    Killed(currentUFO);
                                                    currentUFO.BirdKilledCounter++;
                                                    currentUFO.TotalBirdKilledCounter++;
                                                    soundBank.PlayCue("LittleSplat");
                                                    currentUFO.RumbleObject.Rumble_BirdHit(currentUFO.CurrentPlayerIndex);
                                                }
                                                else
                                                {
                                                    // On slow contact the bird reverses and takes its
                                                    // move at once, without a level collision test.
                                                    CurrentDirection *= -1;
                                                    possiblePosition = Position + Speed * CurrentDirection * elapsedTime;
                                                    Position = possiblePosition;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Away from the UFO, a blocked flight reverses the
                                            // bird instead of moving it.
                                            if (!CheckLevelCollission(currentLevel.LevelBlocks, new Rectangle(Convert.ToInt32(possiblePosition.X),
                                                    Convert.ToInt32(possiblePosition.Y), previousTexture.Width, previousTexture.Height), collissionRectangles))
                                            {
                                                Position = possiblePosition;
                                            }
                                            else
                                                CurrentDirection *= -1;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case Enemy.EnemyClass.Vehicle:
                            // Vehicles and stationary enemies use their helpers. The Health check
                            // and the LiftTimer reset below still apply to them.
                            UpdateVehicle(currentUFO, soundBank, elapsedTime);
                            break;
                        case EnemyClass.Stationary:
                            UpdateStationary(currentUFO, elapsedTime, soundBank);
                            break;
                }
                // LiftTimer adds up only over consecutive beamed frames. A single frame out of the
                // beam resets it to zero, so the Weight wait starts over.
                if (inBeam)
                {
                    LiftTimer += elapsedTime;
                }
                else
                {
                    LiftTimer = 0f;
                }
                // Health is checked after this frame's movement, for every class. Damage taken
                // during the frame is therefore acted on before the next one.
                if (Health <= 0)
                {
                    Killed(currentUFO);
                }
            }
            else if (CurrentStatus == Status.Disabled)
            {
                // Disabled and Expired enemies stop here, after the status-independent work above.
                return;
            }
            else if (CurrentStatus == Status.Expired)
            {
                return;
            }
            else
            {
                // Any other status, including Dead set by an abduction, goes to RespawnEnemy with
                // the level's blocks and collision rectangles.
                RespawnEnemy(currentUFO, elapsedTime, currentLevel.LevelBlocks, currentLevel.CollissionRectangles);
            }
        }


        /// <summary>
        /// Update's the shooting.
        /// Will deal with the patrol - shooting time
        /// </summary>
        /// <param name="elapsedTime">the amount of time elapsed since the last update call</param>
        private void UpdateShooting(UFO currentUFO, SoundBank soundBank, float elapsedTime)
        {
            // While the burst lasts and the UFO is Active, the enemy turns toward the UFO each
            // frame and counts eachShotTime down. It calls FireShot once that has run out.
            if (shootingTime > 0 && currentUFO.CurrentStatus == UFO.Status.Active)
            {
                SetEnemyDirection(currentUFO);
                if (eachShotTime > 0)
                {
                    eachShotTime -= elapsedTime;
                }
                else
                {
                    FireShot(currentUFO, soundBank);
                }

                // shootingTime counts down on every frame of the burst, including frames that
                // fire.
                shootingTime -= elapsedTime;
            }
            else if (currentUFO.CurrentStatus == UFO.Status.GameOver)
            {
                // At game over the enemy switches to Stopped. UpdateVehicle's Stopped case does
                // nothing, so a vehicle stays put.
                CurrentMovementState = MovementState.Stopped;
            }
            else
            {
                // When the burst ends or the UFO is neither Active nor GameOver, the enemy returns
                // to Walking with a full patrolTime. This is what makes patrolling and shooting
                // alternate.
                CurrentMovementState = MovementState.Walking;
                patrolTime = initialPatrolTime;
            }
        }

        /// <summary>
        /// Update when enemy [Enemy.EnemyType] is a vehicle
        /// </summary>
        /// <param name="currentUFO"></param>
        /// <param name="soundBank"></param>
        /// <param name="elapsedTime"></param>
        private void UpdateVehicle(UFO currentUFO, SoundBank soundBank, float elapsedTime)
        {
            bool fireShot;
            switch (CurrentStatus)
            {
                case Status.Active:
                    // Vehicles are treated as always on the ground and have no falling logic.
                    onGround = true;
                    switch (CurrentMovementState)
                    {
                        case MovementState.Walking:
                            UpdateWalkingAnimationTimer(elapsedTime);
                            // Once patrolTime is spent, vehicles other than PickupTruck switch to
                            // a shooting burst. A PickupTruck stays Walking and fires volleys
                            // through shotCooldown instead.
                            if (patrolTime > 0)
                            {
                                patrolTime -= elapsedTime;
                            }
                            else
                            {
                                shootingTime = initialShootingTime;
                                if (currentEnemyType != EnemyType.PickupTruck)
                                    CurrentMovementState = MovementState.Shooting;
                            }
                            fireShot = false;
                            // fireShot is true on one frame per shotCooldownInitialAmount seconds.
                            // The cooldown runs for every vehicle type, but only the pickup truck
                            // reads fireShot.
                            if (shotCooldown > 0f)
                            {
                                shotCooldown -= elapsedTime;
                            }
                            else
                            {
                                shotCooldown = shotCooldownInitialAmount;
                                fireShot = true;
                            }
                            // The vehicle moves with no level collision test; only the X bounds
                            // below turn it around.
                            Position += Speed * CurrentDirection * elapsedTime;

                            if ((currentEnemyType == EnemyType.PickupTruck) && (fireShot))
                            {
                                // The truck fires only when heading toward the UFO horizontally:
                                // facing right with the UFO further right, or facing left with the
                                // UFO further left.
                                if ((CurrentDirection.X == 1 && Position.X < currentUFO.Position.X) || (CurrentDirection.X == -1 && Position.X > currentUFO.Position.X))
                                {
                                    // This is the unit vector from the truck's Position to the
                                    // UFO's MiddlePosition.
                                    Vector2 aimingVect = Vector2.Normalize(currentUFO.MiddlePosition - Position);
                                    // The two extra shots add 0.1 and 0.2 to X of the unit vector
                                    // without renormalizing it. An aim of (0.6, -0.8) gives (0.7,
                                    // -0.8) and (0.8, -0.8).
                                    Vector2 aimingUp = new Vector2(aimingVect.X + 0.1f, aimingVect.Y);
                                    Vector2 aimingDown = new Vector2(aimingVect.X + 0.2f, aimingVect.Y);

                                    Vector2 shotStartPosition;
                                    Vector2 shotStartPositionUp;
                                    Vector2 shotStartPositionDown;
                                    // The three muzzle points sit 8 below Position.Y, spaced about
                                    // 18–19 units apart, with an offset that depends on facing.
                                    if (CurrentDirection == new Vector2(1, 0))
                                    {
                                        shotStartPosition = new Vector2(Position.X + 23, Position.Y + 8);
                                        shotStartPositionUp = new Vector2(Position.X + 42, Position.Y + 8);
                                        shotStartPositionDown = new Vector2(Position.X + 60, Position.Y + 8);
                                    }
                                    else
                                    {
                                        shotStartPosition = new Vector2(Position.X + 69, Position.Y + 8);
                                        shotStartPositionUp = new Vector2(Position.X + 87, Position.Y + 8);
                                        shotStartPositionDown = new Vector2(Position.X + 105, Position.Y + 8);
                                    }
                                    CurrentShots.FireShot(shotStartPosition, aimingVect, soundBank);
                                    CurrentShots.FireShot(shotStartPositionUp, aimingUp, soundBank);
                                    CurrentShots.FireShot(shotStartPositionDown, aimingDown, soundBank);
                                }
                            }
                            // The vehicle reverses past X 6500 when heading right, or once its
                            // right edge passes X -100 when heading left.
                            if ((Position.X > 6500 && CurrentDirection.X == 1) ||
                                (Position.X < (-100 - Width) && CurrentDirection.X == -1))
                                CurrentDirection *= -1;
                            break;
                        case MovementState.Shooting:
                            UpdateShooting(currentUFO, soundBank, elapsedTime);
                            break;
                        case MovementState.Stopped:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Update when Enemey[EnemyType] is "PoliceHelicopter" 
        /// </summary>
        /// <param name="currentUFO"></param>
        private void UpdatePoliceHelicopter(UFO currentUFO, float elapsedTime, SoundBank soundBank)
        {
            // aboveUFO is false while changeDirectionTimer is still running, which freezes
            // steering. Otherwise it is true and the helicopter tracks the UFO.
            bool aboveUFO = true;
            Vector2 oldDir = CurrentDirection;
            if (changeDirectionTimer > 0)
            {
                changeDirectionTimer -= elapsedTime;
                aboveUFO = false;
            }
            if (Speed.X == 0)
                Speed = movementSpeed;

            // Vertical steering holds height while the UFO's Y is within 50 of the helicopter's
            // span, and otherwise heads toward the UFO. With the helicopter at Y 400 and Height
            // 80, a UFO between 350 and 530 holds height; a UFO at 600 makes it descend.
            if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.Y > (Position.Y - 50)
                && currentUFO.Position.Y < (Position.Y + Height + 50))
            {
                CurrentDirection = new Vector2(CurrentDirection.X, 0);
            }
            else if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.Y > Position.Y)
            {
                CurrentDirection = new Vector2(CurrentDirection.X, 1);
            }
            else if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.Y < Position.Y)
            {
                CurrentDirection = new Vector2(CurrentDirection.X, -1);
            }

            // Horizontal steering stops when the UFO is within 100 units in X, and otherwise heads
            // toward it.
            if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.X > (Position.X - 100)
                && currentUFO.Position.X < (Position.X + 100))
            {
                CurrentDirection = new Vector2(0, CurrentDirection.Y);
            }
            else if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.X > Position.X)
            {
                CurrentDirection = new Vector2(1, CurrentDirection.Y);
            }
            else if (aboveUFO && currentUFO.CurrentStatus == UFO.Status.Active && currentUFO.Position.X < Position.X)
            {
                CurrentDirection = new Vector2(-1, CurrentDirection.Y);
            }

            // Descent is halted once the helicopter is lower than 100 above the 1120 limit.
            if (Position.Y > (1120 - Height - 100) && CurrentDirection.Y == 1)
            {
                CurrentDirection = new Vector2(CurrentDirection.X, 0);
            }
            // Any change of direction restarts the timer, so steering changes happen at most once
            // per INITIAL_CHANGE_DIRECTION_TIME.
            if (oldDir != CurrentDirection)
            {
                changeDirectionTimer = INITIAL_CHANGE_DIRECTION_TIME;
            }

            if (shotCooldown > 0f)
            {
                shotCooldown -= elapsedTime;
            }
            else
            {
                // The helicopter fires only when heading toward the UFO. A direction of X 0 never
                // fires. The cooldown resets only on a shot, so it fires on the first eligible
                // frame.
                if ((CurrentDirection.X == 1 && currentUFO.Position.X + currentUFO.Width > Position.X) || (CurrentDirection.X == -1 && currentUFO.Position.X < Position.X))
                {
                    shotCooldown = shotCooldownInitialAmount;
                    FireShot(currentUFO, soundBank);
                }
            }
        }
        /// <summary>
        /// Update when Enemy[EnemyClass] is "Stationary"
        /// </summary>
        /// <param name="currentUFO"></param>
        private void UpdateStationary(UFO currentUFO, float elapsedTime, SoundBank soundBank)
        {
            // canBulletHit is true on one frame per cooldown interval. If the UFO is out of range
            // on that frame, the shot is lost and the wait restarts.
            bool canBulletHit = false;
            onGround = true;
            bool ufoInRange;
            
            if (shotCooldown > 0f)
            {
                shotCooldown -= elapsedTime;
            }
            else
            {
                shotCooldown = shotCooldownInitialAmount;
                canBulletHit = true;
            }

            // The enemy always faces the UFO horizontally; when the X values are equal, it faces
            // left.
            if (currentUFO.Position.X > Position.X)
            {
                CurrentDirection = new Vector2(1, 0);
            }
            else
            {
                CurrentDirection = new Vector2(-1, 0);
            }

            // For non-bunkers, the state and Y direction only reflect whether the UFO is above Y
            // 700. No movement is applied here.
            if (currentUFO.Position.Y < 700 && currentEnemyType != EnemyType.Bunker)
            {
                CurrentMovementState = MovementState.Shooting;
                CurrentDirection = new Vector2(CurrentDirection.X, 0);
            }
            else if (currentEnemyType != EnemyType.Bunker)
            {
                CurrentMovementState = MovementState.Walking;
                CurrentDirection = new Vector2(CurrentDirection.X, 1);
            }

            // A bunker with no health switches to Protecting. Update still calls Killed for it
            // after this returns.
            if (currentEnemyType == EnemyType.Bunker && Health <= 0)
            {
                CurrentMovementState = MovementState.Protecting;
            }

            ufoInRange = false;
            // In range means the UFO is above Y 950 and within 800 units in X. Bunkers never count
            // as in range, so they never fire here.
            if (currentEnemyType != EnemyType.Bunker && currentUFO.Position.Y < (950) && currentUFO.Position.X > Position.X - 800 &&
                currentUFO.Position.X < Position.X + 800)
            {
                ufoInRange = true;
            }
            // The enemy fires only on a cooldown frame with the UFO in range, and not once the
            // game is over.
            if (canBulletHit && ufoInRange && currentUFO.CurrentStatus != UFO.Status.GameOver)
            {
                FireShot(currentUFO, soundBank);
            }
        }


        /// <summary>
        /// handles a helicopter colliding with the UFO
        /// </summary>
        void UpdateHelicopterCollission(UFO currentUFO, SoundBank soundBank)
        {
            // Damage is applied only when the UFO's HitCooldown has run out: 50 health, a
            // metal-hit cue and UFO.Hit.
            if (currentUFO.HitCooldown <= 0f)
            {
                currentUFO.Health -= 50;
                soundBank.PlayCue("MetalHit");
                currentUFO.Hit();

                float xForce = 1000f;
                float yForce = 1000f;
                
                // The knockback direction copies the helicopter's own direction as whole numbers,
                // with a speed of 1000 on each axis. If the helicopter's direction is (0, 0), the
                // UFO gets no push direction.
                int myDirX = Convert.ToInt32(CurrentDirection.X);
                int myDirY = Convert.ToInt32(CurrentDirection.Y);

                currentUFO.ExternalForceDirection = new Vector2(myDirX, myDirY);
                currentUFO.ExternalForceSpeed = new Vector2(xForce, yForce);
            }
            // Steering is locked for INITIAL_CHANGE_DIRECTION_TIME after every contact, even when
            // the UFO took no damage.
            changeDirectionTimer = INITIAL_CHANGE_DIRECTION_TIME;
        }
    }
}
