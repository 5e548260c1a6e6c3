/*
 * Holds game-wide state that the rest of the game reads and sets: the current screen, level
 * numbers, option toggles, the score-attack stage and timer, and a seeded random generator. It
 * also offers static helpers for drawing text with a shadow or centred on screen, for building the
 * credits text, and for cleaning fully transparent texture pixels. The nested enums name the
 * screens, the options menu entries and the score-attack stages.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Abduction
{
    public class GameObject
    {
        #region Fields and Properties

        /// <summary>
        /// Created once from the constructor's seed, so equal seeds give equal sequences. It is
        /// exposed read-only through RandomNumber.
        /// </summary>
        private Random randomNumber;

        /// <summary>
        /// Static and writable, so one value is shared by every user of GameObject.Gravity.
        /// </summary>
        public static float Gravity = 800.0f;

        public bool Paused { get; set; }
        public bool EnableRumble { get; set; }
        public bool ShowLiveScores { get; set; }

        public GameState CurrentGameState { get; set; }

        public int HelpPage { get; set; }

        public ScoreAttackGameState CurrentScoreAttackGameState { get; set; }

        public int CurrentLevelNumber { get; set; }
        public int HighLevelNumber { get; set; }

        public bool ScoreAttack { get; set; }

        public bool EnableEarthlingVoices { get; set; }
        
        public float ScoreAttackTimer { get; set; }

        public Random RandomNumber
        {
            get { return randomNumber; }
        }

        public OptionsMenuOption CurrentOptionMenuOption { get; set; }

        #endregion 

        #region Initialization

        /// <summary>
        /// The game starts in PreloadGame with level 1 current and HighLevelNumber set to 2. Rumble
        /// and earthling voices start enabled, and live scores start off.
        /// </summary>
        public GameObject(int seed)
        {
            CurrentGameState = GameState.PreloadGame;
            randomNumber = new Random(seed);
            Paused = false;
            CurrentOptionMenuOption = OptionsMenuOption.SoundEffectVolume;
            EnableRumble = true;
            CurrentLevelNumber = 1;
            HighLevelNumber = 2;
            ScoreAttack = false;
            ScoreAttackTimer = 0.0f;
            EnableEarthlingVoices = true;
            HelpPage = 1;
            ShowLiveScores = false;
        }

        #endregion 

        #region Public Methods
        /// <summary>
        /// The shadow is drawn first, 2 pixels right and down, so the text drawn second covers it
        /// and only a black edge shows.
        /// </summary>
        public static void DrawFontWithShadow(SpriteFont spriteFont, string myText, Vector2 position, Color drawColor, SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(spriteFont, myText, new Vector2(position.X + 2, position.Y + 2), Color.Black);
            spriteBatch.DrawString(spriteFont, myText, position, drawColor);
            return;
        }

        /// <summary>
        /// Same as the overload above, but the caller picks the shadow colour.
        /// </summary>
        public static void DrawFontWithShadow(SpriteFont spriteFont, string myText, Vector2 position, Color drawColor, SpriteBatch spriteBatch, Color shadowColor)
        {
            spriteBatch.DrawString(spriteFont, myText, new Vector2(position.X + 2, position.Y + 2), shadowColor);
            spriteBatch.DrawString(spriteFont, myText, position, drawColor);
            return;
        }

        /// <summary>
        /// Centres horizontally in a fixed width of 1280 and uses yPosition as given. Text 300 wide
        /// starts at 640 - 150 = 490. Integer division truncates, so width 301 also gives 490. The
        /// shadow is always black and offset 2 pixels.
        /// </summary>
        public static void DrawCentered(SpriteFont spriteFont, string myText, int yPosition, Color drawColor, SpriteBatch spriteBatch)
        {
            int viewportWidth = 1280;
            Vector2 size = spriteFont.MeasureString(myText);
            int xPosition = (viewportWidth / 2) - ((int)size.X / 2);

            spriteBatch.DrawString(spriteFont, myText, new Vector2(xPosition + 2, yPosition + 2), Color.Black);
            spriteBatch.DrawString(spriteFont, myText, new Vector2(xPosition, yPosition), drawColor);
        }

        public void Update(GameTime gameTime, Enemies currentEnemies)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        public static string GetCreditString()
        {
            string creditString = string.Empty;
            creditString += @"Alex Carter" + Environment.NewLine;
            creditString += @"- Game design / concept" + Environment.NewLine;
            creditString += @"- Graphics" + Environment.NewLine;
            creditString += @"- Story" + Environment.NewLine;
            creditString += @"- Voices" + Environment.NewLine;
            creditString += @"- Some sound effects" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Jordan Miles / jordanmiles.example" + Environment.NewLine;
            creditString += @"- Intro / menu music" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Sam Rivers / samrivers.example" + Environment.NewLine;
            creditString += @"- Funkorama (Level 1 music)" + Environment.NewLine;
            creditString += @"- Cold Funk (Level 2 music)" + Environment.NewLine;
            creditString += @"- NeoWestern (Level 3 music)" + Environment.NewLine;
            creditString += @"- Hot Rock (Level 4 music)" + Environment.NewLine;
            creditString += @"- Cool Hard Facts (Level 5 music)" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Taylor Reed / taylorreed.example" + Environment.NewLine;
            creditString += @"- Box art" + Environment.NewLine;
            creditString += @"- Alien Commander image" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Morgan Blake " + Environment.NewLine;
            creditString += @"- Farm and desert hills" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Pixelbard " + Environment.NewLine;
            creditString += @"- Cow graphics" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Soundsnap.com" + Environment.NewLine;
            creditString += @"- Sound effects" + Environment.NewLine;
            creditString += Environment.NewLine;
            creditString += @"Nasa / Courtesy of NasaImages.org" + Environment.NewLine;
            creditString += @"- Earth and Moon images" + Environment.NewLine;
            creditString += Environment.NewLine;

            creditString += Environment.NewLine;
            creditString += Environment.NewLine;

            creditString += @"Copyright 2010 ElnoRia Games" + Environment.NewLine;
            creditString += @"ElnoRia.com" + Environment.NewLine;

            creditString += Environment.NewLine;
            creditString += Environment.NewLine;
            
            creditString += @"The credits are over." + Environment.NewLine;

            creditString += Environment.NewLine;
            creditString += Environment.NewLine;
            
            creditString += @"You can go home now." + Environment.NewLine;

            return creditString;
        }

        /// <summary>
        /// A null texture is ignored. GetData fills an array of Width * Height entries, which
        /// covers the top mip level. Every pixel with alpha 0 is replaced by Color.Transparent,
        /// discarding whatever colour those invisible pixels held. SetData then writes the whole
        /// array back.
        /// </summary>
        public static void FixSpriteZeroAlphaColors(Texture2D textSprite)
        {
            if (textSprite == null)
                return;

            Color[] colors = new Color[textSprite.Width * textSprite.Height];
            textSprite.GetData(colors);
            for (int i = 0; i < colors.Length; i++)
            {
                if (colors[i].A == 0)
                    colors[i] = Color.Transparent;
            }
            textSprite.SetData(colors);
        }
        #endregion

        /// <summary>
        /// Numbering starts at Intro = 1 and rises by one, so no member has the value 0 and
        /// default(GameState) names no state.
        /// </summary>
        public enum GameState
        {
            Intro = 1,
            TitleScreen,
            MainMenu,
            NormalGame,
            Editor,
            Options,
            Help,
            Credits,
            BuyNow,
            OtherGames,
            QuitConfirmation,
            ExitConfirmation,
            SelectLevel,
            HighScores,
            PreloadNormalGame,
            LoadNormalGame,
            PreloadGame,
            LoadGame,
            StoryGameIntro,
            Ending,
            EndingCredits,
            ThanksForPlaying,
            Awardments,
            PreMainMenu,
            LoadMainMenu,
        }

        /// <summary>
        /// The values run from 1 to 5, and the constructor starts the menu on SoundEffectVolume.
        /// </summary>
        public enum OptionsMenuOption
        {
            SoundEffectVolume = 1,
            MusicVolume,
            Rumble,
            TractorBeamSound,
            EarthlingVoice
        }

        /// <summary>
        /// Tank is set explicitly to 9, so no stage has the value 8 and Final is 10.
        /// </summary>
        public enum ScoreAttackGameState
        {
            Farmers = 1,
            PickupTruck,
            Jocks,
            Mascot,
            Police,
            Helicopter,
            ArmySoldiers,
            Tank = 9,
            Final
        }
    }
}
