#region File Description
//-----------------------------------------------------------------------------
// Game1.cs
//
// Main game file.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
#endregion

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region UpdateHighScores
        /// <summary>
        /// Updates the UpdateHighScores
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateHighScores(GameTime gameTime)
        {

            //Update the background.
            UpdateMenuBackground(gameTime);

            //Get the elasped time.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            //If the user presses up adjust the
            //highScoreScrollYPosition up.
            if (AllUpButtonPressed(true))
            {
                // The position only grows while it is below 0, and it is snapped back to 0
                // otherwise. So 0 is the top of the list, and a frame that overshoots past 0 is
                // corrected on the next frame the button is still held.
                if (highScoreScrollYPosition < 0)
                    highScoreScrollYPosition +=
                        HIGH_SCORE_SCROLL_SPEED * elapsedTime;
                else
                    highScoreScrollYPosition = 0;
            }

            //If the user presses down adjust the
            //highScoreScrollYPosition down.
            if (AllDownButtonPressed(true))
            {
                // The length used for the scroll limit comes from whichever of the four lists is
                // showing. The choice is score attack or story mode, and then local or remote
                // scores depending on ShowLiveScores.
                int scoreCount = 0;
                if (scoreAttackDisplay)
                {
                    if (!currentGameObject.ShowLiveScores)
                        scoreCount =
                            currentHighScoreObject.LocalScoreAttackScores.Count;
                    else
                        scoreCount =
                            currentHighScoreObject.RemoteScoreAttackScores.Count;
                }
                else
                {
                    if (!currentGameObject.ShowLiveScores)
                        scoreCount =
                            currentHighScoreObject.LocalStoryModeScores.Count;
                    else
                        scoreCount =
                            currentHighScoreObject.RemoteStoryModeScores.Count;
                }

                // Scrolling down stops at -(scoreCount + 1) * 30 + 440, treating each entry as 30
                // units. With 20 scores the limit is -630 + 440 = -190. With 10 scores the limit
                // is +110, so from the starting value of 0 the list cannot scroll down at all.
                int spaceLines = 440;
                if (highScoreScrollYPosition >
                        ((-1 * (scoreCount + 1) * 30) + spaceLines))
                    highScoreScrollYPosition -=
                        HIGH_SCORE_SCROLL_SPEED * elapsedTime;
            }

            //Go back to the nextGameState.
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                // Back or B leaves the screen. Where it goes depends on inGame: NormalGame when
                // the screen was opened from inside a game, otherwise MainMenu. The options cursor
                // is reset in both cases so the options menu reopens at its first entry.
                soundBank.PlayCue("Descending");
                if (!inGame)
                {
                    // Resetting the options cursor here means the options menu opens at
                    // SoundEffectVolume the next time it is entered, whichever screen this one
                    // returns to.
                    currentGameObject.CurrentOptionMenuOption =
                        GameObject.OptionsMenuOption.SoundEffectVolume;
                    currentGameObject.CurrentGameState =
                        GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentOptionMenuOption =
                        GameObject.OptionsMenuOption.SoundEffectVolume;
                    currentGameObject.CurrentGameState =
                        GameObject.GameState.NormalGame;
                }
            }

            // A switches between the score attack and story mode tables. The scroll position is
            // reset to 0 because the two lists can have different lengths and therefore different
            // lower limits.
            if (AllAButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                scoreAttackDisplay = !scoreAttackDisplay;
                highScoreScrollYPosition = 0;
            }
        }
        #endregion

        #region UpdateOptions
        /// <summary>
        /// Updates the options menu
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateOptions(GameTime gameTime)
        {
            //Update the background.
            UpdateMenuBackground(gameTime);

            //If the user is pressing the up button move the menu up.
            if (AllUpButtonPressed())
            {
                // Stepping the enum can move it past either end. The range check below wraps it
                // around, so no bounds test is needed here.
                currentGameObject.CurrentOptionMenuOption--;
                soundBank.PlayCue("MenuClick");
            }

            //If the user is pressing the down button move the menu down.
            if (AllDownButtonPressed())
            {
                currentGameObject.CurrentOptionMenuOption++;
                soundBank.PlayCue("MenuClick");
            }

            // Wraps the cursor around using SoundEffectVolume and EarthlingVoice as the two ends.
            // Any option reached by stepping must therefore have an enum value between these two.
            // Going down from EarthlingVoice returns to SoundEffectVolume, and going up from
            // SoundEffectVolume goes to EarthlingVoice.
            if (currentGameObject.CurrentOptionMenuOption >
                    GameObject.OptionsMenuOption.EarthlingVoice)
                currentGameObject.CurrentOptionMenuOption =
                    GameObject.OptionsMenuOption.SoundEffectVolume;
            else if (currentGameObject.CurrentOptionMenuOption <
                    GameObject.OptionsMenuOption.SoundEffectVolume)
                currentGameObject.CurrentOptionMenuOption =
                    GameObject.OptionsMenuOption.EarthlingVoice;


            /********************
             *Music Adjustments.*
             ********************/
            switch (currentGameObject.CurrentOptionMenuOption)
            {
                case GameObject.OptionsMenuOption.SoundEffectVolume:
                    // The XACT category named "Default" is looked up by name and handed to
                    // SetSoundEffectVolume, so the new level is applied to that category.
                    AudioCategory soundEffectCategory =
                        audioEngine.GetCategory("Default");

                    // The comparison with Off stops the level from being decremented below the
                    // lowest enum value. Only a change that actually happens plays the Blip
                    // feedback sound.
                    if (AllLeftButtonPressed(true) &&
                            currentMusic.CurrentSoundEffectVolumeLevel >
                                Music.VolumeLevel.Off)
                    {
                        currentMusic.CurrentSoundEffectVolumeLevel--;
                        currentMusic.SetSoundEffectVolume(soundEffectCategory);
                        soundBank.PlayCue("Blip");
                    }

                    // The comparison with Five caps the level at the top value. Together with the
                    // Off check, this keeps CurrentSoundEffectVolumeLevel within Off..Five.
                    if (AllRightButtonPressed(true) &&
                            currentMusic.CurrentSoundEffectVolumeLevel <
                            Music.VolumeLevel.Five)
                    {
                        currentMusic.CurrentSoundEffectVolumeLevel++;
                        currentMusic.SetSoundEffectVolume(soundEffectCategory);
                        soundBank.PlayCue("Blip");
                    }
                    break;
                // Music volume uses the same Off..Five bounds as sound effects. SetMusicVolume is
                // called after each step so the change is heard straight away.
                case GameObject.OptionsMenuOption.MusicVolume:
                    if (AllLeftButtonPressed(true) &&
                            currentMusic.CurrentMusicVolumeLevel >
                                Music.VolumeLevel.Off)
                    {
                        currentMusic.CurrentMusicVolumeLevel--;
                        currentMusic.SetMusicVolume();
                        soundBank.PlayCue("Blip");
                    }

                    if (AllRightButtonPressed(true) &&
                            currentMusic.CurrentMusicVolumeLevel <
                            Music.VolumeLevel.Five)
                    {
                        currentMusic.CurrentMusicVolumeLevel++;
                        currentMusic.SetMusicVolume();
                        soundBank.PlayCue("Blip");
                    }
                    break;
                // For on/off settings, left and right both flip the value. Pressing both in the
                // same frame still toggles it only once, because the two presses are combined with
                // ||.
                case GameObject.OptionsMenuOption.Rumble:
                    if (AllLeftButtonPressed(true) ||
                            AllRightButtonPressed(true))
                    {
                        currentGameObject.EnableRumble =
                            !currentGameObject.EnableRumble;
                        soundBank.PlayCue("Blip");
                    }
                    break;
                case GameObject.OptionsMenuOption.EarthlingVoice:
                    if (AllLeftButtonPressed(true) ||
                            AllRightButtonPressed(true))
                    {
                        currentGameObject.EnableEarthlingVoices =
                            !currentGameObject.EnableEarthlingVoices;

                        soundBank.PlayCue("Blip");
                    }
                    break;
                case GameObject.OptionsMenuOption.TractorBeamSound:
                    if (AllLeftButtonPressed(true) ||
                            AllRightButtonPressed(true))
                    {
                        // This setting is stored on the UFO object itself rather than on
                        // currentGameObject, unlike the rumble and earthling voice toggles above.
                        currentUFO.EnableTractorBeamSound =
                            !currentUFO.EnableTractorBeamSound;

                        soundBank.PlayCue("Blip");
                    }
                    break;
            }

            //Go back to the main menu.
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                // Options are saved on a new thread. Start returns at once, so the state change
                // below goes ahead without waiting for SaveOptions to finish. Every exit from this
                // screen starts its own thread.
                Thread saveOption =
                    new Thread(new ThreadStart(SaveOptionsWorkerThread));

                saveOption.Start();

                soundBank.PlayCue("Descending");
                // This uses the same return rule as the high score screen: inGame sends the player
                // back to NormalGame, and otherwise back to MainMenu.
                if (!inGame)
                {
                    currentGameObject.CurrentOptionMenuOption =
                        GameObject.OptionsMenuOption.SoundEffectVolume;
                    currentGameObject.CurrentGameState =
                        GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentOptionMenuOption =
                        GameObject.OptionsMenuOption.SoundEffectVolume;
                    currentGameObject.CurrentGameState =
                        GameObject.GameState.NormalGame;
                }
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call to Draw.</param>
        protected override void Draw(GameTime gameTime)
        {
            //Turn on the AlphaBlending.
            GraphicsDevice.BlendState = BlendState.NonPremultiplied;

            //Get the elasped time.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            //Caclulate the FPS.
            fps = 1 / elapsedTime;
            // fps is recomputed every frame as 1 / elapsed. displayFPS is only refreshed once more
            // than a second has built up in deltaFPSTime. If elapsedTime is 0, the float division
            // gives infinity rather than throwing.
            deltaFPSTime += elapsedTime;

            if (deltaFPSTime > 1)
            {
                displayFPS = fps;
                // Subtracting 1 instead of zeroing keeps the leftover time. For example, 1.02 s
                // becomes 0.02 s, so the next refresh comes about one second after the previous
                // one.
                deltaFPSTime -= 1;
            }


            //Clear the background.
            GraphicsDevice.Clear(Color.Black);

            //Game is in game.
            if (currentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
            {
                // Only NormalGame applies the camera transformation matrix. Every other state,
                // including Editor (which also uses DrawNormalGame below), draws in screen space
                // through the second Begin.
                spriteBatch.Begin(SpriteSortMode.Deferred,
                    BlendState.NonPremultiplied, null, null, null, null,
                    currentCamera.GetTransformation(GraphicsDevice));
            }
            else
            {
                spriteBatch.Begin(SpriteSortMode.Deferred,
                    BlendState.NonPremultiplied);
            }

            //The current game state decides what menu is drawn.
            switch (currentGameObject.CurrentGameState)
            {
                // Exactly one screen is drawn per frame, chosen by CurrentGameState. States
                // without a case still get the black clear, the save error banner and the
                // awardments.
                case GameObject.GameState.Intro:
                    DrawIntro();
                    break;
                case GameObject.GameState.TitleScreen:
                    DrawTitleScreen();
                    break;
                case GameObject.GameState.MainMenu:
                    DrawMainMenu();
                    break;
                case GameObject.GameState.SelectLevel:
                    DrawSelectLevel();
                    break;
                case GameObject.GameState.NormalGame:
                case GameObject.GameState.Editor:
                    DrawNormalGame();
                    break;
                case GameObject.GameState.Options:
                    DrawOptions();
                    break;
                case GameObject.GameState.HighScores:
                    DrawHighScores();
                    break;
                case GameObject.GameState.Awardments:
                    DrawAwardments();
                    break;
                case GameObject.GameState.Help:
                    DrawHelp();
                    break;
                case GameObject.GameState.Credits:
                case GameObject.GameState.EndingCredits:
                    DrawCredits();
                    break;
                case GameObject.GameState.BuyNow:
                    DrawBuyNow();
                    break;
                case GameObject.GameState.OtherGames:
                    DrawOtherGames();
                    break;
                case GameObject.GameState.QuitConfirmation:
                    DrawQuitConfirmation();
                    break;
                case GameObject.GameState.ExitConfirmation:
                    DrawExitConfirmation();
                    break;
                case GameObject.GameState.PreloadNormalGame:
                    // The Preload states draw the loading image for this frame and then move to
                    // the matching Load state. Because the change happens inside Draw, the loading
                    // screen has already been drawn before any Update sees the Load state.
                    spriteBatch.Draw(loadingScreen,
                        new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height),
                        Color.White);

                    currentGameObject.CurrentGameState =
                        GameObject.GameState.LoadNormalGame;
                    break;
                // This is the same one-frame hand-off as PreloadNormalGame, but it leads to
                // LoadMainMenu.
                case GameObject.GameState.PreMainMenu:
                    spriteBatch.Draw(loadingScreen,
                        new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height),
                        Color.White);

                    currentGameObject.CurrentGameState =
                        GameObject.GameState.LoadMainMenu;
                    break;
                // This is the same one-frame hand-off, leading to LoadGame.
                case GameObject.GameState.PreloadGame:
                    spriteBatch.Draw(loadingScreen,
                        new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height),
                        Color.White);

                    currentGameObject.CurrentGameState =
                        GameObject.GameState.LoadGame;
                    break;

                case GameObject.GameState.StoryGameIntro:
                    DrawStoryGameIntro();
                    break;
                case GameObject.GameState.Ending:
                    DrawEnding();
                    break;
                // Both load states draw the loading image and then one of five wave images
                // underneath it. The horizontal position centres the wave on x = 640, half of the
                // 1280 width also used for the error banner.
                case GameObject.GameState.LoadNormalGame:
                case GameObject.GameState.LoadGame:
                    //Draw the load screen.
                    spriteBatch.Draw(loadingScreen,
                        new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height),
                        Color.White);

                    //Since the waves are all the same size we just use the same
                    //rectangle for all of them.
                    int waveXPosition = 640 - (wave1.Width / 2);

                    // loadScreenFrame is advanced by UpdateLoadScreen and stays within 1..5 once
                    // it has advanced. A value outside that range, such as 0, draws no wave at
                    // all.
                    switch (loadScreenFrame)
                    {
                        case 1:
                            spriteBatch.Draw(wave1,
                                new Rectangle(waveXPosition, 450, wave1.Width, wave1.Height),
                                Color.White);
                            break;
                        case 2:
                            spriteBatch.Draw(wave2,
                                new Rectangle(waveXPosition, 450, wave2.Width, wave2.Height),
                                Color.White);
                            break;
                        case 3:
                            spriteBatch.Draw(wave3,
                                new Rectangle(waveXPosition, 450, wave3.Width, wave3.Height),
                                Color.White);
                            break;
                        case 4:
                            spriteBatch.Draw(wave4,
                                new Rectangle(waveXPosition, 450, wave4.Width, wave4.Height),
                                Color.White);
                            break;
                        case 5:
                            spriteBatch.Draw(wave5,
                                new Rectangle(waveXPosition, 450, wave5.Width, wave5.Height),
                                Color.White);
                            break;
                    }
                    break;
                case GameObject.GameState.ThanksForPlaying:
                    DrawThanksForPlaying();
                    break;
            }

            //This is used to draw the file save error.
            if (fileSaveErrorTimer > 0)
            {
                // While fileSaveErrorTimer is positive, a 1280 by 100 strip of the black texture
                // is drawn at 75% alpha starting at y = 90. The red message is then centred on it.
                // Both are drawn after the state's own content, so they sit on top of it.
                spriteBatch.Draw(black, new Rectangle(0, 90,
                    1280, 100),
                    new Color(1.0f ,1.0f, 1.0f, .75f));

                GameObject.DrawCentered(saveErrorSpriteFont,
                    fileSaveMessage, 120, Color.Red, spriteBatch);
            }

            // Awardments are drawn after everything else in the same batch, so with deferred
            // sorting they appear on top of every screen.
            currentAwardments.Draw(spriteBatch);

            // With SpriteSortMode.Deferred nothing reaches the screen until End is called, so all
            // the drawing above is sent to the device here.
            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion

        #region Background Worker Thread
        /// <summary>
        /// Background worker thread.
        /// </summary>
        private void BackgroundWorkerThread()
        {
            // lastTime starts at the current Stopwatch timestamp so that the first measured
            // interval covers only the first wait.
            long lastTime = Stopwatch.GetTimestamp();

            // WaitOne returns false when the 33 ms timeout passes and true once
            // backgroundThreadExit is signalled. The loop therefore runs about 30 times a second
            // until that event is set, and then the thread ends.
            while (!backgroundThreadExit.WaitOne(33 , false))
            {

                // GetGameTime updates lastTime through ref. Each pass therefore measures only the
                // time since the previous pass, not since the thread started.
                GameTime gameTime = GetGameTime(ref lastTime);

                // This thread only advances the load screen animation timer and frame. It does no
                // drawing itself.
                UpdateLoadScreen(gameTime);
            }
        }
        #endregion

        #region Save Options Worker Thread
        /// <summary>
        /// Save options worker thread.
        /// </summary>
        private void SaveOptionsWorkerThread()
        {
            // This wrapper exists so SaveOptions can be passed as a ThreadStart, which
            // UpdateOptions starts when the player leaves the options screen.
            SaveOptions();
        }
        #endregion

        #region DrawLoadScreen
        /// <summary>
        /// Uses the Draw() call to draw the load screen.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call to Draw.</param>
        private void DrawLoadScreen(GameTime gameTime)
        {
            // This reuses the main Draw. While the state is LoadNormalGame or LoadGame, that call
            // renders the loading image plus the current wave frame.
            Draw(gameTime);
        }
        #endregion

        #region UpdateLoadScreen
        /// <summary>
        /// Updates the load screen.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateLoadScreen(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Counts the frame timer down. Only when it is no longer positive does the animation
            // move to the next frame. Any negative leftover is discarded, because the timer is set
            // back to a full LOAD_SCREEN_FRAME_TIME.
            if (loadScreenTimer > 0)
                loadScreenTimer -= elapsedTime;
            else
            {
                loadScreenFrame += 1;
                loadScreenTimer = LOAD_SCREEN_FRAME_TIME;
                // Frames wrap after 5, so the sequence runs 1, 2, 3, 4, 5, 1. The Draw switch has
                // a case for each of these.
                if (loadScreenFrame > 5)
                    loadScreenFrame = 1;
            }
        }
        #endregion

        #region GetGameTime
        /// <summary>
        /// Get the elapsed GameTime object.
        /// </summary>
        /// <param name="lastTime">Time passed since the last call.</param>
        /// <returns></returns>
        private GameTime GetGameTime(ref long lastTime)
        {
            // Measures the time since lastTime in raw Stopwatch ticks, whose length depends on
            // Stopwatch.Frequency.
            long currentTime = Stopwatch.GetTimestamp();
            long deltaTime = currentTime - lastTime;

            // Writing the new timestamp back through ref makes the next call measure from now.
            lastTime = currentTime;

            // Converts Stopwatch ticks to TimeSpan ticks (10,000,000 per second). The
            // multiplication is done before the division to avoid losing precision. For example,
            // with a frequency of 3,000,000 and a delta of 100,000, the result is
            // 1,000,000,000,000 / 3,000,000 = 333,333 ticks, about 33.3 ms.
            TimeSpan dt = TimeSpan.FromTicks(
                (deltaTime * TimeSpan.TicksPerSecond) /
                    Stopwatch.Frequency);

            // The total time is loadStartTime's total plus only this one interval, so it does not
            // build up over repeated calls. The elapsed time is dt itself.
            return new GameTime(loadStartTime.TotalGameTime + dt, dt);
        }
        #endregion

        #region UpdateSelectLevel
        /// <summary>
        /// Updates the UpdateSelectLevel
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateSelectLevel(GameTime gameTime)
        {
            //Get the elasped time.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Each level panel sits 993 units further along. For example, level 3 has a target
            // offset of 2979.
            UpdateMenuBackground(gameTime);

            // goalOffset is where levelSelectOffset should end up for the current level. The two
            // moving flags slide the offset toward it at LEVEL_SELECT_SPEED.
            float goalOffset = 993 *
                currentGameObject.CurrentLevelNumber;

            //Update
            UpdateStartLevelPulsing(elapsedTime);

            // While a slide is in progress, all menu input is ignored, so presses cannot queue up.
            // When the offset passes the goal it is snapped onto it and both flags are cleared.
            // For example, going from level 1 to 2 slides the offset from 993 up to 1986.
            if (selectMovingLeft)
            {
                levelSelectOffset -= elapsedTime * LEVEL_SELECT_SPEED;
                if (levelSelectOffset < goalOffset)
                {
                    selectMovingLeft = false;
                    selectMovingRight = false;
                    levelSelectOffset = goalOffset;
                }
            }
            else if (selectMovingRight)
            {
                levelSelectOffset += elapsedTime * LEVEL_SELECT_SPEED;
                if (levelSelectOffset > goalOffset)
                {
                    selectMovingLeft = false;
                    selectMovingRight = false;
                    levelSelectOffset = goalOffset;
                }
            }
            else
            {
                //Select the next level.
                if (CurrentUserRightPressed())
                    if (currentGameObject.CurrentLevelNumber < 5)
                    {
                        // Right moves the level up only while it is below 5, and left moves it
                        // down only while it is above 1. This keeps CurrentLevelNumber within
                        // 1..5. The flags choose the slide direction that matches the new, larger
                        // or smaller, goal.
                        soundBank.PlayCue("Woosh");
                        currentGameObject.CurrentLevelNumber += 1;
                        selectMovingRight = true;
                        selectMovingLeft = false;
                    }

                //Select the previous level.
                if (CurrentUserLeftPressed())
                    if (currentGameObject.CurrentLevelNumber > 1)
                    {
                        soundBank.PlayCue("Woosh");
                        currentGameObject.CurrentLevelNumber -= 1;
                        selectMovingRight = false;
                        selectMovingLeft = true;
                    }

                //Start the game.
                if (currentGameObject.CurrentLevelNumber <=
                        currentGameObject.HighLevelNumber)
                {
                    // Only levels up to HighLevelNumber can be started. Level 1 first goes through
                    // the story intro. Any later level resets the UFO and goes through
                    // PreloadNormalGame so that the loading screen shows before loading.
                    if (CurrentUserAPress())
                    {
                        soundBank.PlayCue("ItemSelected");
                        if (currentGameObject.CurrentLevelNumber == 1)
                            currentGameObject.CurrentGameState =
                                GameObject.GameState.StoryGameIntro;
                        else
                        {
                            currentUFO.Reset();
                            currentGameObject.CurrentGameState =
                                GameObject.GameState.PreloadNormalGame;
                        }
                    }
                }
                else
                {
                    // Pressing A on a locked level only plays a buzzer, and the state stays the
                    // same.
                    if (CurrentUserAPress())
                        soundBank.PlayCue("NastyBuzzer");
                }

                //Go back to the main menu.
                if (CurrentUserBackPress() || CurrentUserBPress())
                {
                    // Going back also resets the main menu cursor to StoryMode and clears the
                    // UFO's player index, so the controlling player is no longer held.
                    soundBank.PlayCue("Descending");
                    currentGameObject.CurrentGameState =
                        GameObject.GameState.MainMenu;
                    currentMenu.CurrentMainMenuOption =
                        Menu.MainMenuOption.StoryMode;
                    currentUFO.CurrentPlayerIndex = null;
                }
            }
        }
        #endregion

        #region UpdateNormalGame
        /// <summary>
        /// Updates the update normal game.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateNormalGame(GameTime gameTime)
        {
            //Get the elasped time.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Copies the mode flag onto the UFO every frame, so the UFO always follows
            // currentGameObject.
            currentUFO.ScoreAttack = currentGameObject.ScoreAttack;

            // The camera follows the UFO even while the game is paused, because this call comes
            // before the Paused check.
            currentCamera.UpdatePosition(currentUFO, gameTime);

            //Update all the items in the game.
            if (!currentGameObject.Paused)
            {
                //Update Sweet Guy
                UpdateSweetGuy(elapsedTime);

                //Update score attack.
                if (currentGameObject.ScoreAttack)
                    UpdateScoreAttack(elapsedTime);

                //Update normal level intro fade.
                if (normalLevelIntroFade > 0)
                    normalLevelIntroFade -= elapsedTime;

                //Update blink.
                if (uiBlinkTimer > 0)
                    uiBlinkTimer -= elapsedTime;
                else
                    uiBlinkTimer = UI_BLINK_TIME;

                //Update the message box.
                if (!currentEvents.DisplayMessageBox)
                {
                    //Adjust the zoom.
                    if (currentUFO.CurrentGamePadState.Buttons.LeftShoulder ==
                            ButtonState.Pressed &&
                            currentUFO.PreviousGamePadState.Buttons.LeftShoulder !=
                                ButtonState.Pressed)
                    {
                        // The left shoulder counts only on the frame it goes from released to
                        // pressed. Each press cycles the zoom through .75, 1, 1.25 and back to
                        // .75. The exact float comparisons work because only these literal values
                        // are ever assigned here, and any other value falls through to .75.
                        if (currentCamera.Zoom == .75f)
                            currentCamera.Zoom = 1;
                        else if (currentCamera.Zoom == 1)
                            currentCamera.Zoom = 1.25f;
                        else
                            currentCamera.Zoom = .75f;
                    }

                    //Start the level off playing warpIn.
                    if (startingLevel)
                    {
                        // startingLevel is cleared straight after the cue, so WarpIn plays once.
                        // It waits for the first unpaused frame in which no message box is
                        // showing.
                        soundBank.PlayCue("WarpIn");
                        startingLevel = false;
                    }
                    //Pause the game and display the message box.
                    if (!currentGameObject.ScoreAttack)
                        if (currentUFO.RightShoulderPressed())
                            currentEvents.ShowMessageBox(soundBank);
                    //Update all the items in the game.
                    currentLevel.CurrentBackgroundObjects.Update(gameTime);
                    // The level objects are updated in a fixed order each frame: background
                    // layers, foreground, events, rescue UFO, player UFO, enemies and then blocks.
                    // So later objects see the positions the earlier ones reached in this same
                    // frame. The rescue UFO is passed false in the position where the player's UFO
                    // receives EnableRumble.
                    currentLevel.CurrentParallaxBackgroundObjects2.Update(gameTime);
                    currentLevel.CurrentParallaxBackgroundObjects1.Update(gameTime);
                    currentLevel.CurrentForegroundObjects.Update(gameTime);
                    currentEvents.Update(currentUFO, gameTime,
                        currentEnemies, soundBank,
                        currentLevel.LevelBlocks, rescueUFO);
                    rescueUFO.Update(gameTime, currentLevel.LevelBlocks,
                        soundBank,
                        currentLevel.CollissionRectangles, currentEnemies,
                        false, currentGameObject.ScoreAttack,
                        currentHighScoreObject,
                        currentLevel, storageDevice);
                    currentUFO.Update(gameTime, currentLevel.LevelBlocks,
                        soundBank,
                        currentLevel.CollissionRectangles, currentEnemies,
                        currentGameObject.EnableRumble,
                        currentGameObject.ScoreAttack,
                        currentHighScoreObject, currentLevel, storageDevice);
                    currentEnemies.Update(gameTime, currentLevel,
                        currentUFO, soundBank,
                        currentLevel.CollissionRectangles,
                        currentGameObject.EnableEarthlingVoices,
                        currentAwardments, currentCamera);
                    currentLevel.LevelBlocks.Update(gameTime, currentUFO,
                        currentLevel.CollissionRectangles,
                        soundBank, currentEnemies,
                        currentLevel.LevelBlocks,
                        currentGameObject.EnableEarthlingVoices,
                        currentAwardments);

                    //Display a message if the high score could not be written.
                    if (currentUFO.SaveFailed)
                    {
                        // Clearing SaveFailed after reading it makes each failed save show the
                        // banner once, for FILE_SAVE_INITIAL_TIME, rather than restarting it every
                        // frame.
                        fileSaveMessage = "Unable to save high score.";
                        fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                        currentUFO.SaveFailed = false;
                    }
                }
                else
                {
                    //Close the message box if B is pressed.
                    if (currentEvents.MessageBoxPosition >= 128 &&
                        CurrentUserBPress())
                    {
                        // B closes the box only once MessageBoxPosition has reached 128. Copying
                        // the current pad state into the previous one makes any button still held,
                        // B included, count as already held, so the UFO's press checks do not act
                        // on it next frame.
                        soundBank.PlayCue("Descending");
                        currentEvents.DisplayMessageBox = false;
                        currentUFO.PreviousGamePadState =
                            currentUFO.CurrentGamePadState;
                    }
                    else
                    {
                        // While the box is showing, only the events and the rumble keep updating.
                        // The level, the enemies and both UFOs stay frozen.
                        currentEvents.Update(currentUFO, gameTime, currentEnemies,
                            soundBank, currentLevel.LevelBlocks, rescueUFO);

                        // The rumble needs a concrete PlayerIndex. It is skipped while no player
                        // is assigned, which avoids casting a null nullable.
                        if (currentUFO.CurrentPlayerIndex != null)
                            currentUFO.RumbleObject.Update(elapsedTime,
                                (PlayerIndex)currentUFO.CurrentPlayerIndex,
                                currentGameObject.EnableRumble);
                    }
                }

                //Send the player to the game over screen when the
                //game is over.
                if (currentUFO.CurrentStatus == UFO.Status.GameOver)
                    UpdateGameOver(gameTime);
                else if (currentUFO.CurrentStatus == UFO.Status.FlyToNextLevel &&
                            currentUFO.Position.Y < -1500 )
                {
                    //Move the player up a level.
                    if (currentGameObject.CurrentLevelNumber < 5)
                    {
                        // The level finishes once the UFO is flying to the next level and has
                        // risen above y = -1500. Levels 1 to 4 advance the number, save the new
                        // high level and reset the camera to the origin before the next level
                        // loads.
                        currentGameObject.CurrentLevelNumber += 1;
                        SaveHighLevel();
                        currentCamera.Position = Vector2.Zero;

                        // In trial mode, reaching level 3 or higher (that is, finishing level 2)
                        // saves the score and sends the player to BuyNow instead of loading the
                        // next level.
                        if (Guide.IsTrialMode &&
                            currentGameObject.CurrentLevelNumber > 2)
                        {
                            SaveHighScoreNow();
                            currentGameObject.CurrentGameState =
                                GameObject.GameState.BuyNow;
                        }
                        else
                            currentGameObject.CurrentGameState =
                                GameObject.GameState.PreloadNormalGame;
                    }
                    else
                    {
                        // Finishing level 5 goes to the ending. It marks the story awardment,
                        // saves the score, resets the game so inGame is false, and restarts the
                        // music with SetSong(6).
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.Ending;
                        currentAwardments.StoryModeComplete = true;
                        SaveHighScoreNow();
                        inGame = false;
                        ResetGame(gameTime);
                        currentMusic.Stop();
                        currentMusic.SetSong(6);
                        currentMusic.Play();
                    }
                }
                else if (currentEvents.EventsComplete &&
                    CurrentUserXPress() &&
                            !currentGameObject.ScoreAttack &&
                    !currentEvents.DisplayMessageBox)
                {
                    // X ends the level early only once all events are complete, outside score
                    // attack and with no message box showing. Doing this on level 2 without having
                    // been killed grants LevelWithoutKilled.
                    if (currentGameObject.CurrentLevelNumber == 2 &&
                           !currentUFO.KilledYet)
                        currentAwardments.LevelWithoutKilled = true;

                    currentUFO.FlyToNextLevel = true;
                    currentUFO.CurrentStatus =
                        UFO.Status.FlyToNextLevel;
                }
                // The game pauses on Start or whenever the Guide overlay is visible. It does not
                // pause during game over or while the level intro fade is still running, and any
                // rumble is stopped so it does not carry on through the pause.
                if ((CurrentUserStartPress() || Guide.IsVisible) &&
                    currentUFO.CurrentStatus != UFO.Status.GameOver &&
                    normalLevelIntroFade <= 0)
                {
                    currentGameObject.Paused = true;

                    if (currentUFO.CurrentPlayerIndex != null)
                        currentUFO.RumbleObject.StopRumble(
                            (PlayerIndex)currentUFO.CurrentPlayerIndex);
                }

                // ControllerDisconnected runs on every unpaused frame, after all the gameplay
                // updates above.
                ControllerDisconnected();
            }
            else
            {
                // While paused, the UFO gets only its paused update, each enemy's looping sounds
                // are stopped, and input goes to the pause menu.
                currentUFO.UpdatePaused();
                foreach (Enemy thisEnemy in currentEnemies)
                    thisEnemy.StopLoopingSounds();

                UpdatePauseMenu(gameTime);
            }
        }
        #endregion

        /// <summary>
        /// Handles Sweet Guy
        /// </summary>
        /// <param name="elapsedTime">The amount of time that has passed.</param>
        private void UpdateSweetGuy(float elapsedTime)
        {
            // When idle, this scans the blocks for the first one with a positive SweetTimer. It
            // zeroes that timer so the same trigger is not used twice, and starts the candy rising
            // from 720. Blocks are not looked at again until the state returns to Idle.
            if (currentSweetGuyState == SweetGuyState.Idle)
                foreach (Block targetBlock in currentLevel.LevelBlocks)
                {
                    if (targetBlock.SweetTimer > 0)
                    {
                        targetBlock.SweetTimer = 0;
                        currentSweetGuyState =
                            SweetGuyState.MovingUp;
                        currentSweetGuyPosition = 720;
                        break;
                    }
                }

            //Moving the candy from the candy port hole.
            if (currentSweetGuyState == SweetGuyState.MovingUp)
            {
                // The checks below run in order within one call, so a state change in one block
                // can be acted on by a later block in the same frame. Rising at 1200 per second
                // from 720 to below 340 takes about 380 / 1200, roughly 0.32 s.
                currentSweetGuyPosition -= elapsedTime * 1200;
                if (currentSweetGuyPosition < 340)
                {
                    currentSweetGuyState = SweetGuyState.Stationary;
                    stationaryTimer = .5f;
                }
            }

            //Moving the candy back into the candy port hole.
            if (currentSweetGuyState == SweetGuyState.MovingDown)
            {
                // Sinking at 300 per second from about 340 back past 720 takes roughly 380 / 300,
                // about 1.27 s. The candy is then idle again and can be triggered by another
                // block.
                currentSweetGuyPosition += elapsedTime * 300;
                if (currentSweetGuyPosition > 720)
                {
                    currentSweetGuyState = SweetGuyState.Idle;
                }
            }

            //The candy hanging out before it moves back.
            if (currentSweetGuyState == SweetGuyState.Stationary)
            {
                // The candy stays still for the half second set when it finished rising, and then
                // starts sinking.
                if (stationaryTimer > 0)
                    stationaryTimer -= elapsedTime;
                else
                {
                    currentSweetGuyState = SweetGuyState.MovingDown;
                }
            }
        }

        #region UpdatePauseMenu
        /// <summary>
        /// Updates the pause menu.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdatePauseMenu(GameTime gameTime)
        {
            // Music is paused on every frame the pause menu is active. Only the Resume option and
            // the B or Back path below resume it.
            currentMusic.Pause();

            if (currentAwardments.NeedToSave)
            {
                // Pending awardments are saved once on entering the pause menu. Clearing
                // NeedToSave stops the save from repeating every frame.
                SaveAwardments();
                currentAwardments.NeedToSave = false;
            }

            //Move the pause menu up.
            if (CurrentUserUpPressed())
            {
                soundBank.PlayCue("MenuClick");
                currentMenu.CurrentInGameOption--;
            }

            //Move the pause menu down.
            if (CurrentUserDownPressed())
            {
                soundBank.PlayCue("MenuClick");
                currentMenu.CurrentInGameOption++;
            }

            // Wraps the in-game cursor between Resume and Quit, comparing as ints so a value
            // pushed past either end is caught.
            if ((int)currentMenu.CurrentInGameOption >
                    (int)Menu.InGameMenuOption.Quit)
                currentMenu.CurrentInGameOption =
                    Menu.InGameMenuOption.Resume;

            if ((int)currentMenu.CurrentInGameOption <
                    (int)Menu.InGameMenuOption.Resume)
                currentMenu.CurrentInGameOption =
                    Menu.InGameMenuOption.Quit;

            //Resume the game.
            if (CurrentUserAPress() || CurrentUserStartPress())
            {
                soundBank.PlayCue("ItemSelected");
                // Options, Help and Awardments set inGame and leave Paused true. The options
                // screen's exit therefore returns to NormalGame, where the game is still paused.
                // Quit clears Paused first and then moves to QuitConfirmation.
                switch (currentMenu.CurrentInGameOption)
                {
                    case Menu.InGameMenuOption.Resume:
                        currentMusic.Resume();
                        currentGameObject.Paused = false;
                        break;
                    case Menu.InGameMenuOption.Quit:
                        currentGameObject.Paused = false;
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.QuitConfirmation;
                        break;
                    case Menu.InGameMenuOption.Options:
                        inGame = true;
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.Options;
                        break;
                    case Menu.InGameMenuOption.Help:
                        inGame = true;
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.Help;
                        break;
                    case Menu.InGameMenuOption.Awardments:
                        inGame = true;
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.Awardments;
                        break;
                }
            }

            //Resume the game by pressing B or back.
            if ((previousGamePadState.Buttons.B != ButtonState.Pressed &&
                    CurrentUserBPress()) ||
                (previousGamePadState.Buttons.Back != ButtonState.Pressed &&
                    CurrentUserBackPress()))
            {
                // B or Back counts only if it was not already held in previousGamePadState.
                // Copying the UFO's current pad state into its previous one means the same press
                // is not seen by the UFO as new once play resumes.
                soundBank.PlayCue("Descending");
                currentMusic.Resume();
                currentGameObject.Paused = false;
                currentMenu.CurrentInGameOption =
                    Menu.InGameMenuOption.Resume;
                currentUFO.PreviousGamePadState = currentUFO.CurrentGamePadState;
            }
        }
        #endregion

        #region UpdateGameOver
        /// <summary>
        /// Updates the game over menu.
        /// </summary>
        /// <param name="gameTime">Time passed since the last call
        /// to Update.</param>
        private void UpdateGameOver(GameTime gameTime)
        {
            // Like the pause menu, the game over menu pauses the music every frame and saves any
            // pending awardments once.
            currentMusic.Pause();

            if (currentAwardments.NeedToSave)
            {
                SaveAwardments();
                currentAwardments.NeedToSave = false;
            }
            //Move the menu up.
            if (CurrentUserUpPressed())
            {
                soundBank.PlayCue("MenuClick");
                currentMenu.CurrentGameOverOption--;
            }

            //Move the menu down.
            if (CurrentUserDownPressed())
            {
                soundBank.PlayCue("MenuClick");
                currentMenu.CurrentGameOverOption++;
            }

            // Convert.ToInt32 turns the enum into its integer value, so a cursor stepped past
            // either end wraps between TryAgain and Quit.
            if (Convert.ToInt32(currentMenu.CurrentGameOverOption) >
                    (int)Menu.GameOverOption.Quit)
                currentMenu.CurrentGameOverOption =
                    Menu.GameOverOption.TryAgain;

            if (Convert.ToInt32(currentMenu.CurrentGameOverOption) <
                    (int)Menu.GameOverOption.TryAgain)
                currentMenu.CurrentGameOverOption =
                    Menu.GameOverOption.Quit;

            //Perform actions based on the whatever is currently
            //selected from game over menu.
            if (CurrentUserAPress() || CurrentUserStartPress())
            {
                soundBank.PlayCue("ItemSelected");
                // Looping enemy sounds are stopped before either choice, so they do not carry on
                // into the reload or the main menu.
                StopRepeatingEnemySounds();
                switch (currentMenu.CurrentGameOverOption)
                {
                    case Menu.GameOverOption.TryAgain:
                        // Try Again resets the game, sets score attack up again when that mode was
                        // active, and reloads through PreloadNormalGame. The cursor is put back on
                        // TryAgain for the next game over.
                        ResetGame(gameTime);
                        if (currentGameObject.ScoreAttack)
                            SetupScoreAttack();
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.PreloadNormalGame;
                        currentMenu.CurrentGameOverOption =
                            Menu.GameOverOption.TryAgain;
                        break;
                    case Menu.GameOverOption.Quit:
                        // Quit unpauses, stops the music, goes to the main menu, resets the game
                        // with inGame cleared, and starts song 6.
                        currentGameObject.Paused = false;
                        currentMusic.Stop();
                        currentGameObject.CurrentGameState =
                            GameObject.GameState.MainMenu;
                        ResetGame(gameTime);
                        inGame = false;
                        currentMusic.SetSong(6);
                        currentMusic.Play();
                        currentMenu.CurrentGameOverOption =
                            Menu.GameOverOption.TryAgain;
                        break;
                }
            }
        }
        #endregion
    }
}
