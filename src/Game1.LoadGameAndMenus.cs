/*
 * Loads the game's startup objects and assets, and runs the title screen, the main menu and the
 * entry into level select or score attack. LoadGame starts a worker thread, builds the player,
 * rescue, intro and background UFOs and the other game objects, then sizes the camera and UFO
 * bounds from the current level. It loads the fonts and textures, sets the Intro state, and waits
 * for the worker to end before it returns. The update methods read pad input and drive the shared
 * currentGameState: the title screen asks for a storage device, loads saved data into the main
 * menu, and the menu moves to the chosen screen. The title drift and the three background UFOs are
 * animated every frame on both the title screen and the main menu.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs on the calling thread, and the worker thread runs only while the content below
        /// loads: it is started near the top and is signalled and joined at the end. currentLevel
        /// and currentCamera must already exist, because the bounds below read LevelSize from the
        /// level and write to the camera.
        /// </summary>
        private void LoadGame(GameTime gameTime)
        {
            saveOptionsThread = new Thread(SaveOptionsWorkerThread);
            // A ManualReset handle stays signalled once Set until something resets it, so every
            // wait on it after the signal returns at once.
            saveOptionsThreadExit = new EventWaitHandle(false, EventResetMode.ManualReset);

            backgroundThread = new Thread(BackgroundWorkerThread);
            backgroundThreadExit = new EventWaitHandle(false, EventResetMode.ManualReset);
            
            if (backgroundThread != null)
            {
                // The GameTime is stored before Start, so the value is already in place by the
                // time the worker begins running.
                loadStartTime = gameTime;
                backgroundThread.Start();
            }

            // The player's UFO. The rescue UFO flies itself and begins Disabled, so it takes no
            // part until something changes its status.
            currentUFO = new UFO(Content, soundBank);
            rescueUFO = new UFO(Content, soundBank);
            rescueUFO.AutoPilot = true;
            rescueUFO.CurrentStatus = UFO.Status.Disabled;
            
            // A stationary autopilot UFO at a fixed point (500, 450) with zero speed. WarpInTimer
            // at zero means it starts with no warp-in time.
            storyIntroUFO = new UFO(Content, soundBank);
            storyIntroUFO.AutoPilot = true;
            storyIntroUFO.Speed = Vector2.Zero;
            storyIntroUFO.StoryIntroUFO = true;
            storyIntroUFO.Position = new Vector2(500.0f, 450.0f);
            storyIntroUFO.WarpInTimer = 0.0f;
            

            // These UFOs fly themselves for menu and intro scenes. UpdateMenuBackground updates
            // only the three background ones each frame.
            backgroundUFO1 = new UFO(Content, soundBank);
            backgroundUFO1.AutoPilot = true;
            backgroundUFO2 = new UFO(Content, soundBank);
            backgroundUFO2.AutoPilot = true;
            backgroundUFO3 = new UFO(Content, soundBank);
            backgroundUFO3.AutoPilot = true;
            introUFO = new UFO(Content, soundBank);
            introUFO.AutoPilot = true;

            currentEnemies = new Enemies();
            currentEvents = new Events(Content);
            currentMenu = new Menu();
            currentEditor = new Editor(Content); 




            // The camera stores its top-left corner, so each maximum is the level size minus the
            // 1280x720 view, which keeps the view inside the level. For example, a level 3840 wide
            // gives MaxXPosition 2560.
            currentCamera.MaxXPosition = Convert.ToInt32(currentLevel.LevelSize.X) - 1280;
            currentCamera.MinXPosition = 0;
            currentCamera.MaxYPosition = Convert.ToInt32(currentLevel.LevelSize.Y) - 720;
            currentCamera.MinYPosition = 0;

            // Keeps the whole sprite inside the level, with a 75 px margin on the left, top and
            // right and 96 px at the bottom. For example, a 3840-wide level and a 128-wide UFO
            // give MaxXPosition 3840 - 128 - 75 = 3637.
            currentUFO.MinXPosition = 75;
            currentUFO.MaxXPosition = Convert.ToInt32(currentLevel.LevelSize.X) - currentUFO.Width - 75;
            currentUFO.MinYPosition = 75;
            currentUFO.MaxYPosition = Convert.ToInt32(currentLevel.LevelSize.Y) - currentUFO.Height - 96;

            // Background UFOs may roam up to 100 px past every screen edge. With a sprite 128
            // wide, MaxXPosition is 1280 + 100 - 128 = 1252. All four menu UFOs below take their
            // limits from backgroundUFO1's Width and Height.
            backgroundUFO1.MinXPosition = -100;
            backgroundUFO1.MaxXPosition = 1280 + 100 - backgroundUFO1.Width;
            backgroundUFO1.MinYPosition = -100;
            backgroundUFO1.MaxYPosition = 720 + 100 - backgroundUFO1.Height;
            backgroundUFO1.WarpInTimer = 0.0f;
            // The start points lie off screen, such as (-300, 0), so these UFOs enter the view
            // from outside. A zero WarpInTimer gives them no warp-in time.
            backgroundUFO1.Position = new Vector2(-300, 0);

            backgroundUFO2.MinXPosition = -100;
            backgroundUFO2.MaxXPosition = 1280 + 100 - backgroundUFO1.Width;
            backgroundUFO2.MinYPosition = -100;
            backgroundUFO2.MaxYPosition = 720 + 100 - backgroundUFO1.Height;
            backgroundUFO2.WarpInTimer = 0.0f;
            backgroundUFO2.Position = new Vector2(1280, 500);

            backgroundUFO3.MinXPosition = -100;
            backgroundUFO3.MaxXPosition = 1280 + 100 - backgroundUFO1.Width;
            backgroundUFO3.MinYPosition = -100;
            backgroundUFO3.MaxYPosition = 720 + 100 - backgroundUFO1.Height;
            backgroundUFO3.WarpInTimer = 0.0f;
            backgroundUFO3.Position = new Vector2(-600, 800);

            introUFO.MinXPosition = -100;
            introUFO.MaxXPosition = 1280 + 100 - backgroundUFO1.Width;
            introUFO.MinYPosition = -100;
            introUFO.MaxYPosition = 720 + 100 - backgroundUFO1.Height;
            introUFO.WarpInTimer = 0.0f;
            introUFO.Position = new Vector2(-200, 150);
            introUFO.IntroUFO = true;
            

            //Load Debug Stuff

            debugSpriteFont = Content.Load<SpriteFont>("fonts\\Debug");

            //Load fonts
            livesSpriteFont = Content.Load<SpriteFont>("fonts\\Lives");
            // Each asset name is a path under the content root. The "\\" is an escaped single
            // backslash separator.
            versionSpriteFont = Content.Load<SpriteFont>("fonts\\Version");
            eventHeaderSpriteFont = Content.Load<SpriteFont>("fonts\\EventHeader");
            eventHeaderSmallSpriteFont = Content.Load<SpriteFont>("fonts\\EventHeaderSmall");
            pausedSpriteFont = Content.Load<SpriteFont>("fonts\\Paused");
            menuSpriteFont = Content.Load<SpriteFont>("fonts\\Menu");
            menuSelectedSpriteFont = Content.Load<SpriteFont>("fonts\\MenuSelected");
            highScoresSpriteFont = Content.Load<SpriteFont>("fonts\\HighScores");

            //Load Gfx Stuff
            livesIcon = Content.Load<Texture2D>("UFO\\LivesIcon");
            healthBarOn = Content.Load<Texture2D>("UFO\\Healthbar");
            healthBarOff = Content.Load<Texture2D>("UFO\\HealthbarOff");
            turboBarOn = Content.Load<Texture2D>("UFO\\TurboBar");
            turboBarOff = Content.Load<Texture2D>("UFO\\TurboBarOff");
            uiOverlay = Content.Load<Texture2D>("UFO\\UIOverlay");
            elnoRiaBackground = Content.Load<Texture2D>("UI\\ElnoRia");
            title = Content.Load<Texture2D>("UI\\Title");
            titleText = Content.Load<Texture2D>("UI\\TitleText");
            earthTitle = Content.Load<Texture2D>("UI\\EarthTitle");
            menuBackground = Content.Load<Texture2D>("UI\\MenuBackground");
            pauseMenuBackground = Content.Load<Texture2D>("UI\\PauseMenuBackground");
            buyNow = Content.Load<Texture2D>("UI\\BuyNow");
            otherGames = Content.Load<Texture2D>("UI\\OtherGames");

            // A debug texture kept alongside the UI art.
            safeZone = Content.Load<Texture2D>("Debug\\SafeZone");

            toggleOn = Content.Load<Texture2D>("ui\\toggleOn");
            toggleOff = Content.Load<Texture2D>("ui\\toggleOff");
            optionsBackground = Content.Load<Texture2D>("ui\\OptionsBackground");
            highScoresBackground = Content.Load<Texture2D>("ui\\HighScoresBackground");
            scoreAttackBackground = Content.Load<Texture2D>("ui\\ScoreAttackBackground");
            helpBackground1 = Content.Load<Texture2D>("ui\\HelpBackground1");
            helpBackground2 = Content.Load<Texture2D>("ui\\HelpBackground2");
            helpBackground3 = Content.Load<Texture2D>("ui\\HelpBackground3");
            creditsBackground = Content.Load<Texture2D>("ui\\CreditsBackground");
            buyNowBackground = Content.Load<Texture2D>("ui\\BuyNowBackground");
            otherGamesBackground = Content.Load<Texture2D>("ui\\OtherGamesBackground");
            quitConfirmation = Content.Load<Texture2D>("ui\\QuitConfirmation");
            exitConfirmation = Content.Load<Texture2D>("ui\\ExitConfirmation");

            // Level 1 has no Off texture, while levels 2 to 5 each have both an on and an Off
            // image.
            level1 = Content.Load<Texture2D>("UI\\Level1");
            level2 = Content.Load<Texture2D>("UI\\Level2");
            level3 = Content.Load<Texture2D>("UI\\Level3");
            level4 = Content.Load<Texture2D>("UI\\Level4");
            level5 = Content.Load<Texture2D>("UI\\Level5");
            level2Off = Content.Load<Texture2D>("UI\\Level2Off");
            level3Off = Content.Load<Texture2D>("UI\\Level3Off");
            level4Off = Content.Load<Texture2D>("UI\\Level4Off");
            level5Off = Content.Load<Texture2D>("UI\\Level5Off");
            currentObjectiveBackground1 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground1");
            currentObjectiveBackground2 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground2");
            currentObjectiveBackground3 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground3");
            currentObjectiveBackground4 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground4");
            // Red counterparts of the four objective backgrounds above, loaded under the same
            // numbering.
            currentObjectiveBackgroundRed1 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground1Red");
            currentObjectiveBackgroundRed2 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground2Red");
            currentObjectiveBackgroundRed3 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground3Red");
            currentObjectiveBackgroundRed4 = Content.Load<Texture2D>("UI\\CurrentObjectiveBackground4Red");
            pressStart = Content.Load<Texture2D>("UI\\PressStart");
            pressA = Content.Load<Texture2D>("UI\\PressA");
            nextLevel = Content.Load<Texture2D>("UI\\NextLevel");
            quoteBoxScoreMode = Content.Load<Texture2D>("UI\\QuoteBoxScoreMode");
            quoteBoxStoryMode = Content.Load<Texture2D>("UI\\QuoteBoxStoryMode");
            highLight = Content.Load<Texture2D>("UI\\HighLight");
            elnoRiaLogo = Content.Load<Texture2D>("UI\\ElnoRiaLogo");
            winGame = Content.Load<Texture2D>("UI\\WinGame");
            level1IntroFullScreen = Content.Load<Texture2D>("UI\\Level1IntroFullScreen");
            level2IntroFullScreen = Content.Load<Texture2D>("UI\\Level2IntroFullScreen");
            level3IntroFullScreen = Content.Load<Texture2D>("UI\\Level3IntroFullScreen");
            level4IntroFullScreen = Content.Load<Texture2D>("UI\\Level4IntroFullScreen");
            level5IntroFullScreen = Content.Load<Texture2D>("UI\\Level5IntroFullScreen");
            scoreAttackIntroFullScreen = Content.Load<Texture2D>("UI\\ScoreAttackIntroFullScreen");
            copyRightBar = Content.Load<Texture2D>("UI\\CopyrightBar");
            newHighScore = Content.Load<Texture2D>("UI\\NewHighScore");
            gameOverMenuBackground = Content.Load<Texture2D>("UI\\GameOverMenuBackground");
            awardmentsBackground = Content.Load<Texture2D>("UI\\Awardments");

            // Only level 1 is marked reached until LoadHighLevel runs after a storage device is
            // chosen. The state moves to Intro once loading is done.
            currentGameObject.HighLevelNumber = 1;
            currentGameObject.CurrentGameState = GameObject.GameState.Intro;

            // Set signals the worker to stop. Join then blocks until the worker has ended, so
            // LoadGame never returns while it is still running.
            if (backgroundThread != null)
            {
                backgroundThreadExit.Set();
                backgroundThread.Join();
            }
        }



        /// <summary>
        /// Calls LoadEditor and runs the title and text animations every frame while the title
        /// screen is active.
        /// </summary>
        private void UpdateTitleScreen(GameTime gameTime)
        {
            LoadEditor();

            float Elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            UpdateMenuBackground(gameTime);
            UpdateTextPulsing(Elapsed);

            if (AllAButtonPressed() || AllStartButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                if (!Guide.IsVisible)
                {
                    // The storage device selector opens only when the Guide is not already
                    // showing, because XNA throws if a Guide dialog is opened while another is
                    // visible. FindStorageDevice receives the asynchronous result.
                    Guide.BeginShowStorageDeviceSelector(FindStorageDevice, null);
                }
            }

            // Once storageDeviceSelected is true, the state moves to MainMenu and the saved level,
            // option and awardment data are loaded.
            if (storageDeviceSelected == true)
            {
                currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                LoadHighLevel();
                LoadOptionPresets();
                LoadAwardments();

                // High scores load only when a device exists. Any exception leaves the menu
                // transition in place, shows fileSaveMessage and starts its countdown from
                // FILE_SAVE_INITIAL_TIME.
                try
                {
                    if (storageDevice != null)
                    {
                        currentHighScoreObject.LoadAllScores(storageDevice);
                    }
                }
                catch (Exception)
                {
                    fileSaveMessage = "Unable to load high scores data from storage device.";
                    fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                }
            }
            
        }

        /// <summary>
        /// Loads the same three saved items as the title screen, without the storage prompt or the
        /// high-score load, and goes straight to MainMenu.
        /// </summary>
        private void UpdateLoadMenu(GameTime gameTime)
        {
            LoadHighLevel();
            LoadOptionPresets();
            LoadAwardments();

            currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
        }

        /// <summary>
        /// Makes startButtonScale bounce between 1.0 and 1.25 at 0.5 per second, which takes 0.5 s
        /// each way. The clamp runs before the step, so the value can pass a limit by one frame's
        /// step before the next call clamps it and turns it around.
        /// </summary>
        private void UpdateTextPulsing(float elapsed)
        {
            if (startButtonScale > 1.25f)
            {
                startButtonScaleUp = false;
                startButtonScale = 1.25f;
            }
            else if (startButtonScale < 1.0f)
            {
                startButtonScaleUp = true;
                startButtonScale = 1.0f;
            }

            if (startButtonScaleUp)
            {
                startButtonScale += elapsed * 0.5f;
            }
            else
            {
                startButtonScale -= elapsed * 0.5f;
            }
        }

        /// <summary>
        /// Works like UpdateTextPulsing on aButtonScale, but at 0.4 per second, so each half cycle
        /// takes 0.25 / 0.4 = 0.625 s.
        /// </summary>
        private void UpdateStartLevelPulsing(float elapsed)
        {
            if (aButtonScale > 1.25f)
            {
                aButtonScaleUp = false;
                aButtonScale = 1.25f;
            }
            else if (aButtonScale < 1.0f)
            {
                aButtonScaleUp = true;
                aButtonScale = 1.0f;
            }

            if (aButtonScaleUp)
            {
                aButtonScale += elapsed * 0.4f;
            }
            else
            {
                aButtonScale -= elapsed * 0.4f;
            }
        }

        /// <summary>
        /// Moves TitlePosition at 13 px/s on each axis, bouncing within ±3 px of X = 200 and ±10 px
        /// of Y = 80. The limits are checked and clamped before the move, as in the pulsing
        /// methods. moveTitleUp lowers Y, because screen Y grows downward.
        /// </summary>
        private void UpdateMenuBackground(GameTime gameTime)
        {
            float Elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            //Update Title
            if (TitlePosition.X > 200+3)
            {
                moveTitleRight = false;
                // X crosses its 6 px range in about 0.46 s and Y crosses its 20 px range in about
                // 1.54 s, so the two bounces fall out of step and the drift does not repeat a
                // simple straight line.
                TitlePosition = new Vector2(200 + 3, TitlePosition.Y);
            }
            else if (TitlePosition.X < 200-3)
            {
                moveTitleRight = true;
                TitlePosition = new Vector2(200 - 3, TitlePosition.Y);
            }

            if (TitlePosition.Y > 80 + 10)
            {
                moveTitleUp = true;
                TitlePosition = new Vector2(TitlePosition.X, 80 + 10);
            }
            else if (TitlePosition.Y < 80 - 10)
            {
                moveTitleUp = false;
                TitlePosition = new Vector2(TitlePosition.X, 80 - 10);
            }

            if (moveTitleUp)
            {
                TitlePosition = new Vector2(TitlePosition.X, TitlePosition.Y - (Elapsed * 13));
            }
            else
            {
                TitlePosition = new Vector2(TitlePosition.X, TitlePosition.Y + (Elapsed * 13));
            }
            if (moveTitleRight)
            {
                TitlePosition = new Vector2(TitlePosition.X + (Elapsed * 13), TitlePosition.Y);
            }
            else
            {
                TitlePosition = new Vector2(TitlePosition.X - (Elapsed * 13), TitlePosition.Y);
            }
            
            // The background UFOs update against the current level's blocks and collision
            // rectangles, with the same arguments for each, including a fixed false.
            backgroundUFO1.Update(gameTime, currentLevel.LevelBlocks, soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel, storageDevice);
            backgroundUFO2.Update(gameTime, currentLevel.LevelBlocks, soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel, storageDevice);
            backgroundUFO3.Update(gameTime, currentLevel.LevelBlocks, soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel, storageDevice);

        }

        /// <summary>
        /// Calls LoadEditor and animates the background each frame, like the title screen.
        /// </summary>
        private void UpdateMainMenu(GameTime gameTime)
        {
            LoadEditor();

            UpdateMenuBackground(gameTime);

            // Awardments are saved once, and NeedToSave is then cleared so the save does not
            // repeat on the next frame.
            if (currentAwardments.NeedToSave)
            {
                SaveAwardments();
                currentAwardments.NeedToSave = false;
            }
            
            // A or Start on any pad confirms the highlighted option.
            if (AllAButtonPressed() || AllStartButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                switch (currentMenu.CurrentMainMenuOption)
                {
                    // Story mode turns off score attack and clears the trial message before the
                    // level select state is set up.
                    case Menu.MainMenuOption.StoryMode:
                        trialMessageTimer = 0.0f;
                        currentGameObject.ScoreAttack = false;
                        currentGameObject.CurrentGameState = GameObject.GameState.SelectLevel;
                        StartSelectLevel();
                        break;
                    case Menu.MainMenuOption.ScoreAttack:
                        // SetupScoreAttack chooses the state itself.
                        SetupScoreAttack();      
                        break;
                    case Menu.MainMenuOption.Options:
                        currentGameObject.CurrentGameState = GameObject.GameState.Options;
                        // Options and Help clear inGame, and the other choices leave it as it is.
                        inGame = false;
                        break;
                    case Menu.MainMenuOption.Help:
                        currentGameObject.CurrentGameState = GameObject.GameState.Help;
                        inGame = false;
                        break;
                    case Menu.MainMenuOption.Credits:
                        currentGameObject.CurrentGameState = GameObject.GameState.Credits;
                        break;
                    case Menu.MainMenuOption.HighScores:
                        // The high-score list reopens scrolled to the top.
                        highScoreScrollYPosition = 0.0f;
                        currentGameObject.CurrentGameState = GameObject.GameState.HighScores;
                        break;
                    case Menu.MainMenuOption.Awardments:
                        currentGameObject.CurrentGameState = GameObject.GameState.Awardments;
                        break;
                    case Menu.MainMenuOption.Exit:
                        currentGameObject.CurrentGameState = GameObject.GameState.ExitConfirmation;
                        break;
                }
            }

            // B or Back returns to the title screen. The storage device is dropped and its flag
            // cleared, so the next A or Start brings up the selector again and saved data reloads.
            if (AllBButtonPressed() || AllBackButtonPressed())
            {
                soundBank.PlayCue("Descending");
                currentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.StoryMode;
                currentUFO.CurrentPlayerIndex = lastPlayerIndex;
                storageDeviceSelected = false;
                storageDevice = null;
            }

            if (AllUpButtonPressed())
            {
                soundBank.PlayCue("MenuClick");
                // Wraps on integer bounds: going below 1 selects Exit, and going above 8 selects
                // StoryMode.
                currentMenu.CurrentMainMenuOption--;
                if (Convert.ToInt32(currentMenu.CurrentMainMenuOption) < 1)
                {
                    currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.Exit;
                }
            }
            if (AllDownButtonPressed())
            {
                soundBank.PlayCue("MenuClick");
                currentMenu.CurrentMainMenuOption++;
                if (Convert.ToInt32(currentMenu.CurrentMainMenuOption) > 8)
                {
                    currentMenu.CurrentMainMenuOption = Menu.MainMenuOption.StoryMode;
                }
            }

            // X opens the purchase screen only in trial mode. Y opens OtherGames in every mode.
            if (AllXButtonPressed() && Guide.IsTrialMode == true)
            {
                soundBank.PlayCue("ItemSelected");
                currentGameObject.CurrentGameState = GameObject.GameState.BuyNow;
                
            }
            if (AllYButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                
                currentGameObject.CurrentGameState = GameObject.GameState.OtherGames;

            }
        }

        /// <summary>
        /// Sets the level select to slide right from a zero offset, binds the player UFO to the
        /// last active pad, and always starts at level 1.
        /// </summary>
        private void StartSelectLevel()
        {
            selectMovingLeft = false;
            selectMovingRight = true;

            currentUFO.CurrentPlayerIndex = lastPlayerIndex;

            if (!Guide.IsTrialMode)
            {
                currentGameObject.CurrentLevelNumber = 1;
            }
            else
            {
                currentGameObject.CurrentLevelNumber = 1;
                // In trial mode the highest reachable level is forced to 2, whatever LoadHighLevel
                // set earlier.
                currentGameObject.HighLevelNumber = 2;
            }
            levelSelectOffset = 0.0f;
        }

        /// <summary>
        /// Score attack runs as level number 6 with a fresh timer and zero lives. It goes through
        /// PreloadNormalGame first, and its own sub-state starts at Farmers.
        /// </summary>
        private void SetupScoreAttack()
        {
            currentGameObject.ScoreAttack = true;
            currentGameObject.CurrentLevelNumber = 6;
            currentGameObject.ScoreAttackTimer = 0.0f;
            currentUFO.CurrentPlayerIndex = lastPlayerIndex;
            currentUFO.Lives = 0;
            currentUFO.Reset();

            currentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;  //Go to transition state
            currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Farmers;
            // The abduction and kill counters restart at zero for this run.
            currentUFO.AbductionCounter = 0;
            currentUFO.KilledCounter = 0;
            trialMessageTimer = 0.0f;
        }
    }
}
