/*
 * Models one awardment. The constructor loads its icons and font and maps the chosen AwardmentType
 * to a fixed name and description. Complete records whether it has been earned, and Draw renders
 * it at Position. Nothing in this class changes Complete or Position after construction:
 * Awardments.Update sets Complete, and Awardments.DrawList sets Position just before each Draw
 * call, so the row is drawn wherever that caller last placed it.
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
    public class Awardment
    {
        /// <summary>
        /// Each member has an explicit number, so its value stays fixed wherever it sits in the
        /// list; Awardments.Update switches on these same members to decide completion.
        /// </summary>
        public enum AwardmentType { CompleteStoryMode = 0, Abduct50Earthlings = 1, CompleteScoreAttack = 2, Splatter50Birds = 3, SmashThree = 4, AbductCow = 5, Score50000 = 6, Score100000 = 7, FarmNoDie = 8, DoubleAbduction = 9 }; 

        /// <summary>
        /// Icons for the earned and unearned states; Draw picks between them by Complete.
        /// </summary>
        private Texture2D awardmentSmallIconOn;
        private Texture2D awardmentSmallIconOff;
        private SpriteFont awardmentListText;

        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private string awardmentName;
        public string AwardmentName
        {
            get { return awardmentName; }
            set { awardmentName = value; }
        }

        private AwardmentType currentAwardmentType;
        public AwardmentType CurrentAwardmentType
        {
            get { return currentAwardmentType; }
            set { currentAwardmentType = value; }
        }

        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        private bool complete;
        public bool Complete
        {
            get { return complete; }
            set { complete = value; }
        }

        /// <summary>
        /// Every awardment starts at the origin and unearned. ContentManager returns its cached
        /// asset when a name has already been loaded, so each instance draws with the same textures
        /// and font.
        /// </summary>
        public Awardment(AwardmentType initialAwardmentType, ContentManager content)
        {
            Position = Vector2.Zero;
            CurrentAwardmentType = initialAwardmentType;
            Complete = false;
            this.awardmentSmallIconOn = content.Load<Texture2D>("UI\\AwardmentIconSmallOn");
            this.awardmentSmallIconOff = content.Load<Texture2D>("UI\\AwardmentIconSmallOff");
            this.awardmentListText = content.Load<SpriteFont>("fonts\\AwardmentList");
            // The switch covers all ten enum members; a value outside them hits default and leaves
            // Description and AwardmentName null.
            switch (CurrentAwardmentType)
            {
                case AwardmentType.CompleteStoryMode:
                    Description = "Complete the Story Mode.";
                    AwardmentName = "Alien Hero Extraordinaire";
                    break;
                case AwardmentType.Abduct50Earthlings:
                    Description = "Abduct 50 Earthlings in one game.";
                    AwardmentName = "We're Gonna Need a Bigger UFO";
                    break;
                case AwardmentType.CompleteScoreAttack:
                    Description = "Complete all Score Attack waves.";
                    AwardmentName = "Score Surfer Dude";
                    break;
                case AwardmentType.Splatter50Birds:
                    Description = "Splatter 50 flying creatures in one game.";
                    AwardmentName = "Bugs on a Windshield";
                    break;
                case AwardmentType.DoubleAbduction:
                    Description = "Perform a double abduction.";
                    AwardmentName = "Fly & Chew Gum";
                    break;
                case AwardmentType.SmashThree:
                    Description = "Smash 3 Earthlings with one dropped object.";
                    AwardmentName = "Assassin";
                    break;
                case AwardmentType.AbductCow:
                    Description = "Abduct a cow.";
                    AwardmentName = "UFO Pilot in Training";
                    break;
                case AwardmentType.Score50000:
                    Description = "Score 50,000 points.";
                    AwardmentName = "Not Too Shabby";
                    break;
                case AwardmentType.Score100000:
                    Description = "Score 100,000 points.";
                    AwardmentName = "UFO Wizard";
                    break;
                case AwardmentType.FarmNoDie:
                    Description = "Complete the farm level without dying.";
                    AwardmentName = "Farm Warrior";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lays out one row relative to Position: the icon 15 pixels down, the name 40 right and 5
        /// down, and the description 40 right and 30 down. For Position (160, 150) the icon sits at
        /// (160, 165), the name at (200, 155) and the description at (200, 180).
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // Earned rows show the lit icon with a red name and a white description; unearned rows
            // use the unlit icon and gray for both lines.
            if (Complete)
            {
                // Convert.ToInt32 rounds the float coordinates to the nearest whole pixel, with
                // ties going to even, rather than truncating them.
                spriteBatch.Draw(awardmentSmallIconOn, new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + 15), awardmentSmallIconOn.Width, awardmentSmallIconOn.Height), Color.White);
                GameObject.DrawFontWithShadow(awardmentListText, AwardmentName, new Vector2(Position.X + 40, Position.Y + 5), Color.Red, spriteBatch);
                GameObject.DrawFontWithShadow(awardmentListText, Description, new Vector2(Position.X + 40, Position.Y + 30), Color.White, spriteBatch);
            }
            else
            {
                spriteBatch.Draw(awardmentSmallIconOff, new Rectangle(Convert.ToInt32(Position.X), Convert.ToInt32(Position.Y + 15), awardmentSmallIconOn.Width, awardmentSmallIconOn.Height), Color.White);
                GameObject.DrawFontWithShadow(awardmentListText, AwardmentName, new Vector2(Position.X + 40, Position.Y + 5), Color.Gray, spriteBatch);
                GameObject.DrawFontWithShadow(awardmentListText, Description, new Vector2(Position.X + 40, Position.Y + 30), Color.Gray, spriteBatch);
            }
        }
    }
}
