/*
 * Holds every awardment and drives their completion, the list screen and a pop-up banner. Each
 * frame, Update reads the public flags together with the UFO and block state and marks any newly
 * met awardment complete. For each newly met one it plays a cue, starts a five-second banner and
 * sets NeedToSave. Draw shows the banner while its timer runs. DrawList places every awardment in
 * two columns and adds a completed-count line.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.ObjectModel;
namespace Abduction
{
    public class Awardments : Collection<Awardment>
    {
        private SpriteFont awardmentListText;
        private SpriteFont awardmentDisplayText;
        private Texture2D black;
        private Texture2D awardmentIcon;
        /// <summary>
        /// Vertical spacing in pixels between rows in DrawList.
        /// </summary>
        private const int AWARDMENT_VERTICLE_DRAW_OFFSET = 70;
        /// <summary>
        /// Seconds left to show the banner; Update counts it down and Draw shows the banner only
        /// while it is above zero.
        /// </summary>
        private float awardmentDisplayTimer;
        private const float AWARDMENT_DISPLAY_TIME = 5.0f;
        private string awardmentDisplayMessage;

        /// <summary>
        /// Update sets this true whenever an awardment completes; nothing in this class clears it,
        /// so it stays true until it is reset through the setter.
        /// </summary>
        private bool needToSave = false;
        public bool NeedToSave
        {
            get { return needToSave; }
            set { needToSave = value; }
        }
        
        /// <summary>
        /// These flags are read only by Update. Clearing one does not undo its awardment, because
        /// awardments that are already complete are skipped.
        /// </summary>
        private bool storyModeComplete;
        public bool StoryModeComplete
        {
            get { return storyModeComplete; }
            set { storyModeComplete = value; }
        }

        private bool scoreAttackComplete;
        public bool ScoreAttackComplete
        {
            get { return scoreAttackComplete; }
            set { scoreAttackComplete = value; }
        }

        private bool levelWithoutKilled;
        public bool LevelWithoutKilled
        {
            get { return levelWithoutKilled; }
            set { levelWithoutKilled = value; }
        }

        private bool doubleAbduction;
        public bool DoubleAbduction
        {
            get { return doubleAbduction; }
            set { doubleAbduction = value; }
        }


        /// <summary>
        /// Starts with no banner showing and every flag false. The collection starts empty, so
        /// Update and DrawList have nothing to act on until awardments are added.
        /// </summary>
        public Awardments(ContentManager content)
        {
            awardmentDisplayTimer = 0f;            
            StoryModeComplete = false;
            ScoreAttackComplete = false;
            awardmentDisplayMessage = string.Empty;
            NeedToSave = false;
            LevelWithoutKilled = false;
            DoubleAbduction = false;
           
            this.black = content.Load<Texture2D>("UI\\Black");
            this.awardmentIcon = content.Load<Texture2D>("UI\\AwardmentIcon");
            this.awardmentListText = content.Load<SpriteFont>("fonts\\AwardmentList");
            this.awardmentDisplayText = content.Load<SpriteFont>("fonts\\AwardmentDisplay");
        }

        public void DrawList(SpriteBatch spriteBatch)
        {
            // Rows run down from y 150, 70 pixels apart. After the fifth row, layout moves to a
            // second column at x 670 and returns to y 150. Each Position sits 40 pixels left of
            // its column, so the text lands on the column's x.
            int yPosition = 150;
            int xPosition = 200;
            int cntr = 0;
            foreach (Awardment award in Items)
            {
                award.Position = new Vector2(xPosition - 40, yPosition);
                award.Draw(spriteBatch);
                yPosition += AWARDMENT_VERTICLE_DRAW_OFFSET;
                cntr++;
                // Only the fifth row triggers the column change; rows past the tenth keep
                // descending in the second column.
                if (cntr == 5)
                {
                    yPosition = 150;
                    xPosition = 670;
                }
            }
            // The summary is drawn where the next row would go. With ten awardments it lands at
            // (670, 500), since y advances five times by 70 from 150.
            string s = "Completed " + CompleteEventCount().ToString() + " of " + Items.Count.ToString();
            GameObject.DrawFontWithShadow(awardmentListText, s, new Vector2(xPosition, yPosition), Color.Gray, spriteBatch);
        }

        /// <summary>
        /// Draws the banner: a 1280 by 55 strip from y 610 tinted at 0.65 alpha, and the icon at x
        /// 140 and y 590, so it rises 20 pixels above the strip. The message is centered at y 620.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (awardmentDisplayTimer > 0)
            {
                float xPos = 140;
                spriteBatch.Draw(black, new Rectangle(0, 610, 1280, 55), new Color(1f, 1f, 1f, .65f));
                spriteBatch.Draw(awardmentIcon, new Rectangle(Convert.ToInt32(xPos), 590, awardmentIcon.Width, awardmentIcon.Height), Color.White);
                GameObject.DrawCentered(awardmentDisplayText, awardmentDisplayMessage, 620, Color.White, spriteBatch);
            }
        }

        private int CompleteEventCount()
        {
            int cnt = 0;
            foreach (Awardment award in Items)
            {
                if (award.Complete)
                {
                    cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// Runs once per frame. The banner timer counts down first, then each awardment not yet
        /// complete is tested against its condition. Completed ones are skipped, so they fire no
        /// further cue while Complete stays true.
        /// </summary>
        public void Update(GameTime gameTime, SoundBank soundBank, UFO currentUFO, Blocks currentBlocks)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (awardmentDisplayTimer > 0)
            {
                awardmentDisplayTimer -= elapsedTime;
            }

            foreach (Awardment awardment in Items)
            {
                if (!awardment.Complete)
                {
                    bool complete = false;
                    switch (awardment.CurrentAwardmentType)
                    {
                        case Awardment.AwardmentType.CompleteStoryMode:
                            if (StoryModeComplete)
                            {
                                complete = true;
                            }
                            break;
                        case Awardment.AwardmentType.Abduct50Earthlings:
                            // Conditions based on the UFO are skipped while currentUFO is null,
                            // which leaves those awardments incomplete for this frame.
                            if (currentUFO != null)
                            {
                                if (currentUFO.TotalAbductionCounter >= 50)
                                {
                                    complete = true;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.CompleteScoreAttack:
                            if (ScoreAttackComplete)
                            {
                                complete = true;
                            }
                            break;
                        case Awardment.AwardmentType.Splatter50Birds:
                            if (currentUFO != null)
                            {
                                if (currentUFO.TotalBirdKilledCounter >= 50)
                                {
                                    complete = true;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.SmashThree:
                            // Completes when any block's SmashCount has reached 3; the inner break
                            // ends the block scan, not the switch. currentBlocks is enumerated
                            // without a null check, so it must be non-null while this awardment is
                            // incomplete.
                            foreach (Block block in currentBlocks)
                            {
                                if (block.SmashCount >= 3)
                                {
                                    complete = true;
                                    break;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.AbductCow:
                            if (currentUFO != null)
                            {
                                if (currentUFO.CowAbducted)
                                {
                                    complete = true;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.Score50000:
                            // The score checks are independent: a UFO at 100,000 points satisfies
                            // both Score50000 and Score100000 in the same pass.
                            if (currentUFO != null)
                            {
                                if (currentUFO.Points >= 50000)
                                {
                                    complete = true;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.Score100000:
                            if (currentUFO != null)
                            {
                                if (currentUFO.Points >= 100000)
                                {
                                    complete = true;
                                }
                            }
                            break;
                        case Awardment.AwardmentType.FarmNoDie:
                            if (LevelWithoutKilled)
                            {
                                complete = true;
                            }
                            break;
                        case Awardment.AwardmentType.DoubleAbduction:
                            if (DoubleAbduction)
                            {
                                complete = true;
                            }
                            break;
                        default:
                            break;
                    }

                    // When several awardments complete in one pass, the cue plays for each, but
                    // the banner shows only the last one's name, because each completion
                    // overwrites the message and restarts the five-second timer.
                    if (complete)
                    {
                        soundBank.PlayCue("AwardmentComplete");
                        awardment.Complete = true;
                        awardmentDisplayTimer = AWARDMENT_DISPLAY_TIME;
                        awardmentDisplayMessage = "Awardment Complete: " + awardment.AwardmentName;
                        NeedToSave = true;
                    }
                }
            }
        }
    }
}
