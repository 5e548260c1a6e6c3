using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    /// <summary>
    /// This is a screen that displays to enter 3 initials used to store high scores for the current player
    /// </summary>
    public class AddInitials
    {
        /// <summary>
        /// Also the thumbstick threshold for right, up and up-held. Changing it changes both the
        /// repeat rate and the stick sensitivity.
        /// </summary>
        private const float HELD_TIME = .15f;  // amount of time a button is held down before activating extra command
        private const int Y_POSITION = 275;  // y position of the three initials

        // three current letters 
        private int initial1;
        private int initial2;
        private int initial3;

        private int selectedInitial; // which initial is currently selected

        /// <summary>
        /// Keys 1–26 map to A–Z. The three initials must stay in 1–26 or GetLetter throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<int, string> numberToLetter;  // dictionary which converts numbers to letters

        private Texture2D initialsBackground; // background of initial screen

        private SpriteFont initialsFont; // font of initials text

        private Vector2 initial1Position, initial2Position, initial3Position; // three positions of initials

        private float HeldTimerUp, HeldTimerDown;  // times the buttons held down



        /// <summary>
        /// create initials screen
        /// </summary>
        /// <param name="content"></param>
        public AddInitials(ContentManager content)
        {
            // load content
            initialsBackground = content.Load<Texture2D>("UI\\InitialsBackground");
            initialsFont = content.Load<SpriteFont>("Fonts\\Initials");

            // create positions
            initial1Position = new Vector2(400, Y_POSITION);
            // The initials are 200 px apart on one row.
            initial2Position = new Vector2(600, Y_POSITION);
            initial3Position = new Vector2(800, Y_POSITION);

            HeldTimerDown = 0.0f;
            HeldTimerUp = 0.0f;

            // set up number to letter dictionary
            numberToLetter = new Dictionary<int, string>();
            numberToLetter.Add(1, "A");
            numberToLetter.Add(2, "B");
            numberToLetter.Add(3, "C");
            numberToLetter.Add(4, "D");
            numberToLetter.Add(5, "E");
            numberToLetter.Add(6, "F");
            numberToLetter.Add(7, "G");
            numberToLetter.Add(8, "H");
            numberToLetter.Add(9, "I");
            numberToLetter.Add(10, "J");
            numberToLetter.Add(11, "K");
            numberToLetter.Add(12, "L");
            numberToLetter.Add(13, "M");
            numberToLetter.Add(14, "N");
            numberToLetter.Add(15, "O");
            numberToLetter.Add(16, "P");
            numberToLetter.Add(17, "Q");
            numberToLetter.Add(18, "R");
            numberToLetter.Add(19, "S");
            numberToLetter.Add(20, "T");
            numberToLetter.Add(21, "U");
            numberToLetter.Add(22, "V");
            numberToLetter.Add(23, "W");
            numberToLetter.Add(24, "X");
            numberToLetter.Add(25, "Y");
            numberToLetter.Add(26, "Z");

            // Must follow building the dictionary, since Draw turns these values into letters
            // through it.
            Reset();
        }

        /// <summary>
        /// reset the initials
        /// </summary>
        public void Reset()
        {
            // Starts as "ABC" with the first initial selected. Held timers are not touched here.
            initial1 = 1;
            initial2 = 2;
            initial3 = 3;

            selectedInitial = 1;
        }

        /// <summary>
        /// draw the screen
        /// </summary>
        /// <param name="spriteBatch"></param>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(initialsBackground, Vector2.Zero, Color.White);  // draw the background

            // draw initials with current initial in yellow
            if (selectedInitial == 1)
            {
                // The selected initial is drawn yellow. selectedInitial always stays 1–3 because
                // of the wrap in Update.
                spriteBatch.DrawString(initialsFont, GetLetter(initial1), initial1Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial1), initial1Position, Color.White);
            }

            if (selectedInitial == 2)
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial2), initial2Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial2), initial2Position, Color.White);
            }

            if (selectedInitial == 3)
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial3), initial3Position, Color.Yellow);
            }
            else
            {
                spriteBatch.DrawString(initialsFont, GetLetter(initial3), initial3Position, Color.White);
            }
        }

        /// <summary>
        /// update the add initials screen
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        public void Update(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            // The held timers must be updated before UpPressed/DownPressed read them, so a repeat
            // fires in the frame the threshold is passed.
            UpHeld(currentUserCurrentGamePadState, currentUserPreviousGamePadState);  // check if up is currently held
            DownHeld(currentUserCurrentGamePadState, currentUserPreviousGamePadState);  // check if down is currently held

            // check if directions are pressed and do accordingly
            if (RightPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState) == true)
            {
                selectedInitial++;      // increment initial selected
                Program.SoundBank.PlayCue("MenuClick");  // menu click

                // make sure selected initial is between 1-3
                if (selectedInitial > 3)
                {
                    selectedInitial = 1;
                }
            }
            // Right and left are both tested each frame. If both fire in one frame, the selection
            // ends where it started.
            if (LeftPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState) == true)
            {
                selectedInitial--;   // decrement initial selected
                Program.SoundBank.PlayCue("MenuClick");  // menu click

                // make sure selected initial is between 1-3
                if (selectedInitial < 1)
                {
                    selectedInitial = 3;
                }
            }
            // Down moves forward through the alphabet (A to B) and Up moves back. Both wrap
            // between 26 and 1.
            if (DownPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState) == true)
            {
                Program.SoundBank.PlayCue("MenuClick");  // menu click

                switch (selectedInitial)   // increment current initial
                {
                    case 1:
                        initial1++;

                        // loop around from z back to a
                        if (initial1 > 26)
                        {
                            initial1 = 1;
                        }
                        break;
                    case 2:
                        initial2++;

                        // loop around from z back to a
                        if (initial2 > 26)
                        {
                            initial2 = 1;
                        }
                        break;
                    case 3:
                        initial3++;

                        // loop around from z back to a
                        if (initial3 > 26)
                        {
                            initial3 = 1;
                        }
                        break;
                }
            }
            if (UpPressed(currentUserCurrentGamePadState, currentUserPreviousGamePadState) == true)
            {
                Program.SoundBank.PlayCue("MenuClick");  // menu click

                switch (selectedInitial)  // decrement current initial
                {
                    case 1:
                        initial1--;

                        // loop around from a back to z
                        if (initial1 < 1)
                        {
                            initial1 = 26;
                        }
                        break;
                    case 2:
                        initial2--;

                        // loop around from a back to z
                        if (initial2 < 1)
                        {
                            initial2 = 26;
                        }
                        break;
                    case 3:
                        initial3--;

                        // loop around from a back to z
                        if (initial3 < 1)
                        {
                            initial3 = 26;
                        }
                        break;
                }
            }
        }

        #region checks if buttons are preesed
        /// <summary>
        /// check if left button is pressed
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        /// <returns></returns>
        private bool LeftPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            // The D-pad and stick each fire on the frame they go from released to pressed, not
            // while held. Left has no hold repeat.
            if ((currentUserCurrentGamePadState.DPad.Left == ButtonState.Pressed) && (currentUserPreviousGamePadState.DPad.Left != ButtonState.Pressed))  // if button is pressed
            {
                return true;
            }
            else if ((currentUserCurrentGamePadState.ThumbSticks.Left.X < -0.15f) && (currentUserPreviousGamePadState.ThumbSticks.Left.X >= -0.15f))  // if thumb stick is checked in that direction
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// check if right button is pressed
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        /// <returns></returns>
        private bool RightPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if ((currentUserCurrentGamePadState.DPad.Right == ButtonState.Pressed) && (currentUserPreviousGamePadState.DPad.Right != ButtonState.Pressed))  // if button is pressed
            {
                return true;
            }
            else if ((currentUserCurrentGamePadState.ThumbSticks.Left.X > HELD_TIME) && (currentUserPreviousGamePadState.ThumbSticks.Left.X <= HELD_TIME))  // if thumb stick is checked in that direction
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// check if up button is pressed
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        /// <returns></returns>
        private bool UpPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            // Auto-repeat while held. The timer goes back to 0 after each repeat, so a step fires
            // about every 0.15 units. If Program.ElapsedTime is 1/60 per frame, that is every 10th
            // frame.
            if (HeldTimerUp > HELD_TIME)  // if button held
            {
                HeldTimerUp = 0.0f;
                return true;
            }
            else if ((currentUserCurrentGamePadState.DPad.Up == ButtonState.Pressed) && (currentUserPreviousGamePadState.DPad.Up != ButtonState.Pressed))  // if button is pressed
            {
                return true;
            }
            else if ((currentUserCurrentGamePadState.ThumbSticks.Left.Y > HELD_TIME) && (currentUserPreviousGamePadState.ThumbSticks.Left.Y <= HELD_TIME))  // if thumb stick is checked in that direction
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// check if down button is pressed
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        /// <returns></returns>
        private bool DownPressed(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            if (HeldTimerDown > HELD_TIME)  // if button held
            {
                HeldTimerDown = 0.0f;
                return true;
            }
            else if ((currentUserCurrentGamePadState.DPad.Down == ButtonState.Pressed) && (currentUserPreviousGamePadState.DPad.Down != ButtonState.Pressed))   // if button is pressed
            {
                return true;
            }
            else if ((currentUserCurrentGamePadState.ThumbSticks.Left.Y < -0.15f) && (currentUserPreviousGamePadState.ThumbSticks.Left.Y >= -0.15f))  // if thumb stick is checked in that direction
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// checks if the up button is being held 
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        private void UpHeld(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            // Either input keeps the timer growing. Letting go sets it back to 0, so each new hold
            // waits the full interval again.
            if ((currentUserCurrentGamePadState.DPad.Up == ButtonState.Pressed) || (currentUserCurrentGamePadState.ThumbSticks.Left.Y > HELD_TIME))  // if button is being held
            {
                HeldTimerUp += Program.ElapsedTime;
            }
            else
            {
                HeldTimerUp = 0.0f;
            }
        }

        /// <summary>
        /// checks if the down button is being held 
        /// </summary>
        /// <param name="currentUserCurrentGamePadState"></param>
        /// <param name="currentUserPreviousGamePadState"></param>
        private void DownHeld(GamePadState currentUserCurrentGamePadState, GamePadState currentUserPreviousGamePadState)
        {
            // Mirrors UpHeld with the -0.15 stick threshold.
            if ((currentUserCurrentGamePadState.DPad.Down == ButtonState.Pressed) || (currentUserCurrentGamePadState.ThumbSticks.Left.Y < -0.15f))  // if button is being held
            {
                HeldTimerDown += Program.ElapsedTime;
            }
            else
            {
                HeldTimerDown = 0.0f;
            }
        }
        #endregion


        /// <summary>
        /// converts number to a letter
        /// </summary>
        /// <param name="letter">number of letter</param>
        /// <returns></returns>
        private string GetLetter(int letter)
        {
            // Throws KeyNotFoundException for any number outside 1–26. The wrap checks in Update
            // keep the initials in range.
            return numberToLetter[letter];
        }
    }
}
