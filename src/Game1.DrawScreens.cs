/*
 * Draws the game's menu screens and full-screen pages; each method belongs to the Game1 partial
 * class and is picked by the caller once per frame. All methods only issue spriteBatch.Draw calls
 * with no Begin or End, so the caller must already have a batch open. Nearly every screen follows
 * the same order: paint earthTitle at the origin, call DrawMenuBackground, then lay a panel,
 * usually at (128, 80), and its overlays on top. The screens read shared game state such as
 * currentGameObject, currentMenu, levelSelectOffset and the selectMoving flags. The intro, ending
 * and thanks screens also write state: they reset currentCamera and move storyIntroUFO.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Lays the five level cards out in a horizontal strip, 993 pixels apart, starting at x =
        /// 1280, and slides the strip left by levelSelectOffset. With an offset of 1986, level 3
        /// sits at x = 1280 and level 1 at x = -706. Level 1 always uses its unlocked image. Level
        /// n uses its unlocked image only when HighLevelNumber is at least n, and otherwise its Off
        /// image. Prompts, arrows and the tooltip appear only while neither selectMoving flag is
        /// set, so they vanish while the strip slides.
        /// </summary>
        private void DrawSelectLevel()
        {
            this.spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.earthTitle.Width, this.earthTitle.Height), Color.White);
            DrawMenuBackground();
            // Convert.ToInt32 rounds the float offset to the nearest whole pixel, and an exact .5
            // goes to the even value, so the cards move in whole pixels.
            this.spriteBatch.Draw(this.level1, new Rectangle(1280 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level1.Width, this.level1.Height), Color.White);

            // An unlock check against HighLevelNumber; the same pattern repeats for levels 3 to 5
            // below.
            if (currentGameObject.HighLevelNumber >= 2)
            {
                this.spriteBatch.Draw(this.level2, new Rectangle(2273 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level2.Width, this.level2.Height), Color.White);
            }
            else
            {
                this.spriteBatch.Draw(this.level2Off, new Rectangle(2273 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level2Off.Width, this.level2Off.Height), Color.White);
            }

            if (currentGameObject.HighLevelNumber >= 3)
            {
                this.spriteBatch.Draw(this.level3, new Rectangle(3266 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level3.Width, this.level3.Height), Color.White);
            }
            else
            {
                this.spriteBatch.Draw(this.level3Off, new Rectangle(3266 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level3.Width, this.level3.Height), Color.White);
            }

            if (currentGameObject.HighLevelNumber >= 4)
            {
                this.spriteBatch.Draw(this.level4, new Rectangle(4259 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level4.Width, this.level4.Height), Color.White);
            }
            else
            {
                this.spriteBatch.Draw(this.level4Off, new Rectangle(4259 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level4.Width, this.level4.Height), Color.White);
            }

            if (currentGameObject.HighLevelNumber >= 5)
            {
                this.spriteBatch.Draw(this.level5, new Rectangle(5252 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level5.Width, this.level5.Height), Color.White);
            }
            else
            {
                this.spriteBatch.Draw(this.level5Off, new Rectangle(5252 - (1 * Convert.ToInt32(levelSelectOffset)), 150, this.level5.Width, this.level5.Height), Color.White);
            }

            // Draw press a if current level is less than or equal to high level
            if (currentGameObject.CurrentLevelNumber <= currentGameObject.HighLevelNumber && selectMovingLeft == false && !selectMovingRight)
            {
                // Places the left-or-right hint with its left edge at x = 293 (640 - 347) and its
                // top at y = 90.
                Rectangle LeftOrRightDestination = new Rectangle(640 - 347, 90, leftOrRight.Width, leftOrRight.Height);

                this.spriteBatch.Draw(this.leftOrRight, LeftOrRightDestination, Color.White);

                Rectangle pressASource = new Rectangle(0, 0, this.pressA.Width, this.pressA.Height);

                // Halving the scaled size and subtracting it from (640, 600) keeps the prompt's
                // centre fixed at that point whatever aButtonScale is. The sprite scales from its
                // top-left corner because the origin is Vector2.Zero. For example, a scale of 1.2
                // on a 200-pixel-wide image gives halfWidth 120, so the image is drawn at x = 520.
                int halfWidth = Convert.ToInt32(aButtonScale * pressA.Width / 2.0f);
                int halfHeight = Convert.ToInt32(aButtonScale * pressA.Height / 2.0f);

                // This Draw overload takes a position and a scale instead of a destination
                // rectangle, which lets aButtonScale resize the prompt.
                this.spriteBatch.Draw(this.pressA, new Vector2(640 - halfWidth, 600 - halfHeight), pressASource, Color.White, 0.0f, Vector2.Zero, aButtonScale, SpriteEffects.None, 0.0f);
            }

            // Navigation hints only appear while the strip is at rest, matching the condition on
            // the press-A prompt above.
            if (!selectMovingLeft && !selectMovingRight)
            {
                // Draw left arrow if CurrentLevelNumber is > 1
                if (currentGameObject.CurrentLevelNumber > 1)
                {
                    // The half-alpha colour tints the arrow so it draws semi-transparent.
                    this.spriteBatch.Draw(this.levelSelectArrowLeft, new Rectangle(80, 300, this.levelSelectArrowLeft.Width, this.levelSelectArrowLeft.Height), new Color(1.0f, 1.0f, 1.0f, 0.5f));
                }

                // Draw right arrow if CurrentLevelNumber is < 5
                if (currentGameObject.CurrentLevelNumber < 5)
                {
                    // Subtracting the texture width aligns the arrow's right edge at x = 1200,
                    // which mirrors the left arrow's 80-pixel inset from the 1280-wide layout.
                    this.spriteBatch.Draw(this.levelSelectArrowRight, new Rectangle(1200 - this.levelSelectArrowRight.Width, 300, this.levelSelectArrowRight.Width, this.levelSelectArrowRight.Height), new Color(1.0f, 1.0f, 1.0f, 0.5f));
                }

                // The tutorial tooltip appears only while level 1 is the current level.
                if (currentGameObject.CurrentLevelNumber == 1)
                {
                    this.spriteBatch.Draw(this.tutorialQuoteBox, new Rectangle(120, 130, this.tutorialQuoteBox.Width, this.tutorialQuoteBox.Height), Color.White);
                }
            }
        }

        /// <summary>
        /// Draws the main menu: a panel, then eight options stacked 40 pixels apart. The selected
        /// option is drawn in red over a highlight bar, and a few options also show a quote box.
        /// For the i-th option, counting from 0, the text sits at y = 250 + 40i and the bar at y =
        /// 220 + 40i. Options, the fifth entry, therefore gets text at 410 and its bar at 380.
        /// </summary>
        private void DrawMainMenu()
        {
            int top = 50;
            // Centres the menu panel horizontally on x = 640 by subtracting half its width.
            int left = 640 - (menuBackground.Width / 2);

            // The destination takes the title texture's size while the image drawn is earthTitle.
            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            this.spriteBatch.Draw(this.menuBackground, new Rectangle(left, 235, this.menuBackground.Width, this.menuBackground.Height), Color.White);

            // Draw Story Mode
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.StoryMode)
            {
                // Only Story Mode, Score Attack and Exit show a quote box beside their highlight.
                // The other options show just the bar.
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 220, this.highLight.Width, this.highLight.Height), Color.White);
                this.spriteBatch.Draw(this.quoteBoxStoryMode, new Rectangle(760, 140, this.quoteBoxStoryMode.Width, this.quoteBoxStoryMode.Height), Color.White);

                // The text y is 200 + top. Changing top shifts every option's text together, but
                // not the highlight bars, whose y values are fixed.
                GameObject.DrawCentered(menuSpriteFont, "Story Mode", 200 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Story Mode", 200 + top, Color.White, this.spriteBatch);
            }

            // Draw Score Attack
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.ScoreAttack)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 260, this.highLight.Width, this.highLight.Height), Color.White);
                this.spriteBatch.Draw(this.quoteBoxScoreMode, new Rectangle(760, 180, this.quoteBoxScoreMode.Width, this.quoteBoxScoreMode.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Score Attack", 240 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Score Attack", 240 + top, Color.White, this.spriteBatch);
            }

            // Draw High Scores
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.HighScores)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 300, this.highLight.Width, this.highLight.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "High Scores", 280 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "High Scores", 280 + top, Color.White, this.spriteBatch);
            }

            // Draw Awardments
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Awardments)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 340, this.highLight.Width, this.highLight.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Awardments", 320 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Awardments", 320 + top, Color.White, this.spriteBatch);
            }

            // Draw Options
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Options)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 380, this.highLight.Width, this.highLight.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Options", 360 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Options", 360 + top, Color.White, this.spriteBatch);
            }

            // Draw Help
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Help)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 420, this.highLight.Width, this.highLight.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Help", 400 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Help", 400 + top, Color.White, this.spriteBatch);
            }

            // Draw Credits
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Credits)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 460, this.highLight.Width, this.highLight.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Credits", 440 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Credits", 440 + top, Color.White, this.spriteBatch);
            }

            // Draw Exit
            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Exit)
            {
                this.spriteBatch.Draw(this.highLight, new Rectangle(480, 500, this.highLight.Width, this.highLight.Height), Color.White);
                this.spriteBatch.Draw(this.quitQuoteBox, new Rectangle(210, 420, this.quitQuoteBox.Width, this.quitQuoteBox.Height), Color.White);

                GameObject.DrawCentered(menuSpriteFont, "Exit", 480 + top, Color.Red, this.spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Exit", 480 + top, Color.White, this.spriteBatch);
            }

            // Buy Now is drawn only while Guide.IsTrialMode is true. Other Games below is drawn in
            // every mode.
            if (Guide.IsTrialMode)
            {
                // Draw Buy Now
                this.spriteBatch.Draw(this.buyNow, new Rectangle(700, 575, this.buyNow.Width, this.buyNow.Height), Color.White);
            }
            // Draw Other Games
            this.spriteBatch.Draw(this.otherGames, new Rectangle(885, 575, this.otherGames.Width, this.otherGames.Height), Color.White);
        }

        /// <summary>
        /// Shows one of three help pages chosen by currentGameObject.HelpPage. Any value other than
        /// 1, 2 or 3 matches no case, so only the backgrounds are drawn.
        /// </summary>
        public void DrawHelp()
        {
            // Every page is drawn into a rectangle sized from helpBackground1. Pages 2 and 3 are
            // therefore scaled to page 1's dimensions whenever their own sizes differ.
            Rectangle HelpBackgroundDestination = new Rectangle(128, 80, this.helpBackground1.Width, this.helpBackground1.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            switch (currentGameObject.HelpPage)
            {
                case 1:
                    this.spriteBatch.Draw(this.helpBackground1, HelpBackgroundDestination, Color.White);
                break;

                case 2:
                    this.spriteBatch.Draw(this.helpBackground2, HelpBackgroundDestination, Color.White);
                break;

                case 3:
                    this.spriteBatch.Draw(this.helpBackground3, HelpBackgroundDestination, Color.White);
                break;
            }
        }

        /// <summary>
        /// Draws the awardments panel and then has currentAwardments draw its list over it. The
        /// list must come after the panel so the panel does not cover it.
        /// </summary>
        public void DrawAwardments()
        {
            // The panel rectangle borrows helpBackground1's size, so the awardments background is
            // scaled to match the help pages.
            Rectangle awardmentsBackgroundDestination = new Rectangle(128, 80, this.helpBackground1.Width, this.helpBackground1.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            this.spriteBatch.Draw(this.awardmentsBackground, awardmentsBackgroundDestination, Color.White);

            // Draw Awardments list
            currentAwardments.DrawList(spriteBatch);
        }

        /// <summary>
        /// Draws the scrolling credits over a dark band. The text's vertical position comes from
        /// creditsYPosition, rounded to an int, so the scrolling itself is driven by whatever
        /// changes that field.
        /// </summary>
        public void DrawCredits()
        {
            Rectangle CreditsBackgroundDestination = new Rectangle(128, 80, this.creditsBackground.Width, this.creditsBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            // Stretches the black texture to a 980 by 720 band from x = 150 to 1130 at 0.75 alpha,
            // which darkens the backdrop behind the credits text.
            this.spriteBatch.Draw(this.black, new Rectangle(150, 0, 980, 720), new Color(1.0f, 1.0f, 1.0f, 0.75f));

            // Draw Credits Text
            GameObject.DrawCentered(this.creditsSpriteFont, GameObject.GetCreditString(), Convert.ToInt32(creditsYPosition), Color.White, spriteBatch);
        }

        /// <summary>
        /// Draws the story intro: the intro panel, then the intro alien, then the UFO's tractor
        /// beam, then the UFO itself, each layered over the previous one.
        /// </summary>
        public void DrawStoryGameIntro()
        {
            Rectangle CreditsBackgroundDestination = new Rectangle(128, 80, this.creditsBackground.Width, this.creditsBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            // Draw Intro
            this.spriteBatch.Draw(this.intro, CreditsBackgroundDestination, Color.White);

            // Resets the shared camera to the origin so the intro actors are drawn without any
            // scroll offset. The camera keeps this position after the method returns.
            currentCamera.Position = Vector2.Zero;
            // The alien is given the gameplay currentUFO, not storyIntroUFO.
            introAlien.Draw(spriteBatch, currentCamera, currentUFO);

            // Draw intro ufo and intro alien
            storyIntroUFO.DrawTractorBeam(spriteBatch, currentCamera);

            // The UFO is drawn after its beam so the ship sits over it.
            storyIntroUFO.Draw(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Draws the ending panel with the intro UFO parked on it.
        /// </summary>
        public void DrawEnding()
        {
            Rectangle EndingBackgroundDestination = new Rectangle(128, 80, this.creditsBackground.Width, this.creditsBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            //Draw Ending
            this.spriteBatch.Draw(this.ending, EndingBackgroundDestination, Color.White);

            currentCamera.Position = Vector2.Zero;

            // Position and WarpInTimer are overwritten on every frame this screen draws. Any
            // movement applied to storyIntroUFO elsewhere while the ending shows is undone before
            // each draw, and the UFO keeps these values after the screen closes.
            storyIntroUFO.Position = new Vector2(500, 450);
            storyIntroUFO.WarpInTimer = 0;

            storyIntroUFO.Draw(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Draws the ending-credits image over the usual title backdrop, with no actors or
        /// overlays.
        /// </summary>
        public void DrawEndingCredits()
        {
            Rectangle EndingCreditsBackgroundDestination = new Rectangle(128, 80, this.creditsBackground.Width, this.creditsBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            //Draw Ending Credits
            this.spriteBatch.Draw(this.endingCredits, EndingCreditsBackgroundDestination, Color.White);
        }

        /// <summary>
        /// Like DrawEnding, but with the thanks image and the UFO pinned at (550, 250) instead.
        /// </summary>
        public void DrawThanksForPlaying()
        {
            Rectangle ThanksForPlayingBackgroundDestination = new Rectangle(128, 80, this.creditsBackground.Width, this.creditsBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            //Draw Thanks For Playing
            this.spriteBatch.Draw(this.thanksForPlaying, ThanksForPlayingBackgroundDestination, Color.White);

            currentCamera.Position = Vector2.Zero;

            // Pins the UFO and clears WarpInTimer on each draw, so it stays at this spot for as
            // long as the screen shows.
            storyIntroUFO.Position = new Vector2(550, 250);
            storyIntroUFO.WarpInTimer = 0;

            storyIntroUFO.Draw(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Draws the purchase panel. While LiveRequired is above zero it also overlays a dark
        /// full-width band holding a red message about needing an Xbox Live account.
        /// </summary>
        public void DrawBuyNow()
        {
            Rectangle BuyNowBackgroundDestination = new Rectangle(128, 80, this.buyNowBackground.Width, this.buyNowBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            //Draw Buy Now
            this.spriteBatch.Draw(this.buyNowBackground, BuyNowBackgroundDestination, Color.White);

            // Any positive LiveRequired value shows the message; zero or negative values hide it.
            if (LiveRequired > 0)
            {
                // Draw Error Message
                this.spriteBatch.Draw(this.black, new Rectangle(0, 90, 1280, 100), new Color(1.0f, 1.0f, 1.0f, 0.75f));

                GameObject.DrawCentered(saveErrorSpriteFont, "You must use a valid Xbox Live Account to purchase this game.", 120, Color.Red, this.spriteBatch);
            }
        }

        /// <summary>
        /// Draws the Other Games panel over the usual backdrop; nothing on it depends on game
        /// state.
        /// </summary>
        public void DrawOtherGames()
        {
            Rectangle OtherGamesBackgroundDestination = new Rectangle(128, 80, this.otherGamesBackground.Width, this.otherGamesBackground.Height);

            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.title.Width, this.title.Height), Color.White);

            DrawMenuBackground();

            //Draw Other Games
            this.spriteBatch.Draw(this.otherGamesBackground, OtherGamesBackgroundDestination, Color.White);
        }

        /// <summary>
        /// Draws the quit confirmation panel lower than the other screens, at (128, 250).
        /// </summary>
        public void DrawQuitConfirmation()
        {
            Rectangle QuitConfirmationDestination = new Rectangle(128, 250, this.quitConfirmation.Width, this.quitConfirmation.Height);

            // Unlike most screens in this class, this one sizes the backdrop from earthTitle
            // itself.
            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.earthTitle.Width, this.earthTitle.Height), Color.White);

            DrawMenuBackground();

            // Draw confirmation window
            this.spriteBatch.Draw(this.quitConfirmation, QuitConfirmationDestination, Color.White);
        }

        /// <summary>
        /// Draws the exit confirmation with the same layout as the quit confirmation, using a
        /// different texture.
        /// </summary>
        public void DrawExitConfirmation()
        {
            Rectangle ExitConfirmationDestination = new Rectangle(128, 250, this.exitConfirmation.Width, this.exitConfirmation.Height);

            // As in DrawQuitConfirmation, the backdrop is sized from earthTitle itself.
            spriteBatch.Draw(this.earthTitle, new Rectangle(0, 0, this.earthTitle.Width, this.earthTitle.Height), Color.White);

            DrawMenuBackground();

            // Draw confirmation window
            this.spriteBatch.Draw(this.exitConfirmation, ExitConfirmationDestination, Color.White);
        }

    }
}
