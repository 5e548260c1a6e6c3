/*
 * Holds a level's Block objects and forwards each frame's update and draw to every block in list
 * order, giving all blocks the same UFO, enemies, sounds, awards and shared collision rectangle
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
  public class Blocks : System.Collections.ObjectModel.Collection<Block>
  {
    public void Update(GameTime gameTime, UFO currentUFO, List<Rectangle> collissionRectangles, SoundBank soundBank, Enemies currentEnemies, Blocks levelBlocks, Boolean EnableEarthlingVoices, Awardments currentAwardments)
    {
      // Count() is re-read on each pass, so blocks added during an update are also updated in this
      // frame.
      for (int i = 0; i < Items.Count(); i++)
        Items[i].Update(gameTime, currentUFO, collissionRectangles, soundBank, currentEnemies, levelBlocks, EnableEarthlingVoices, currentAwardments);
    }

    public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
    {
      for (int i = 0; i < Items.Count(); i++)
        Items[i].Draw(spriteBatch, currentCamera);
    }
  }
}
