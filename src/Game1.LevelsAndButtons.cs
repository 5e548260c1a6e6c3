/*
 * Part of the main game class that draws the high-score screen, resets the game or sets up a story
 * level, and turns the four controllers' gamepad states into menu-style button checks.
 * DrawHighScores picks one of four score tables from two flags, score attack versus story and
 * local versus live, and replaces the live tables with a notice in trial mode. ResetGame rebuilds
 * the level and event objects, while LoadStoryLevel resets the UFO, restarts the music and builds
 * a per-level sequence of events before loading that level's text file. The button checks compare
 * each controller's current state with the previous state held in shared fields, so a press is
 * reported once rather than on every frame it is held. The scrolling overloads for Up and Down
 * drop that comparison.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Draw the high scores.
        /// </summary>
        public void DrawHighScores()
        {
            // The earth title image is stretched to the title texture's width and height rather
            // than its own. It is issued first, so when the batch keeps call order the menu
            // background and panels below are drawn over it.
            spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);
            DrawMenuBackground();

            Rectangle destinationRectangle;

            // The panel behind the table is chosen by the same scoreAttackDisplay flag that picks
            // the table below. Either panel is placed at (128, 80) at its own texture size.
            if (!scoreAttackDisplay)
            {
                destinationRectangle = new Rectangle(128, 80, highScoresBackground.Width, highScoresBackground.Height);
                spriteBatch.Draw(highScoresBackground, destinationRectangle, Color.White);
            }
            else
            {
                destinationRectangle = new Rectangle(128, 80, scoreAttackBackground.Width, scoreAttackBackground.Height);
                spriteBatch.Draw(scoreAttackBackground, destinationRectangle, Color.White);
            }

            // Two flags pick one of four tables. scoreAttackDisplay chooses score attack or story
            // scores, and ShowLiveScores chooses the local list or the remote one. For example,
            // scoreAttackDisplay true with ShowLiveScores false draws LocalScoreAttackScores. Each
            // table receives the shared highScoreScrollYPosition.
            if (scoreAttackDisplay)
            {
                if (!currentGameObject.ShowLiveScores)
                    currentHighScoreObject.LocalScoreAttackScores.Draw(spriteBatch, highScoreScrollYPosition);
                else
                    if (!Guide.IsTrialMode)
                        currentHighScoreObject.RemoteScoreAttackScores.Draw(spriteBatch, highScoreScrollYPosition);
                    else
                    {
                        // In trial mode the remote tables are not drawn. A three-line notice at y
                        // 300, 340 and 380, 40 pixels apart, takes their place, and the story
                        // branch below repeats it.
                        GameObject.DrawCentered(menuSpriteFont, "Not available in trial mode,", 300, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "you must purchase the full version", 340, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "to use global high scores.", 380, Color.White, spriteBatch);
                    }
            }
            else
            {
                // Story mode makes the same local, remote or trial-notice choice as the score
                // attack branch above, using the story tables.
                if (!currentGameObject.ShowLiveScores)
                    currentHighScoreObject.LocalStoryModeScores.Draw(spriteBatch, highScoreScrollYPosition);
                else
                    if (!Guide.IsTrialMode)
                        currentHighScoreObject.RemoteStoryModeScores.Draw(spriteBatch, highScoreScrollYPosition);
                    else
                    {
                        GameObject.DrawCentered(menuSpriteFont, "Not available in trial mode,", 300, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "you must purchase the full version", 340, Color.White, spriteBatch);
                        GameObject.DrawCentered(menuSpriteFont, "to use global high scores.", 380, Color.White, spriteBatch);
                    }
            }
        }

        /// <summary>
        /// Reset the entire game.
        /// </summary>
        private void ResetGame(GameTime gameTime)
        {
            // Enemies are cleared in place, while events and level are replaced by new objects
            // built from the content manager. Any other reference still holding the old Events or
            // Level object keeps the old state.
            currentEnemies.Clear();
            currentEvents = new Events(Content);
            currentLevel = new Level(Content);
            currentUFO.Reset();
            // The camera is moved after the UFO reset so that it uses the UFO's reset position,
            // not its position before the reset.
            currentCamera.UpdatePosition(currentUFO, gameTime);
            // Score attack starts with zero lives. LoadStoryLevel sets this again after its own
            // LevelReset call.
            if (currentGameObject.ScoreAttack)
                currentUFO.Lives = 0;
        }

        /// <summary>
        /// Load a story level.
        /// </summary>
        private void LoadStoryLevel()
        {
            // Both intro timers are started in this method, normalLevelIntroFade from
            // NORMAL_INTRO_TIME and introTimer from INTRO_TIME, together with setting
            // startingLevel.
            normalLevelIntroFade = NORMAL_INTRO_TIME;
            currentUFO.LevelReset();
            // The rescue UFO is disabled at the start of every level and turned back on only in
            // case 5 below.
            rescueUFO.CurrentStatus = UFO.Status.Disabled;

            // Zero lives in score attack is set after LevelReset, so whatever count the reset
            // leaves is overwritten.
            if (currentGameObject.ScoreAttack)
                currentUFO.Lives = 0;

            // The event list is emptied, its position set to zero and EventsComplete cleared
            // before any events are added. As a result, nothing from an earlier sequence carries
            // into the one built in the switch.
            currentEvents.Clear();            
            currentEvents.CurrentEvent = 0;
            introTimer = INTRO_TIME;
            startingLevel = true;

            // All abilities and enemy shooting are enabled, and unlimited flash bombs are turned
            // off, as defaults. The switch below only turns off what a level withholds, so level 1
            // loses every ability while level 2 loses only enemy shooting.
            currentUFO.EnableObjectBeam = true;
            currentUFO.EnableTractorBeam = true;
            currentEnemies.EnableShooting = true;
            currentUFO.EnableTurbo = true;
            currentUFO.EnableFlashBomb = true;
            currentUFO.UnlimitedFlashBombs = false;

            currentEvents.EventsComplete = false;

            currentSweetGuyState = SweetGuyState.Idle;
            currentSweetGuyPosition = 1280.0f;

            // Music is stopped and updated before the song is changed and played again. Score
            // attack always uses song 5; otherwise the song number equals the level number, so
            // level 3 plays song 3.
            currentMusic.Stop();
            currentMusic.Update();
            if (currentGameObject.ScoreAttack)
                currentMusic.SetSong(5);
            else
                currentMusic.SetSong(currentGameObject.CurrentLevelNumber);
            currentMusic.Play();

            // Levels 1 to 5 each add their events in order and then load their level file, and
            // level 6 loads the score attack file with no events. Any other number matches no
            // case, which leaves the event list empty and loads no new level file.
            switch (currentGameObject.CurrentLevelNumber)
            {
                // Level 1 withholds both beams, the flash bomb, turbo and enemy shooting, but sets
                // UnlimitedFlashBombs. Its six events are added in the order boxes, turbo, rocks,
                // aliens, flash bomb and then the completion event.
                case 1:
                    currentUFO.EnableObjectBeam = false;
                    currentUFO.EnableTractorBeam = false;
                    currentUFO.EnableFlashBomb = false;
                    currentUFO.UnlimitedFlashBombs = true;
                    currentEnemies.EnableShooting = false;
                    currentUFO.EnableTurbo = false;

                    Event eventHitBoxes = new Event(Content, Event.EventType.FlyToBoxes);
                    currentEvents.Add(eventHitBoxes);

                    Event eventUseTurbo = new Event(Content, Event.EventType.UseTurbo);
                    currentEvents.Add(eventUseTurbo);

                    Event eventAbductRocks = new Event(Content, Event.EventType.PickUpRocks);
                    currentEvents.Add(eventAbductRocks);

                    Event eventPickUpAliens = new Event(Content, Event.EventType.PickUpAliens);
                    currentEvents.Add(eventPickUpAliens);

                    Event eventFlashBomb = new Event(Content, Event.EventType.FlashBomb);
                    currentEvents.Add(eventFlashBomb);

                    // eventTutorialComplete is declared in this case section. A switch block is
                    // one scope in C#, so the later cases assign to this same variable; declaring
                    // it again there would not compile.
                    Event eventTutorialComplete = new Event(Content, Event.EventType.TutorialComplete);
                    currentEvents.Add(eventTutorialComplete);

                    // Both bool arguments are false for story levels 1 to 5; only case 6 passes
                    // true as the second one.
                    currentLevel.LoadLevelByName("level1.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, soundBank);
                    break;
                case 2:
                    // Level 2 keeps every UFO ability but turns enemy shooting off.
                    currentEnemies.EnableShooting = false;

                    Event eventKillBirds = new Event(Content, Event.EventType.KillBirds);
                    currentEvents.Add(eventKillBirds);

                    Event eventAbductFiveCows = new Event(Content, Event.EventType.AbductFiveCows);
                    currentEvents.Add(eventAbductFiveCows);

                    Event eventAbductMoreCows = new Event(Content, Event.EventType.AbductMoreCows);
                    currentEvents.Add(eventAbductMoreCows);

                    Event eventKillFarmers = new Event(Content, Event.EventType.DropObjectOnFarmers);
                    currentEvents.Add(eventKillFarmers);

                    Event eventKillMoreFarmers = new Event(Content, Event.EventType.KillFiveFarmers);
                    currentEvents.Add(eventKillMoreFarmers);

                    Event eventStopTheTruck = new Event(Content, Event.EventType.PickupTruckAttack);
                    currentEvents.Add(eventStopTheTruck);

                    eventTutorialComplete = new Event(Content, Event.EventType.Level1Complete);
                    currentEvents.Add(eventTutorialComplete);

                    currentLevel.LoadLevelByName("level2.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, soundBank);

                    // The scan runs after LoadLevelByName so that enemies added by the load are
                    // included. Here every pickup truck starts disabled, while this level's list
                    // also holds the PickupTruckAttack event.
                    foreach (Enemy currentEnemy in currentEnemies)
                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                            currentEnemy.CurrentStatus = Enemy.Status.Disabled;
                    break;
                case 3:
                    Event eventDropBottle = new Event(Content, Event.EventType.DestroyBeer);
                    currentEvents.Add(eventDropBottle);

                    Event eventAbductGirls = new Event(Content, Event.EventType.AbductCheerleaders);
                    currentEvents.Add(eventAbductGirls);

                    Event eventAvoidShots = new Event(Content, Event.EventType.TurboThroughShots);
                    currentEvents.Add(eventAvoidShots);

                    Event eventKillJocks = new Event(Content, Event.EventType.KillJocks);
                    currentEvents.Add(eventKillJocks);

                    Event eventShowRockHigh = new Event(Content, Event.EventType.DropRockHigh);
                    currentEvents.Add(eventShowRockHigh);

                    Event eventKillMascot = new Event(Content, Event.EventType.KillMascot);
                    currentEvents.Add(eventKillMascot);

                    eventTutorialComplete = new Event(Content, Event.EventType.Level2Complete);
                    currentEvents.Add(eventTutorialComplete);

                    currentLevel.LoadLevelByName("level3.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, soundBank);

                    // Level 3 uses the same post-load pattern, starting its Mascot1 enemies
                    // disabled.
                    foreach (Enemy currentEnemy in currentEnemies)
                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Mascot1)
                            currentEnemy.CurrentStatus = Enemy.Status.Disabled;
                    break;
                case 4:
                    Event eventAbductTownspeople = new Event(Content, Event.EventType.AbductTownspeople);
                    currentEvents.Add(eventAbductTownspeople);

                    Event eventDoubleAbduction = new Event(Content, Event.EventType.DoubleAbduction);
                    currentEvents.Add(eventDoubleAbduction);

                    Event eventBlockShots = new Event(Content, Event.EventType.BlockShots);
                    currentEvents.Add(eventBlockShots);

                    Event eventStackRocks = new Event(Content, Event.EventType.StackBlocks);
                    currentEvents.Add(eventStackRocks);

                    Event eventKillPolice = new Event(Content, Event.EventType.KillPolice);
                    currentEvents.Add(eventKillPolice);

                    Event eventDestroyHelicopter = new Event(Content, Event.EventType.DestroyHelicopter);
                    currentEvents.Add(eventDestroyHelicopter);

                    eventTutorialComplete = new Event(Content, Event.EventType.Level3Complete);
                    currentEvents.Add(eventTutorialComplete);

                    currentLevel.LoadLevelByName("level4.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, soundBank);

                    // Level 4 starts its police helicopters disabled, again after the level file
                    // is loaded.
                    foreach (Enemy currentEnemy in currentEnemies)
                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                            currentEnemy.CurrentStatus = Enemy.Status.Disabled;
                    break;
                case 5:
                    // Level 5 is the only level that activates the rescue UFO. It is placed at
                    // world position (5075, 1060) with zero speed and a zero warp-in timer, and
                    // set to follow a straight-line path.
                    rescueUFO.Position = new Vector2(5075.0f, 1060.0f);
                    rescueUFO.CurrentStatus = UFO.Status.Active;
                    rescueUFO.WarpInTimer = 0.0f;
                    rescueUFO.Speed = Vector2.Zero;
                    rescueUFO.StraightLinePath = true;
                    Event eventDestroyTurrets = new Event(Content, Event.EventType.DestroyTurrents);
                    currentEvents.Add(eventDestroyTurrets);

                    Event eventKillSoldiers = new Event(Content, Event.EventType.KillSoldiers);
                    currentEvents.Add(eventKillSoldiers);

                    Event eventRescueAliens = new Event(Content, Event.EventType.RescueAliens);
                    currentEvents.Add(eventRescueAliens);

                    Event eventDestroyBunker = new Event(Content, Event.EventType.DestroyBunker);
                    currentEvents.Add(eventDestroyBunker);

                    Event eventDestroyTank = new Event(Content, Event.EventType.DestroyTank);
                    currentEvents.Add(eventDestroyTank);

                    eventTutorialComplete = new Event(Content, Event.EventType.Level4Complete);
                    currentEvents.Add(eventTutorialComplete);

                    currentLevel.LoadLevelByName("level5.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, false, soundBank);

                    // Both Alien1 and Tank1 enemies start disabled. The two separate passes over
                    // currentEnemies have the same effect as one pass checking both types.
                    foreach (Enemy currentEnemy in currentEnemies)
                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Alien1)
                            currentEnemy.CurrentStatus = Enemy.Status.Disabled;

                    foreach (Enemy currentEnemy in currentEnemies)
                        if (currentEnemy.CurrentEnemyType == Enemy.EnemyType.Tank1)
                            currentEnemy.CurrentStatus = Enemy.Status.Disabled;

                    break;
                case 6:
                    // The score attack file is loaded with the second flag true and no events
                    // added, so the event list cleared above stays empty for this level.
                    currentLevel.LoadLevelByName("scoreattack.txt", currentUFO, currentEnemies, currentLevel, currentEvents, Content, false, true, soundBank);
                    break;
            }

        }

        /// <summary>
        /// Check if Back has been pressed on any controller.
        /// </summary>
        private bool AllBackButtonPressed()
        {
            // A press counts only on the frame Back goes from not pressed to pressed, found by
            // comparing each controller's current state with its previous-state field, so a held
            // button reports false after its first frame. Controllers are checked from one to
            // four. Unlike the A, Y, X and Start checks, this one leaves lastPlayerIndex
            // unchanged.
            if (player1GamePadState.Buttons.Back == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.Back != ButtonState.Pressed)
                return true;
            if (player2GamePadState.Buttons.Back == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.Back != ButtonState.Pressed)
                return true;
            if (player3GamePadState.Buttons.Back == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.Back != ButtonState.Pressed)
                return true;
            if (player4GamePadState.Buttons.Back == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.Back != ButtonState.Pressed)
                return true;

            return false;
        }

        /// <summary>
        /// Check if A has been pressed on any controller.
        /// </summary>
        private bool AllAButtonPressed()
        {
            // The first controller with a new A press is stored in lastPlayerIndex before
            // returning. If controllers one and three both press A on the same frame,
            // lastPlayerIndex becomes One and controller three's press is not recorded.
            if (player1GamePadState.Buttons.A == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.A != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            if (player2GamePadState.Buttons.A == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.A != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (player3GamePadState.Buttons.A == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.A != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (player4GamePadState.Buttons.A == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.A != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Four;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if Y has been pressed on any controller.
        /// </summary>
        private bool AllYButtonPressed()
        {
            // The same first-match rule as A applies: the lowest-numbered controller with a new Y
            // press is stored in lastPlayerIndex.
            if (player1GamePadState.Buttons.Y == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.Y != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            if (player2GamePadState.Buttons.Y == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.Y != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (player3GamePadState.Buttons.Y == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.Y != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (player4GamePadState.Buttons.Y == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.Y != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Four;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if X has been pressed on any controller.
        /// </summary>
        private bool AllXButtonPressed()
        {
            // X follows the same rule, recording the lowest-numbered controller with a new press
            // in lastPlayerIndex.
            if (player1GamePadState.Buttons.X == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.X != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            if (player2GamePadState.Buttons.X == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.X != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (player3GamePadState.Buttons.X == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.X != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (player4GamePadState.Buttons.X == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.X != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Four;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if B has been pressed on any controller.
        /// </summary>
        private bool AllBButtonPressed()
        {
            // B presses are edge-detected the same way but, like Back, leave lastPlayerIndex as it
            // was.
            if (player1GamePadState.Buttons.B == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.B != ButtonState.Pressed)
                return true;
            if (player2GamePadState.Buttons.B == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.B != ButtonState.Pressed)
                return true;
            if (player3GamePadState.Buttons.B == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.B != ButtonState.Pressed)
                return true;
            if (player4GamePadState.Buttons.B == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.B != ButtonState.Pressed)
                return true;

            return false;
        }

        /// <summary>
        /// Check if Start has been pressed on any controller.
        /// </summary>
        private bool AllStartButtonPressed()
        {
            // Start also records the pressing controller in lastPlayerIndex, checking the lowest
            // number first.
            if (player1GamePadState.Buttons.Start == ButtonState.Pressed && previousPlayer1GamePadState.Buttons.Start != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.One;
                return true;
            }
            if (player2GamePadState.Buttons.Start == ButtonState.Pressed && previousPlayer2GamePadState.Buttons.Start != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (player3GamePadState.Buttons.Start == ButtonState.Pressed && previousPlayer3GamePadState.Buttons.Start != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (player4GamePadState.Buttons.Start == ButtonState.Pressed && previousPlayer4GamePadState.Buttons.Start != ButtonState.Pressed)
            {
                lastPlayerIndex = PlayerIndex.Four;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if Up has been pressed on any controller.
        /// </summary>
        private bool AllUpButtonPressed()
        {
            // All four D-pad Up buttons are checked before any thumbstick, so a D-pad press on
            // controller four is found before a stick move on controller one. The result is true
            // in either case.
            if (player1GamePadState.DPad.Up == ButtonState.Pressed && previousPlayer1GamePadState.DPad.Up != ButtonState.Pressed)
                return true;
            if (player2GamePadState.DPad.Up == ButtonState.Pressed && previousPlayer2GamePadState.DPad.Up != ButtonState.Pressed)
                return true;
            if (player3GamePadState.DPad.Up == ButtonState.Pressed && previousPlayer3GamePadState.DPad.Up != ButtonState.Pressed)
                return true;
            if (player4GamePadState.DPad.Up == ButtonState.Pressed && previousPlayer4GamePadState.DPad.Up != ButtonState.Pressed)
                return true;
            // A left stick counts as Up when its Y value crosses from zero or below to above zero,
            // positive Y being up on XNA thumbsticks. Any positive value counts, so 0.01 after 0.0
            // returns true, while a stick held up returns false after its first frame.
            if (player1GamePadState.ThumbSticks.Left.Y > 0.0f && previousPlayer1GamePadState.ThumbSticks.Left.Y <= 0.0f)
                return true;
            if (player2GamePadState.ThumbSticks.Left.Y > 0.0f && previousPlayer2GamePadState.ThumbSticks.Left.Y <= 0.0f)
                return true;
            if (player3GamePadState.ThumbSticks.Left.Y > 0.0f && previousPlayer3GamePadState.ThumbSticks.Left.Y <= 0.0f)
                return true;
            if (player4GamePadState.ThumbSticks.Left.Y > 0.0f && previousPlayer4GamePadState.ThumbSticks.Left.Y <= 0.0f)
                return true;

            return false;
        }

        /// <summary>
        /// This overload tests only the current states, with no previous-state comparison. It
        /// therefore returns true on every frame Up is held on any D-pad or left stick, which
        /// allows repeated movement such as scrolling.
        /// </summary>
        private bool AllUpButtonPressed(bool allowScrolling)
        {
            if (player1GamePadState.DPad.Up == ButtonState.Pressed)
                return true;
            if (player2GamePadState.DPad.Up == ButtonState.Pressed)
                return true;
            if (player3GamePadState.DPad.Up == ButtonState.Pressed)
                return true;
            if (player4GamePadState.DPad.Up == ButtonState.Pressed)
                return true;
            if (player1GamePadState.ThumbSticks.Left.Y > 0.0f)
                return true;
            if (player2GamePadState.ThumbSticks.Left.Y > 0.0f)
                return true;
            if (player3GamePadState.ThumbSticks.Left.Y > 0.0f)
                return true;
            if (player4GamePadState.ThumbSticks.Left.Y > 0.0f)
                return true;

            return false;
        }

        /// <summary>
        /// Check if Down has been pressed on any controller.
        /// </summary>
        private bool AllDownButtonPressed()
        {
            // Down mirrors Up: D-pad edges are checked first, then a left stick Y that crosses
            // from zero or above to below zero, so -0.2 after 0.0 counts as a new press.
            if (player1GamePadState.DPad.Down == ButtonState.Pressed && previousPlayer1GamePadState.DPad.Down != ButtonState.Pressed)
                return true;
            if (player2GamePadState.DPad.Down == ButtonState.Pressed && previousPlayer2GamePadState.DPad.Down != ButtonState.Pressed)
                return true;
            if (player3GamePadState.DPad.Down == ButtonState.Pressed && previousPlayer3GamePadState.DPad.Down != ButtonState.Pressed)
                return true;
            if (player4GamePadState.DPad.Down == ButtonState.Pressed && previousPlayer4GamePadState.DPad.Down != ButtonState.Pressed)
                return true;
            if (player1GamePadState.ThumbSticks.Left.Y < 0.0f && previousPlayer1GamePadState.ThumbSticks.Left.Y >= 0.0f)
                return true;
            if (player2GamePadState.ThumbSticks.Left.Y < 0.0f && previousPlayer2GamePadState.ThumbSticks.Left.Y >= 0.0f)
                return true;
            if (player3GamePadState.ThumbSticks.Left.Y < 0.0f && previousPlayer3GamePadState.ThumbSticks.Left.Y >= 0.0f)
                return true;
            if (player4GamePadState.ThumbSticks.Left.Y < 0.0f && previousPlayer4GamePadState.ThumbSticks.Left.Y >= 0.0f)
                return true;

            return false;
        }

        /// <summary>
        /// Like the scrolling Up overload, this check stays true for every frame Down is held on
        /// any D-pad or any left stick is below zero.
        /// </summary>
        private bool AllDownButtonPressed(bool allowScrolling)
        {
            if (player1GamePadState.DPad.Down == ButtonState.Pressed)
                return true;
            if (player2GamePadState.DPad.Down == ButtonState.Pressed)
                return true;
            if (player3GamePadState.DPad.Down == ButtonState.Pressed)
                return true;
            if (player4GamePadState.DPad.Down == ButtonState.Pressed)
                return true;
            if (player1GamePadState.ThumbSticks.Left.Y < 0.0f)
                return true;
            if (player2GamePadState.ThumbSticks.Left.Y < 0.0f)
                return true;
            if (player3GamePadState.ThumbSticks.Left.Y < 0.0f)
                return true;
            if (player4GamePadState.ThumbSticks.Left.Y < 0.0f)
                return true;

            return false;
        }

        /// <summary>
        /// Check if Right has been pressed on any controller.
        /// </summary>
        private bool AllRightButtonPressed()
        {
            // Forwards to the overload taking a bool, passing false.
            return AllRightButtonPressed(false);
        }
    }
}
