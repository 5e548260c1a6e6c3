using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Abduction
{
    /// <summary>
    /// A list of event objects
    /// that define the challenges
    /// the player faces.
    /// </summary>
    public class Events : Collection<Event>
    {
        #region Constants

        /// <summary>
        /// How quickly the messagebox moves.
        /// </summary>
        private const float MESSAGEBOX_SPEED = 2000; 
        /// <summary>
        /// Where the message box starts off.
        /// </summary>
        private const float STARTING_MESSAGEBOX_POSITION = -1280; 

        #endregion

        #region Instance Fields

        /// <summary>
        /// An image that displays the current
        /// event message.
        /// </summary>
        private Texture2D messageBoxTexture;
        /// <summary>
        /// A texture that highlights gameplay elements
        /// related to the current event object.
        /// </summary>
        private Texture2D taskHighlight;
        /// <summary>
        /// The sprite font used to display the current
        /// event message.
        /// </summary>
        private SpriteFont windowMessageSpriteFont;

        /// <summary>
        /// The index for the current event.
        /// </summary>
        private int currentEvent;
        /// <summary>
        /// Whether all of the events have
        /// been completed.
        /// </summary>
        private bool eventsComplete;
        /// <summary>
        /// Whether the messagebox
        /// should current be displayed.
        /// </summary>
        private bool displayMessageBox;
        /// <summary>
        /// The position of the message box.
        /// </summary>
        private float messageBoxPosition;
        /// <summary>
        /// An object that displays
        /// what the current event wants
        /// the player to do.
        /// </summary>
        private WayAreas currentWayAreas;

        /// <summary>
        /// Whether the message box is centered
        /// on the screen.
        /// </summary>
        private bool messageBoxCentered;

        #endregion

        #region Properties

        /// <summary>
        /// The index of the group of waypoints
        /// the player needs to hit.
        /// </summary>
        public int CurrentEvent
        {
            // There is no range check here. The value indexes Items in Draw, Update and
            // ActiveWayAreaCount, so it must stay between 0 and Count - 1 whenever the list has
            // events.
            get { return currentEvent; }
            set { currentEvent = value; }
        }

        /// <summary>
        /// Whether all of the events have been completed.
        /// </summary>
        public bool EventsComplete
        {
            // Update sets this when the list is empty or when the last event finishes its timer.
            // Once it is set, DrawEventDescription and DrawWayAreas draw nothing, but Update keeps
            // testing the current event.
            get { return eventsComplete; }
            set { eventsComplete = value; }
        }

        /// <summary>
        /// Whether the message box should be
        /// displayed or not.
        /// </summary>
        public bool DisplayMessageBox
        {
            // Clearing this flag slides the box out only once it has reached 128. If it is cleared
            // while the box is still sliding in, the box stops where it is and keeps being drawn.
            get { return displayMessageBox; }
            set { displayMessageBox = value; }
        }

        /// <summary>
        /// The position of the message box.
        /// </summary>
        public float MessageBoxPosition
        {
            // The box is drawn only while this is strictly between -1280 and 1300. The value is
            // kept as a float and converted to a whole pixel only when drawn. Sliding out from 128
            // past 1300 takes about 0.59 seconds.
            get { return messageBoxPosition; }
            set { messageBoxPosition = value; }
        }

        /// <summary>
        /// The way areas currently onscreen.
        /// </summary>
        public WayAreas CurrentWayAreas
        {
            // Only areas that are not yet activated and belong to the current event's type count
            // towards the value passed to TestEvent.
            get { return currentWayAreas; }
            set { currentWayAreas = value; }
        }

        /// <summary>
        /// Whether the message box is centered
        /// on the screen.
        /// </summary>
        public bool MessageBoxCentered
        {
            // UpdateMessageBox sets this to false at the start of every call, so it only holds a
            // meaningful value after Update has run in the same frame.
            get { return messageBoxCentered; }
            set { messageBoxCentered = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Create a new event list
        /// </summary>
        /// <param name="content"></param>
        public Events(ContentManager content)
        {
            // This must be created before Reset is called, because Reset clears CurrentWayAreas
            // and would throw a NullReferenceException on a null collection.
            CurrentWayAreas = new WayAreas();
            MessageBoxCentered = false;
            // Reset only touches state, not textures, so it can run before the content loads.
            Reset();
            messageBoxTexture = content.Load<Texture2D>("UI\\MessageWindow");
            windowMessageSpriteFont = content.Load<SpriteFont>("fonts\\MessageWindow");
            taskHighlight = content.Load<Texture2D>("UI\\OrangeHighlight");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reset the events.
        /// </summary>
        public void Reset()
        {
            // Reset leaves EventsComplete and MessageBoxCentered as they are; only the way areas,
            // the event index and the message box state go back to their starting values.
            CurrentWayAreas.Clear();
            CurrentEvent = 0;
            DisplayMessageBox = true;
            // The start position equals the exclusive lower bound in DrawMessageBox, so the box is
            // not drawn until the first Update moves it. At 2000 pixels per second it covers the
            // 1408 pixels from -1280 to 128 in about 0.7 seconds, roughly 33 pixels per frame at
            // 60 frames per second.
            MessageBoxPosition = STARTING_MESSAGEBOX_POSITION;
        }

        /// <summary>
        /// Draw the event class items.
        /// </summary>
        /// <param name="spriteBatch">For drawing 2D images.</param>
        /// <param name="currentUFO">The player's UFO.</param>
        public void Draw(SpriteBatch spriteBatch, UFO currentUFO, bool isTrial)
        {
            //Height for the message box text
            int textHeight = 322;
            //If the message box should be drawn...
            DrawMessageBox(spriteBatch, textHeight, isTrial);
        }

        /// <summary>
        /// Draws the current event description besides the world.
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="currentUFO"></param>
        public void DrawEventDescription(SpriteBatch spriteBatch, UFO currentUFO)
        {
            //set the x offset for the text to 0;
            int xOffset = 0;

            //if the events aren't done and there is at least one event.
            if (!eventsComplete && Items.Count > 0)
            {
                //Draw the current event
                Items[CurrentEvent].Draw(spriteBatch, xOffset, currentUFO);
            }
        }

        /// <summary>
        /// Draws the message box.
        /// </summary>
        /// <param name="spriteBatch">For drawing 2d graphics.</param>
        /// <param name="textOffset">The height of the box.</param>
        private void DrawMessageBox(SpriteBatch spriteBatch, int textOffset, bool isTrial)
        {
            //If there is at least one event and the message box is moving or centered
            if (Items.Count > 0 && MessageBoxPosition > STARTING_MESSAGEBOX_POSITION
                && MessageBoxPosition < 1300)
            {
                //Draw the message box.
                spriteBatch.Draw(messageBoxTexture, 
                    new Rectangle((Convert.ToInt32(MessageBoxPosition)), 80,
                    messageBoxTexture.Width, messageBoxTexture.Height),
                    Color.White);

                //If the message box is centered
                if (MessageBoxCentered)
                {
                    //Draw all of the highlight textures for each highlight rectangle.
                    foreach (Rectangle rectangle in Items[CurrentEvent].HighlightRectangles)
                    {
                        // Highlights show only while the box is centered, at a quarter of full
                        // alpha so the gameplay beneath stays visible.
                        spriteBatch.Draw(taskHighlight, rectangle, new Color(1f, 1f, 1f, 0.25f));
                    }
                }

                //Draw the current event message.
                if (isTrial && Items[CurrentEvent].CurrentEvent == Event.EventType.Level1Complete)
                {
                    // In a trial, the Level1Complete event shows its TrialMessage instead of
                    // Message. The text sits 322 pixels right of the box edge and 45 pixels below
                    // its top, so a box centered at 128 puts the text at x = 450, y = 125.
                    GameObject.DrawFontWithShadow(windowMessageSpriteFont, Items[CurrentEvent].TrialMessage, new Vector2((MessageBoxPosition + textOffset), 125),
                       Color.Black, spriteBatch, Color.WhiteSmoke);
                }
                else
                {
                    GameObject.DrawFontWithShadow(windowMessageSpriteFont, Items[CurrentEvent].Message, new Vector2((MessageBoxPosition + textOffset), 125),
                        Color.Black, spriteBatch, Color.WhiteSmoke);
                }
            }
        }

        /// <summary>
        /// Draws the way areas. (e.g. "go to the event zone")
        /// </summary>
        /// <param name="spriteBatch">For drawing 2d Graphics.</param>
        /// <param name="currentUFO">The player's UFO.</param>
        /// <param name="currentCamera">The level camera object.</param>
        public void DrawWayAreas(SpriteBatch spriteBatch, UFO currentUFO, Camera currentCamera)
        {
            //If the events aren't completed and there are events.
            if (!eventsComplete && Items.Count > 0)
            {
                //Draw he current way areas
                CurrentWayAreas.Draw(spriteBatch, currentCamera, Items[CurrentEvent].CurrentEvent);
            }
        }

        /// <summary>
        /// Updates the current events.
        /// </summary>
        /// <param name="currentUFO">The player's UFO.</param>
        /// <param name="gameTime">The amount of time that has passed since last call.</param>
        /// <param name="currentEnemies">Enemies onscreen.</param>
        /// <param name="soundBank">Cue sounds.</param>
        /// <param name="recueUFO">The cow or human the player was
        /// told to rescue.</param>
        public void Update(UFO currentUFO, GameTime gameTime,
            Enemies currentEnemies, SoundBank soundBank, Blocks levelBlocks, UFO recueUFO)
        {
            //Get the amount of time that has elapsed.
            float elapsedTime =(float)gameTime.ElapsedGameTime.TotalSeconds;

            //If there's at least one event...
            if (Items.Count > 0)
            {
                //Test to see if the event has been completed. and
                //update the current event
                Items[CurrentEvent].TestEvent(currentUFO, ActiveWayAreaCount(), 
                    currentEnemies, levelBlocks, recueUFO, elapsedTime);
            }
            else //There are no events.
            {
                //Set events complete to true.
                EventsComplete = true;
            }

            //If there is at least one event and
            //the current event has been completed
            //and the next event timer is done.
            if (Items.Count > 0 && Items[CurrentEvent].EventComplete
                && Items[CurrentEvent].NextEventTimer <= 0)
            {
                //If the current event isn't the last one.
                if (CurrentEvent < Items.Count - 1)
                {
                    //Show the next event.
                    CurrentEvent += 1;
                    // The index is advanced first so that PrepNewEvent clears the counters and
                    // shows the message for the new event. Its CurrentEvent < Items.Count check
                    // always passes here.
                    PrepNewEvent(currentUFO, currentEnemies, soundBank);
                }
                else //It's the last event
                {
                    //Set events complete to true.
                    EventsComplete = true;
                }
            }

            //Update the messagebox
            UpdateMessageBox(elapsedTime);

            //Update the way areas.
            CurrentWayAreas.Update(gameTime, currentUFO, soundBank);
        }

        /// <summary>
        /// Updates the moving message box.
        /// </summary>
        /// <param name="elapsedTime"></param>
        private void UpdateMessageBox(float elapsedTime)
        {
            //Set messagebox centered to false;
            MessageBoxCentered = false;

            //If there's at least one event
            if (Items.Count > 0)
            {
                //If the message box should be displayed
                if (DisplayMessageBox)
                {
                    //If the message box position is less than
                    //the center of the screen...
                    if (MessageBoxPosition < 128)
                    {
                        //Move the message box position over
                        MessageBoxPosition += elapsedTime * MESSAGEBOX_SPEED;
                    }
                    else //It's in the center of the screen
                    {
                        //Set message box is centered to true.
                        MessageBoxCentered = true;
                    }
                }
                else //Don't display the message box
                {
                    //If the message box position hasn't traveled past
                    //the far edge of the screen.
                    if (MessageBoxPosition >= 128 && MessageBoxPosition < 1300)
                    {
                        //Move the message box position over
                        MessageBoxPosition += elapsedTime * MESSAGEBOX_SPEED;
                    }
                }
            }
            else //There's no events.
            {
                //Make sure the messagebox isn't displayed.
                DisplayMessageBox = false;
            }
        }

        /// <summary>
        /// Puts all the conditions in play
        /// for a new event and displays
        /// the message box.
        /// </summary>
        /// <param name="currentUFO">The player's UFO.</param>
        public void PrepNewEvent(UFO currentUFO, Enemies currentEnemies, SoundBank soundBank)
        {
            //If the current event is less than is the highest index in the event list.
            if (CurrentEvent < Items.Count)
            {
                //Reset the current event's conditions
                currentUFO.AbductionCounter = 0;
                // Only the counters listed here start again from zero. Any counter left out of
                // this list carries its value from the previous event into the new one.
                currentUFO.PickupCounter = 0;
                currentUFO.HayDestroyedCounter = 0;
                currentUFO.BirdKilledCounter = 0;
                currentUFO.TurboThroughCounter = 0;
                currentUFO.SoldierKillCounter = 0;
                currentUFO.HighDropCounter = 0;
                currentUFO.DropCounter = 0;
                currentUFO.BlockShotCounter = 0;
                currentUFO.DoubleAbductionCount = 0;
                currentUFO.FlashBombHitCounter = 0;

                //For each enemy in the enemies collection...
                foreach (Enemy currentEnemy in currentEnemies)
                {
                    //Set picked up on the enemy to false.
                    currentEnemy.PickedUp = false;
                }
            }

            //Show the event message box.
            ShowMessageBox(soundBank);
        }

        /// <summary>
        /// Shows the message box for the current event again.
        /// </summary>
        public void ShowMessageBox(SoundBank soundBank)
        {
            //Set the display message box to true.
            DisplayMessageBox = true;

            //And it's position back to the far left side of the screen.
            MessageBoxPosition = STARTING_MESSAGEBOX_POSITION;

            //Play a cue sound
            soundBank.PlayCue("Chime");
        }

        /// <summary>
        /// Find the number of way areas
        /// in the current event
        /// that haven't yet been activated.
        /// </summary>
        /// <returns></returns>
        private int ActiveWayAreaCount()
        {
            //Initialize to 0
            int areaCount = 0;

            //For each waypoint...
            foreach (WayArea currentWayArea in CurrentWayAreas)
            {
                //If it isn't activated and the event is
                //this event
                if (!currentWayArea.Activated &&
                    currentWayArea.WayAreaEvent == Items[CurrentEvent].CurrentEvent)
                {
                    //Increment the count
                    areaCount++;
                }
            }

            //Return the number of unactivate areas.
            return areaCount;
        }

        #endregion
    }
}
