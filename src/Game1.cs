/*
 * Runs the game's main loop: it sets up the 1280x720 window and audio banks, loads shared content,
 * and then sends each frame to a handler picked by the current game state. The constructor sets
 * starting values, Initialize builds the audio engine, music, high scores and awardments, and the
 * framework calls LoadContent from base.Initialize to load textures, shaders, the intro alien, the
 * camera and the level. Each Update reads all four gamepads, ticks audio, timers, music and
 * awardments, and switches on currentGameObject.CurrentGameState. At the end of the frame it
 * copies the current pad states into the previous ones so the next frame can detect presses. The
 * intro handler scrolls a logo upward while the intro UFO's tractor beam follows it, then moves to
 * the title screen.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using System.Threading;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private Music currentMusic;

        private Level currentLevel;
        private UFO currentUFO;

        //Background Artificial Intelligence
        private UFO backgroundUFO1;
        private UFO backgroundUFO2;
        private UFO backgroundUFO3;
        
        //Intro
        private UFO introUFO;
        private Enemy introAlien;        
        
        //Rescue
        private UFO rescueUFO;
        
        //Story Mode Intro
        private UFO storyIntroUFO;

        private GameObject currentGameObject;
        private Awardments currentAwardments;
        private Events currentEvents;

        #region UI

        private SpriteFont livesSpriteFont;
        private SpriteFont eventHeaderSpriteFont;
        private SpriteFont eventHeaderSmallSpriteFont;
        private SpriteFont pausedSpriteFont;
        private SpriteFont menuSpriteFont;
        private SpriteFont menuSelectedSpriteFont;
        internal SpriteFont highScoresSpriteFont;
        private SpriteFont versionSpriteFont;
        private SpriteFont saveErrorSpriteFont;
        private SpriteFont creditsSpriteFont;

        private Texture2D livesIcon;

        private Texture2D healthBarOn;
        private Texture2D healthBarOff;

        private Texture2D turboBarOn;
        private Texture2D turboBarOff;

        private Texture2D uiOverlay;

        private Texture2D elnoRiaBackground;
        private Texture2D menuBackground;
        private Texture2D pauseMenuBackground;
        private Texture2D title;
        private Texture2D titleText;
        private Texture2D earthTitle;
        private Texture2D black;

        private Texture2D buyNow;
        private Texture2D otherGames;
        private Texture2D safeZone;

        private Texture2D toggleOn;
        private Texture2D toggleOff;

        private Texture2D optionsBackground;
        private Texture2D highScoresBackground;
        private Texture2D scoreAttackBackground;

        private Texture2D helpBackground1;
        private Texture2D helpBackground2;
        private Texture2D helpBackground3;

        private Texture2D creditsBackground;
        private Texture2D buyNowBackground;
        private Texture2D otherGamesBackground;

        private Texture2D quitConfirmation;
        private Texture2D exitConfirmation;

        private Texture2D level1;
        private Texture2D level2;
        private Texture2D level3;
        private Texture2D level4;
        private Texture2D level5;

        private Texture2D level2Off;
        private Texture2D level3Off;
        private Texture2D level4Off;
        private Texture2D level5Off;

        private Texture2D currentObjectiveBackground1;
        private Texture2D currentObjectiveBackground2;
        private Texture2D currentObjectiveBackground3;
        private Texture2D currentObjectiveBackground4;

        private Texture2D currentObjectiveBackgroundRed1;
        private Texture2D currentObjectiveBackgroundRed2;
        private Texture2D currentObjectiveBackgroundRed3;
        private Texture2D currentObjectiveBackgroundRed4;

        private Texture2D pressStart;
        private Texture2D pressA;

        private Texture2D nextLevel;

        private Texture2D quoteBoxStoryMode;
        private Texture2D quoteBoxScoreMode;
        private Texture2D quoteBoxLost;
        private Texture2D quoteBoxQuitGame;

        private Texture2D highLight;
        private Texture2D elnoRiaLogo;
        private Texture2D winGame;

        private Texture2D level1IntroFullScreen;
        private Texture2D level2IntroFullScreen;
        private Texture2D level3IntroFullScreen;
        private Texture2D level4IntroFullScreen;
        private Texture2D level5IntroFullScreen;

        private Texture2D scoreAttackIntroFullScreen;
        private Texture2D copyRightBar;
        private Texture2D newHighScore;
        private Texture2D gameOverMenuBackground;
        private Texture2D loadingScreen;
        private Texture2D flashBombs;

        private Texture2D intro;

        private Texture2D ending;
        private Texture2D endingCredits;
        private Texture2D thanksForPlaying;

        private Texture2D quitQuoteBox;

        private Texture2D arrowRight;
        private Texture2D arrowLeft;
        private Texture2D flashBomb1;
        private Texture2D flashBomb2;
        private Texture2D flashBomb3;
        private Texture2D flashBomb4;

        private Texture2D sweetGuy;

        private Texture2D awardmentsBackground;

        private Texture2D toggleLive;
        private Texture2D toggleLocal;
        private Texture2D levelSelectArrowLeft;
        private Texture2D levelSelectArrowRight;

        private Texture2D red;

        private Texture2D wave1;
        private Texture2D wave2;
        private Texture2D wave3;
        private Texture2D wave4;
        private Texture2D wave5;

        private Texture2D tutorialQuoteBox;
        private Texture2D leftOrRight;
        #endregion

        #region Sweet
        private const float SWEET_GUY_TOP = 420.0f;

        private SweetGuyState currentSweetGuyState;
        private float currentSweetGuyPosition;
        private float stationaryTimer;
        #endregion

        #region Timers
        /// <summary>
        /// Length of the intro in seconds. UpdateIntro counts introTimer down from this value, and
        /// the logo starts rising once fewer than 6 seconds remain, which is 2 seconds in.
        /// </summary>
        private const float INTRO_TIME = 8.0f;

        private const float LEVEL_SELECT_SPEED = 2000.0f;
        private const float NORMAL_INTRO_TIME = 3.0f;
        private const float FILE_SAVE_INITIAL_TIME = 3.0f;

        /// <summary>
        /// Period of the repeating flash bomb cycle. Update counts flashBombTimer down and resets
        /// it to this value once it reaches zero or below.
        /// </summary>
        private const float INITIAL_FLASHBOMB_TIME = 1.0f;

        private const float CREDIT_SPEED = 75.0f;
        private const float CREDIT_MAX_POSITION = -1660.0f;

        private const float UI_BLINK_TIME = 2.0f;

        private const float HIGH_SCORE_SCROLL_SPEED = 400.0f;

        private const float LOAD_SCREEN_FRAME_TIME = 0.25f;
        #endregion

        #region Menu
        private Menu currentMenu;
        #endregion

        private Editor currentEditor;

        #region Input
        #region Gamepad
        private GamePadState player1GamePadState;
        private GamePadState player2GamePadState;
        private GamePadState player3GamePadState;
        private GamePadState player4GamePadState;

        private GamePadState previousPlayer1GamePadState;
        private GamePadState previousPlayer2GamePadState;
        private GamePadState previousPlayer3GamePadState;
        private GamePadState previousPlayer4GamePadState;

        /// <summary>
        /// End-of-frame copy of currentUFO's gamepad state, taken only while the UFO has a player
        /// index.
        /// </summary>
        private GamePadState previousGamePadState;
        private PlayerIndex? lastPlayerIndex;

        /// <summary>
        /// Gamepad state of the controller that owns currentUFO. It is refreshed at the start of
        /// Update only when the UFO has a player index, but it is copied into
        /// currentUserPreviousGamePadState every frame.
        /// </summary>
        private GamePadState currentUserCurrentGamePadState;
        private GamePadState currentUserPreviousGamePadState;
        #endregion
        #region Keyboard
        private KeyboardState currentKeyboardState;
        private KeyboardState previousKeyboardState;
        #endregion
        #endregion

        #region Audio
        private AudioEngine audioEngine;
        private WaveBank waveBank;
        private SoundBank soundBank;
        #endregion

        #region Shader
        private Effect negativeEffect;
        private Effect earthToneEffect;
        
        private Effect bloomCombine;
        #endregion

        internal SpriteBatch spriteBatch;
        private GraphicsDeviceManager graphics;

        private Camera currentCamera;

        private Enemies currentEnemies;

        private bool startingLevel;

        private bool inGame;

        private HighScoreObject currentHighScoreObject;

        private bool selectMovingRight;
        private bool selectMovingLeft;

        private float levelSelectOffset;

        private float LiveRequired;

        private float normalLevelIntroFade;

        private float highScoreScrollYPosition;

        //Threading
        private Thread backgroundThread;
        /// <summary>
        /// Created unsignalled for each normal-game load. Update sets it right after the level is
        /// loaded and before joining backgroundThread.
        /// </summary>
        private EventWaitHandle backgroundThreadExit;
        /// <summary>
        /// GameTime captured just before the loading thread starts.
        /// </summary>
        private GameTime loadStartTime;
        //End Threading
        private Thread saveOptionsThread;
        private EventWaitHandle saveOptionsThreadExit;

        private bool scoreAttackDisplay;
        #region Move Title
        private bool moveTitleUp;
        private bool moveTitleRight;
        private Vector2 TitlePosition;
        #endregion

        /// <summary>
        /// Set to the instance in the constructor, so other code can reach the running game
        /// statically.
        /// </summary>
        public static Game1 Global;
        #region Press button scaling
        /// <summary>
        /// Scale and direction for the pulsing Start and A prompts. Each scale starts at 1 and is
        /// set to grow first.
        /// </summary>
        private float startButtonScale = 1.0f;
        private bool startButtonScaleUp = true;

        private float aButtonScale = 1.0f;
        private bool aButtonScaleUp = true;
        #endregion

        #region Save Error Message
        /// <summary>
        /// Seconds left to show fileSaveMessage. Update counts it down only while it is positive.
        /// </summary>
        private float fileSaveErrorTimer;
        private string fileSaveMessage;
        #endregion

        private float flashBombTimer;

        //Intro
        private float introTimer;
        /// <summary>
        /// Latches true once the intro beam is taller than 500. From then on, UpdateIntro ties the
        /// beam height to the logo's position.
        /// </summary>
        private bool introBeamReachedMax = false;

        /// <summary>
        /// Starts at 1200, below the 720-pixel back buffer, and drops by 350 per second during the
        /// intro until it reaches 250.
        /// </summary>
        private float elnoRiaLogoYPosition;

        private float creditsYPosition = 0.0f;

        private float trialMessageTimer;

        private float uiBlinkTimer;

        #region Load Screen
        private int loadScreenFrame;
        private float loadScreenTimer;
        #endregion

        #region Change this variable to display FPS

        private float fps = 0;
        private float deltaFPSTime = 0;
        private float displayFPS = 0;

        #endregion

        #region Debugging
        private SpriteFont debugSpriteFont;
        #endregion

        private StorageDevice storageDevice;
        private bool storageDeviceSelected;

        /// <summary>
        /// Fixes a windowed 1280x720 back buffer with the mouse visible and sets the starting
        /// values that the update code counts from or moves.
        /// </summary>
        public Game1()
        {
            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = false;
            IsMouseVisible = true;

            inGame = false;

            scoreAttackDisplay = true;

            moveTitleUp = true;
            moveTitleRight = true;

            // Starting position of the title graphic. Both move flags start true.
            TitlePosition = new Vector2(150.0f, 90.0f);

            storageDeviceSelected = false;
            elnoRiaLogoYPosition = 1200.0f;

            normalLevelIntroFade = NORMAL_INTRO_TIME;

            highScoreScrollYPosition = 0.0f;

            trialMessageTimer = 0.0f;

            fileSaveErrorTimer = 0.0f;
            fileSaveMessage = String.Empty;

            // Credits start at 750, just below the bottom of the 720-pixel back buffer.
            creditsYPosition = 750.0f;

            // Blink and load-screen timers start full, so their first cycle lasts a whole period.
            uiBlinkTimer = UI_BLINK_TIME;

            loadScreenFrame = 1;
            loadScreenTimer = LOAD_SCREEN_FRAME_TIME;

            // Assigned last, after every field above has its starting value.
            Global = this;
        }

        /// <summary>
        /// Builds the audio engine before the wave and sound banks because both banks take the
        /// engine as an argument.
        /// </summary>
        protected override void Initialize()
        {
            audioEngine = new AudioEngine("Content\\audio\\AbductionSounds.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\audio\\WaveBank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\audio\\SoundBank.xsb");

            currentMusic = new Music(Content);

            currentHighScoreObject = new HighScoreObject(Content);

            // Adds the gamer services component so it is updated along with the game.
            Components.Add(new GamerServicesComponent(this));

            introTimer = INTRO_TIME;

            // The black texture and these two fonts are loaded here instead of in LoadContent, so
            // they exist before base.Initialize runs LoadContent.
            black = Content.Load<Texture2D>("UI\\Black");

            saveErrorSpriteFont = Content.Load<SpriteFont>("fonts\\SaveError");
            creditsSpriteFont = Content.Load<SpriteFont>("fonts\\Credits");

            // Selects song index 6 and marks it playing before the first frame.
            currentMusic.SetSong(6);
            currentMusic.CurrentPlayState = Music.PlayState.Playing;

            // Must run before the first Update, because Update calls currentAwardments.Update
            // every frame with no null check.
            AddAwardments();

            base.Initialize();
        }

        /// <summary>
        /// Creates the awardment collection and adds ten awardments in a fixed order, each loading
        /// its own content.
        /// </summary>
        private void AddAwardments()
        {
            currentAwardments = new Awardments(Content);
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.AbductCow, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.SmashThree, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.DoubleAbduction, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Score50000, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Score100000, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Abduct50Earthlings, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.Splatter50Birds, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.FarmNoDie, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.CompleteScoreAttack, Content));
            currentAwardments.Add(new Awardment(Awardment.AwardmentType.CompleteStoryMode, Content));
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Passes the current millisecond, a value from 0 to 999, when creating the game state
            // object.
            currentGameObject = new GameObject(DateTime.Now.Millisecond);

            loadingScreen = Content.Load<Texture2D>("UI\\Loading");
            flashBombs = Content.Load<Texture2D>("UI\\FlashBombs");

            intro = Content.Load<Texture2D>("UI\\Intro");

            ending = Content.Load<Texture2D>("UI\\Ending");
            endingCredits = Content.Load<Texture2D>("UI\\EndingCredits");
            thanksForPlaying = Content.Load<Texture2D>("UI\\ThanksForPlaying");

            quitQuoteBox = Content.Load<Texture2D>("UI\\QuitQuoteBox");
            quoteBoxLost = Content.Load<Texture2D>("UI\\QuoteBoxLost");
            quoteBoxQuitGame = Content.Load<Texture2D>("UI\\QuoteBoxQuitGame");

            arrowLeft = Content.Load<Texture2D>("UI\\ArrowLeft");
            arrowRight = Content.Load<Texture2D>("UI\\ArrowRight");
            flashBomb1 = Content.Load<Texture2D>("UI\\FlashBombUI1");
            flashBomb2 = Content.Load<Texture2D>("UI\\FlashBombUI2");
            flashBomb3 = Content.Load<Texture2D>("UI\\FlashBombUI3");
            flashBomb4 = Content.Load<Texture2D>("UI\\FlashBombUI4");

            toggleLive = Content.Load<Texture2D>("UI\\ToggleLive");
            toggleLocal = Content.Load<Texture2D>("UI\\ToggleLocal");

            sweetGuy = Content.Load<Texture2D>("UI\\Sweet");

            levelSelectArrowLeft = Content.Load<Texture2D>("UI\\levelSelectArrowLeft");
            levelSelectArrowRight = Content.Load<Texture2D>("UI\\levelSelectArrowRight");

            red = Content.Load<Texture2D>("UI\\Red");

            //UI_Wave
            wave1 = Content.Load<Texture2D>("UI\\Wave1");
            wave2 = Content.Load<Texture2D>("UI\\Wave2");
            wave3 = Content.Load<Texture2D>("UI\\Wave3");
            wave4 = Content.Load<Texture2D>("UI\\Wave4");
            wave5 = Content.Load<Texture2D>("UI\\Wave5");

            tutorialQuoteBox = Content.Load<Texture2D>("UI\\TutorialQuoteBox");
            leftOrRight = Content.Load<Texture2D>("UI\\LeftOrRight");

            #region Shaders
            negativeEffect = Content.Load<Effect>("Shaders\\Negative");
            earthToneEffect = Content.Load<Effect>("Shaders\\EarthTones");
            
            bloomCombine = Content.Load<Effect>("Shaders\\BloomCombine");
            #endregion

            //Intro Alien
            introAlien = new Enemy(Enemy.EnemyType.Alien1, new Vector2(250.0f, 575.0f), Content, 0, soundBank);
            introAlien.ResetIntro();

            // The camera is zoomed to 1.25 before any level is drawn.
            currentCamera = new Camera();
            currentCamera.Zoom = 1.25f;
            // Update reads currentLevel.LevelBlocks every frame, so the level has to be created
            // before the first Update.
            currentLevel = new Level(Content);
        }

        protected override void Update(GameTime gameTime)
        {
            // Reads the owning controller first so the state handlers below see this frame's
            // input. The same call fills both the UFO's copy and currentUserCurrentGamePadState.
            if (currentUFO != null && currentUFO.CurrentPlayerIndex.HasValue)
            {
                currentUFO.CurrentGamePadState = GamePad.GetState((PlayerIndex)currentUFO.CurrentPlayerIndex);
                currentUserCurrentGamePadState = GamePad.GetState((PlayerIndex)currentUFO.CurrentPlayerIndex);
            }

            // All four pads are read every frame so that menus can respond to any player, not only
            // the one who owns the UFO.
            player1GamePadState = GamePad.GetState(PlayerIndex.One);
            player2GamePadState = GamePad.GetState(PlayerIndex.Two);
            player3GamePadState = GamePad.GetState(PlayerIndex.Three);
            player4GamePadState = GamePad.GetState(PlayerIndex.Four);

            // Frame time in seconds, used to scale every countdown.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            audioEngine.Update();
            if (fileSaveErrorTimer > 0.0f)
            {
                fileSaveErrorTimer -= elapsed;
            }

            // Countdown that wraps around. At 60 frames per second, elapsed is about 0.0167, so
            // the timer falls from 1.0 to zero or below after about 60 frames. On the next frame
            // it is reset to 1.0 without subtracting anything.
            if (flashBombTimer > 0.0f)
            {
                flashBombTimer -= elapsed;
            }
            else
            {
                flashBombTimer = INITIAL_FLASHBOMB_TIME;
            }

            currentMusic.Update();

            // Called in every state with currentUFO, which can still be null before a game has
            // been loaded.
            currentAwardments.Update(gameTime, soundBank, currentUFO, currentLevel.LevelBlocks);

            // Each state gets exactly one handler per frame. States with no case do nothing here.
            switch (currentGameObject.CurrentGameState)
            {
                case GameObject.GameState.Intro:
                    UpdateIntro(gameTime);
                    break;
                case GameObject.GameState.TitleScreen:
                    UpdateTitleScreen(gameTime);
                    break;
                case GameObject.GameState.MainMenu:
                    UpdateMainMenu(gameTime);
                    break;
                case GameObject.GameState.SelectLevel:
                    UpdateSelectLevel(gameTime);
                    break;
                case GameObject.GameState.NormalGame:
                    UpdateNormalGame(gameTime);
                    break;
                case GameObject.GameState.Editor:
                    // The editor is driven inline with the shared camera, UFO, enemies, level and
                    // events.
                    currentEditor.UpdateEditor(currentCamera, currentUFO, currentEnemies, Content, currentLevel, currentEvents, soundBank);
                    break;
                case GameObject.GameState.Options:
                    UpdateOptions(gameTime);
                    break;
                case GameObject.GameState.HighScores:
                    UpdateHighScores(gameTime);
                    break;
                case GameObject.GameState.LoadMainMenu:
                    UpdateLoadMenu(gameTime);
                    break;
                case GameObject.GameState.Awardments:
                    UpdateAwardments(gameTime);
                    break;
                case GameObject.GameState.Help:
                    UpdateHelp(gameTime);
                    break;
                // Credits and ending credits share one handler.
                case GameObject.GameState.Credits:
                case GameObject.GameState.EndingCredits:
                    UpdateCredits(gameTime);
                    break;
                case GameObject.GameState.BuyNow:
                    UpdateBuyNow(gameTime);
                    break;
                case GameObject.GameState.OtherGames:
                    UpdateOtherGames(gameTime);
                    break;
                case GameObject.GameState.QuitConfirmation:
                    UpdateQuitConfirmation(gameTime);
                    break;
                case GameObject.GameState.ExitConfirmation:
                    UpdateExitConfirmation(gameTime);
                    break;
                // The whole normal-game load happens inside this single Update call. The thread
                // starts, the level loads on the main thread, the music starts, the state becomes
                // NormalGame, and the thread is signalled and joined, so this state lasts only one
                // frame.
                case GameObject.GameState.LoadNormalGame:
                    //Threading
                    backgroundThread = new Thread(new ThreadStart(BackgroundWorkerThread));
                    backgroundThreadExit = new ManualResetEvent(false);

                    if (backgroundThread != null)
                    {
                        // Records the start time before Start so that the thread can read it.
                        loadStartTime = gameTime;
                        backgroundThread.Start();
                    }

                    LoadStoryLevel();

                    // In score attack, every enemy loaded with the level is disabled, then
                    // UpdateScoreAttack runs once with zero elapsed time.
                    if (currentGameObject.ScoreAttack)
                    {
                        foreach (Enemy enemy in currentEnemies)
                        {
                            enemy.CurrentStatus = Enemy.Status.Disabled;
                        }
                        UpdateScoreAttack(0.0f);
                    }

                    currentMusic.Play();
                    // The state is switched before the join, so the next frame goes straight to
                    // UpdateNormalGame.
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;

                    if (backgroundThread != null)
                    {
                        // The event is set before Join. Join blocks this Update until
                        // backgroundThread returns.
                        backgroundThreadExit.Set();
                        backgroundThread.Join();
                    }
                    
                    break;
                case GameObject.GameState.LoadGame:
                    LoadGame(gameTime);
                    break;
                case GameObject.GameState.StoryGameIntro:
                    UpdateStoryGameIntro(gameTime);
                    break;
                case GameObject.GameState.Ending:
                    UpdateEnding(gameTime);
                    break;
                case GameObject.GameState.ThanksForPlaying:
                    UpdateThanksForPlaying(gameTime);
                    break;

            }

            // Copies current into previous only after the handlers run, so each handler can
            // compare this frame's pad state against the last one.
            if (currentUFO != null && currentUFO.CurrentPlayerIndex.HasValue)
            {
                previousGamePadState = currentUFO.CurrentGamePadState;
                currentUFO.PreviousGamePadState = currentUFO.CurrentGamePadState;
            }
            // All four per-player pads and the owning user's pad roll over every frame, whatever
            // the state.
            previousPlayer1GamePadState = player1GamePadState;
            previousPlayer2GamePadState = player2GamePadState;
            previousPlayer3GamePadState = player3GamePadState;
            previousPlayer4GamePadState = player4GamePadState;
            currentUserPreviousGamePadState = currentUserCurrentGamePadState;

            base.Update(gameTime);
        }

        /// <summary>
        /// Runs the timed intro. It checks for the editor key, updates the intro UFO, counts down
        /// the intro or lets a button press skip it, and moves the logo and tractor beam.
        /// </summary>
        private void UpdateIntro(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // F5 is checked on every intro frame. The timer branch below can still set TitleScreen
            // in the same frame.
            LoadEditor();
            // The intro UFO is updated every frame with the real level and enemies, as if it were
            // in play.
            introUFO.Update(gameTime, currentLevel.LevelBlocks, soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel, storageDevice);

            // The timer keeps counting down until it reaches zero or AllAButtonPressed or
            // AllStartButtonPressed returns true. Either way the game goes to the title screen.
            if (introTimer > 0.0f && !AllAButtonPressed() && !AllStartButtonPressed())
            {
                introTimer -= elapsed;
            }
            else
            {
                currentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                // Resets the timer to 8 seconds so the intro can run again, and calls UpdatePaused
                // on the UFO.
                introTimer = INTRO_TIME;
                introUFO.UpdatePaused();
            }

            // With the timer starting at 8, this opens after 2 seconds. The logo then rises from
            // 1200 at 350 per second and reaches 250 after (1200 - 250) / 350, about 2.7 seconds,
            // which is about 4.7 seconds into the intro. The UFO is stopped with its beam on
            // throughout.
            if (introTimer < 6.0f && elnoRiaLogoYPosition > 250.0f)
            {
                introUFO.UseTractorBeam = true;
                introUFO.Speed = Vector2.Zero;

                if (introBeamReachedMax)
                {
                    // Ties the beam to the logo. For example, with the UFO at Y 100 and the logo
                    // at 600, the height is 100 + 600 - 150 = 550, and it shrinks as the logo
                    // rises.
                    float newTractorBeamHeight = introUFO.Position.Y + elnoRiaLogoYPosition - 150.0f;
                    introUFO.TractorBeamHeight = newTractorBeamHeight;
                }
                else
                {
                    // Until the beam first grows past 500, its height is left to the UFO's own
                    // update.
                    if (introUFO.TractorBeamHeight > 500.0f)
                    {
                        introBeamReachedMax = true;
                    }
                }
                // Scaled by frame time, so the rise takes the same wall-clock time at any frame
                // rate.
                elnoRiaLogoYPosition -= elapsed * 350.0f;
            }

            // This check runs every frame after the logo stops. It keeps the beam off and sets
            // FlyAway so the UFO leaves.
            if (elnoRiaLogoYPosition <= 250.0f)
            {
                introUFO.UseTractorBeam = false;
                introUFO.FlyAway = true;
            }
        }

        /// <summary>
        /// Reads the keyboard directly instead of using the stored keyboard states, so holding F5
        /// on any intro frame switches to the editor.
        /// </summary>
        private void LoadEditor()
        {
            if (Keyboard.GetState().IsKeyDown(Keys.F5))
                currentGameObject.CurrentGameState = GameObject.GameState.Editor;
        }
    }
}
