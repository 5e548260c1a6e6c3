/*
 * A pickup that, while Active, drifts toward the top of the world with a pulsing transparency.
 * Touching the UFO applies its bonus, starts a particle burst and shows a bonus image that rises
 * and fades. Each item's bonus and textures are fixed by its type in the constructor. Destroyed
 * items stay in the Items collection and still update and draw their particles and bonus image, so
 * the effect plays out after pickup. Items forwards Update and Draw to every item it holds.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.ObjectModel;
#endregion

namespace Abduction
{
    public class Item
    {
        /// <summary>
        /// Only Active items move, collide and draw their sprite. An item becomes Destroyed when it
        /// is collected or when it passes y 0.
        /// </summary>
        public enum ItemState
        {
            Inactive,
            Active,
            Destroyed
        }

        public enum ItemTypeID
        {
            /// <summary>
            /// Starts at 1, so the values are 1 to 4 in declared order.
            /// </summary>
            Health = 1,
            FlashBomb,
            SmallHealth,
            Shield
        }
        /// <summary>
        /// Seconds the bonus image stays up; it is also the divisor for that image's fade.
        /// </summary>
        const float DISPLAY_TEXT_TIME = 1.5f;
        /// <summary>
        /// Rise speed, in pixels per second, of the bonus image after pickup.
        /// </summary>
        const float TEXT_MESSAGE_SPEED = 40;
        /// <summary>
        /// The lowest alpha reached by the pulse while the item is Active.
        /// </summary>
        const float LOW_TRANSPARENCY_AMOUNT = 0.2f;

        Texture2D texture;
        /// <summary>
        /// The bonus amounts stay 0 unless the item's type sets them, so ApplyItem can add all of
        /// them unconditionally.
        /// </summary>
        int healthBonus;
        int flashBombs;

        /// <summary>
        /// A value above 0 means the bonus image is showing; it counts down in seconds.
        /// </summary>
        float displayTextTimer;
        float shieldTimer;
        float transparencyAmount;

        /// <summary>
        /// The pulse direction: true while alpha is rising.
        /// </summary>
        bool countUp;

        SpriteFont displayTextSpriteFont;
        Texture2D itemCollectedTexture;
        Particles itemParticles;

        public Vector2 Position { get; set; }
        public Vector2 Speed { get; set; }
        public ItemState CurrentItemState { get; set; }
        public ItemTypeID CurrentItemTypeID { get; set; }

        public int Width
        {
            get { return texture.Width; }
        }

        public int Height
        {
            get { return texture.Height; }
        }

        public Item(ContentManager content, ItemTypeID initialItemTypeID)
        {
            displayTextTimer = 0;
            Position = Vector2.Zero;
            CurrentItemState = ItemState.Inactive;
            CurrentItemTypeID = initialItemTypeID;
            healthBonus = 0;
            flashBombs = 0;
            shieldTimer = 0;
            // A negative Y speed moves the item up, toward the y < 0 edge where it is destroyed.
            Speed = new Vector2(0, -100);

            displayTextSpriteFont = content.Load<SpriteFont>(@"fonts\DisplayText");
            itemParticles = new Particles(75, content, Particle.ParticleType.Item);

            countUp = true;
            transparencyAmount = LOW_TRANSPARENCY_AMOUNT;

            // Each known type sets one bonus and loads a matching pair of textures: the pickup
            // sprite and the image shown after collection.
            switch (CurrentItemTypeID)
            {
                case ItemTypeID.Health:
                    healthBonus = 250;
                    texture = content.Load<Texture2D>(@"Items\Health");
                    itemCollectedTexture = content.Load<Texture2D>(@"UFO\HealthBonus");
                    break;
                case ItemTypeID.FlashBomb:
                    flashBombs = 1;
                    texture = content.Load<Texture2D>(@"Items\FlashBomb");
                    itemCollectedTexture = content.Load<Texture2D>(@"UFO\FlashBombBonus");
                    break;
                case ItemTypeID.SmallHealth:
                    healthBonus = 100;
                    texture = content.Load<Texture2D>(@"Items\SmallHealth");
                    itemCollectedTexture = content.Load<Texture2D>(@"UFO\HealthBonusSmall");
                    break;
                case ItemTypeID.Shield:
                    shieldTimer = 8f;
                    texture = content.Load<Texture2D>(@"Items\Shield");
                    itemCollectedTexture = content.Load<Texture2D>(@"UFO\ShieldBonus");
                    break;
                default:
                    break;
            }

            GameObject.FixSpriteZeroAlphaColors(texture);
            GameObject.FixSpriteZeroAlphaColors(itemCollectedTexture);
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // The culling area is 2560x1440, starting 1280 left of and 720 above the camera
            // position.
            Rectangle onScreenRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280),
                                                        Convert.ToInt32(currentCamera.Position.Y - 720),
                                                        2560, 1440);
            Rectangle drawRectangle = new Rectangle(Convert.ToInt32(Position.X),
                                                            Convert.ToInt32(Position.Y),
                                                            texture.Width, texture.Height);
            if (onScreenRectangle.Intersects(drawRectangle))
            {
                if (CurrentItemState == ItemState.Active)
                {
                    Vector2 drawPosition = currentCamera.GetDrawPosition(Position);

                    spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(drawPosition.X), Convert.ToInt32(drawPosition.Y),
                                                            texture.Width, texture.Height),
                                 new Color(1f, 1f, 1f, transparencyAmount));
                }
            }

            // Particles and the bonus image are drawn in every state, outside the Active check, so
            // they keep showing after collection.
            itemParticles.Draw(spriteBatch, currentCamera);
            //Draw the bonus image for 1.5 seconds when item is collected
            DrawItemText(spriteBatch, currentCamera);
        }

        //Draw the bonus image for 1.5 seconds when item is collected
        public void DrawItemText(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (displayTextTimer > 0)
            {
                // Alpha is the remaining time over 1.5 s. For example, 0.75 s left gives alpha
                // 0.5, and the image fades to nothing as the timer runs out.
                Color transparentColor = new Color(255, 255, 255, displayTextTimer / DISPLAY_TEXT_TIME);

                // Centers the image over the item, with its bottom edge 10 px below the item's
                // top. Example: an item 40 wide and an image 100 wide give x = Position.X + 20 -
                // 50 = Position.X - 30.
                Vector2 centerItemTextPosition = new Vector2(Position.X + texture.Width / 2 - itemCollectedTexture.Width / 2,
                                                             Position.Y - itemCollectedTexture.Height + 10);

                spriteBatch.Draw(itemCollectedTexture,
                                 new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(centerItemTextPosition).X),
                                               Convert.ToInt32(currentCamera.GetDrawPosition(centerItemTextPosition).Y),
                                               itemCollectedTexture.Width, itemCollectedTexture.Height),
                                 transparentColor);
            }
        }

        public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (CurrentItemState == ItemState.Active)
            {
                UpdateTransparency(elapsedTime);

                //Move item to top of screen
                Position = new Vector2(Position.X, Position.Y + elapsedTime * Speed.Y);

                Rectangle itemBoundingBox = new Rectangle(Convert.ToInt32(Position.X),Convert.ToInt32(Position.Y), texture.Width,
                                                          texture.Height);

                //Item intersects UFO
                if (currentUFO.BoundingBox.Intersects(itemBoundingBox))
                {
                    ApplyItem(currentUFO, soundBank);

                    //Item has been collected, begin particle explosion
                    Vector2 centerItemTextPosition = new Vector2(Position.X + texture.Width / 2,
                                                                 Position.Y - itemCollectedTexture.Height + 10);

                    itemParticles.StartExplosion(centerItemTextPosition, Vector2.Zero);
                }

                //Item is past the top edge
                if (Position.Y < 0)
                {
                    CurrentItemState = ItemState.Destroyed;
                }
            }

            // Particles update in every state so that a burst started at pickup can finish.
            itemParticles.Update(elapsedTime);

            // The timer is only set by ApplyItem, which also destroys the item. Moving Position
            // here therefore carries the bonus image up at 40 px/s, because DrawItemText positions
            // it from Position.
            if (displayTextTimer > 0)
            {
                displayTextTimer -= elapsedTime;
                //Move text up slowly
                Position = new Vector2(Position.X, Position.Y - elapsedTime * TEXT_MESSAGE_SPEED);
            }
        }

        /// <summary>
        /// Alpha rises at 2 per second from 0.2 to 1 in 0.4 s, then falls at 1 per second back to
        /// 0.2 in 0.8 s, for a 1.2 s cycle. Each end is clamped before the direction flips.
        /// </summary>
        private void UpdateTransparency(float elapsedTime)
        {
            if (countUp)
            {
                transparencyAmount += elapsedTime * 2f;

                if (transparencyAmount > 1.0f)
                {
                    countUp = false;
                    transparencyAmount = 1.0f;
                }
            }
            else
            {
                transparencyAmount -= elapsedTime;

                if (transparencyAmount < LOW_TRANSPARENCY_AMOUNT)
                {
                    countUp = true;
                    transparencyAmount = LOW_TRANSPARENCY_AMOUNT;
                }
            }
        }

        /// <summary>
        /// Adds all the bonuses, but clamps only health to MaxHealth; shield time and flash bombs
        /// are added without a limit. Example: health 900 with a max of 1000, plus 250, gives 1150,
        /// which is clamped to 1000.
        /// </summary>
        public void ApplyItem(UFO currentUFO, SoundBank soundBank)
        {
            CurrentItemState = ItemState.Destroyed;
            displayTextTimer = DISPLAY_TEXT_TIME;
            currentUFO.Health += healthBonus;
            currentUFO.ShieldTimer += shieldTimer;
            soundBank.PlayCue("BeepChime");

            if (currentUFO.Health > currentUFO.MaxHealth)
            {
                currentUFO.Health = currentUFO.MaxHealth;
            }

            currentUFO.CurrentFlashBombs += flashBombs;
        }
    }

    /// <summary>
    /// Iterates the items with foreach, so an item must not be added to or removed from this
    /// collection during Update or Draw.
    /// </summary>
    public class Items : Collection<Item>
    {
        public Items()
        {
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            foreach (Item currentItem in this.Items)
            {
                currentItem.Draw(spriteBatch, currentCamera);
            }
        }

        public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
        {
            foreach (Item currentItem in this.Items)
            {
                currentItem.Update(gameTime, currentUFO, soundBank);
            }
        }
    }
}
