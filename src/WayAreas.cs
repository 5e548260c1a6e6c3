/*
 * Holds the level's waypoint markers and forwards each frame's update and draw to every one in
 * list order; each marker filters its own drawing by event type and activation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Audio;


namespace Abduction
{
	//UPDATE:  (8/24/08 09:19 AM) - WayAreas now collection
	public class WayAreas : Collection<WayArea>
	{
		public WayAreas() { }
		
		public void Update(GameTime gameTime, UFO currentUFO, SoundBank soundBank)
		{
			foreach(WayArea wayArea in Items)
			{
				wayArea.Update(gameTime, currentUFO, soundBank);
			}
		}
		
		public void Draw(SpriteBatch spriteBatch, Camera currentCamera, Event.EventType currentLevelEventType)
		{
			foreach(WayArea wayArea in Items)
			{
				wayArea.Draw(spriteBatch, currentCamera, currentLevelEventType);
			}
		}
	}
}
