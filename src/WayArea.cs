/*
 * A waypoint marker that bobs up and down until the UFO flies into its inner area, then awards
 * points, plays a chime and fades out over one second. Update handles activation and bobbing. Draw
 * shows the marker only while the level's current event type matches its own, but the fade after
 * activation is drawn regardless of event type.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
	public class WayArea
	{
		/// <summary>
		/// Also used as the alpha while fading: set to 1 on activation and counted down toward 0 by
		/// Update.
		/// </summary>
		float coolDown;	//Wait until drawing again
		bool moveUp;
		float movementTimer;

        public Rectangle WayAreaRectangle { get; set; }

		Event.EventType wayAreaEvent;
		public Event.EventType WayAreaEvent { get { return wayAreaEvent;} set { wayAreaEvent = value;} }
		
		public Vector2 Position
		{
			get
			{
				return new Vector2(WayAreaRectangle.X, WayAreaRectangle.Y);
			}
		}

		public Rectangle CollissionRectangle
		{
			get
			{
				// Shrinks the marker by 75 pixels on each side, so a 300x300 texture gives a
				// 150x150 hit area at (X+75, Y+75); the UFO has to reach the middle, and a texture
				// under 150 pixels in either dimension gives a non-positive size.
				return new Rectangle((WayAreaRectangle.X + 75), (WayAreaRectangle.Y + 75), 
									(WayAreaRectangle.Width - 150), (WayAreaRectangle.Height - 150));
			}
		}

		bool activated;
		public bool Activated { get { return activated; } set { activated = value; } }

		const int WAY_AREA_POINTS = 100;
		const int WAY_AREA_SPEED = 35;

		const float INITIAL_MOVEMENT_TIME = 1.0f;

		public WayArea(Vector2 initialPosition, Event.EventType initialEventType, ContentManager content)
		{
			WayAreaEvent = initialEventType;
			Activated = false;
			texture = content.Load<Texture2D>("UFO\\WayAreaTexture");
            red = content.Load<Texture2D>("Debug\\Red");
			WayAreaRectangle = new Rectangle(Convert.ToInt32(initialPosition.X), Convert.ToInt32(initialPosition.Y),
				texture.Width, texture.Height);
			GameObject.FixSpriteZeroAlphaColors(texture);
		}

        Texture2D texture;
        Texture2D red;
        public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			//If I've activated, basically don't come back.  Awesome logic statement.
			if(Activated || currentUFO.CurrentStatus != UFO.Status.Active)
			{
				if(coolDown > 0f)
				{
					coolDown -= elapsed;
				}
			}
			else
			{
				//Otherwise if I haven't been activated, check for collission.
				if(currentUFO.BoundingBox.Intersects(CollissionRectangle))
				{
					Activated = true;
					coolDown = 1.0f;
					soundBank.PlayCue("WayPointChime");
					currentUFO.Points += WAY_AREA_POINTS;
				}
			}
			
			//If I'm waiting to be activated....
			if(!Activated)
			{
				//Bump!  On the screen!
				if(movementTimer > 0f)
				{
					movementTimer -= elapsed;
				}
				else
				{
					// movementTimer starts at 0, so the first Update flips moveUp to true; after
					// that the direction reverses every second.
					movementTimer = INITIAL_MOVEMENT_TIME;
					moveUp = !moveUp;
				}
				
				if(moveUp)
				{
					// Y is rounded every frame, so each step is elapsed*35 rounded: at 60 fps that
					// is 0.58 pixels, which rounds to a whole pixel, giving about 60 pixels per
					// second rather than 35.
					WayAreaRectangle = new Rectangle(WayAreaRectangle.X, 
					                                 Convert.ToInt32(WayAreaRectangle.Y - (elapsed * WAY_AREA_SPEED)), 
					                                 WayAreaRectangle.Width, 
					                                 WayAreaRectangle.Height);
				}
				else
				{
					WayAreaRectangle = new Rectangle(WayAreaRectangle.X, 
					                                 Convert.ToInt32(WayAreaRectangle.Y + 
					                                 (elapsed * WAY_AREA_SPEED)), 
					                                 WayAreaRectangle.Width, 
					                                 WayAreaRectangle.Height);
				}
			}
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, Event.EventType currentLevelEventType)
        {		
			//If the wayarea isn't activated and it is the current level events type, draw it.
			if(!Activated && currentLevelEventType == WayAreaEvent)
			{
				Vector2 drawPosition = currentCamera.GetDrawPosition(Position);
				spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(drawPosition.X), Convert.ToInt32(drawPosition.Y),
					texture.Width, texture.Height), Color.White);
			}
			else
			{
				//Or, if I've been activated, but I'm still cooling down, then draw me fading away.
				if(Activated && coolDown > 0f)
				{
					Vector2 drawPosition = currentCamera.GetDrawPosition(Position);
					// Alpha equals the remaining cool-down, going from opaque at 1 to invisible at
					// 0.
					spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(drawPosition.X), 
						Convert.ToInt32(drawPosition.Y), 
						texture.Width, texture.Height), new Color(1f, 1f, 1f, coolDown));
				}
			}
        }
    }
}
