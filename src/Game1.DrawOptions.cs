/*
 * Draws the options menu screen each time it is called, reading settings from currentGameObject,
 * currentUFO and currentMusic without changing any of them. It draws the title art and menu
 * backgrounds first. It then draws the five option labels, with the selected row highlighted, and
 * left/right arrows beside the selected row when that row is an on/off setting. Next come gray
 * On/Off values for the three boolean settings and a five-segment bar for each of the two volume
 * levels. Every call goes through spriteBatch.Draw, so the caller must already have called
 * spriteBatch.Begin, and how overlapping sprites stack depends on the sort mode that call chose.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Rows are laid out on fixed y values (295, 350, 400, 450, 500) plus yOffset, so a label,
        /// its arrows, its value and its bar line up only while they use the same base number.
        /// Column x values are fixed pixel positions, and nothing here scales them to the back
        /// buffer size.
        /// </summary>
        public void DrawOptions()
        {
            // Moves every row up by 100 pixels. For example, the Rumble row lands at 400 + (-100)
            // = 300. The background rectangles below do not use yOffset, so changing it moves the
            // text and toggles relative to the panel art.
            float yOffset = -100f;
            // This source rectangle covers the whole toggleOn texture and is reused for toggleOff
            // as well. Both textures are therefore drawn with toggleOn's width and height, and a
            // larger toggleOff would be cropped to that size.
            Rectangle toggleRectangle = new Rectangle(0, 0, toggleOn.Width, toggleOn.Height);
            Rectangle menuBackgroundRectangle;
            Rectangle optionsRectangle;
            // The options panel sits at the fixed screen position (128, 80) at its native texture
            // size.
            menuBackgroundRectangle = new Rectangle(128, 80, optionsBackground.Width, optionsBackground.Height);
            // The rectangle takes its size from the title texture but is used to draw earthTitle
            // at (0, 0). earthTitle is therefore stretched or shrunk to the title texture's
            // dimensions.
            optionsRectangle = new Rectangle(0, 0, title.Width, title.Height);
            // The title art is drawn first, then the shared menu background, then the options
            // panel, so under deferred sorting each later layer paints over the earlier ones.
            spriteBatch.Draw(earthTitle, optionsRectangle, Color.White);
            DrawMenuBackground();
            spriteBatch.Draw(optionsBackground, menuBackgroundRectangle, Color.White);
            // Each case draws all five labels itself. The selected one uses menuSelectedSpriteFont
            // in red and the others use menuSpriteFont in white. A value that matches no case
            // draws no labels at all, though the values and bars below are still drawn.
            switch (currentGameObject.CurrentOptionMenuOption)
            {
                // The two volume rows get no arrows, because their state is shown by the segment
                // bars drawn further down.
                case GameObject.OptionsMenuOption.SoundEffectVolume:
                    GameObject.DrawFontWithShadow(menuSelectedSpriteFont, "Sound Effects Volume",
                        new Vector2(250, 295 + yOffset), Color.Red, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Music Volume", new Vector2(250, 350 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Rumble", new Vector2(250, 400 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Tractor Beam Sound", new Vector2(250, 450 + yOffset),
                        Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Earthling Voices", new Vector2(250, 500 + yOffset),
                        Color.White, spriteBatch);
                    break;
                // Same five labels as the case above, with only the highlight moved to the Music
                // Volume row at y 350 + yOffset = 250.
                case GameObject.OptionsMenuOption.MusicVolume:

                    GameObject.DrawFontWithShadow(menuSpriteFont, "Sound Effects Volume", new Vector2(250, 295 + yOffset),
                        Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSelectedSpriteFont, "Music Volume",
                        new Vector2(250, 350 + yOffset), Color.Red, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Rumble", new Vector2(250, 400 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Tractor Beam Sound", new Vector2(250, 450 + yOffset),
                        Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Earthling Voices", new Vector2(250, 500 + yOffset),
                        Color.White, spriteBatch);
                    break;
                // The three on/off settings show arrows on the selected row. The arrows sit at
                // fixed x 685 and 765, bracketing the On/Off text drawn at x 720, and are drawn
                // before the labels.
                case GameObject.OptionsMenuOption.Rumble:
                    // Convert.ToInt32 turns the float row position into the integer that Rectangle
                    // needs. Here 400 + (-100) = 300.0 becomes 300. It rounds rather than
                    // truncates, which matters only if yOffset gets a fractional part.
                    spriteBatch.Draw(arrowLeft, new Rectangle(685, Convert.ToInt32(400 + yOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
                    spriteBatch.Draw(arrowRight, new Rectangle(765, Convert.ToInt32(400 + yOffset), arrowRight.Width,arrowRight.Height), Color.White);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Sound Effects Volume", new Vector2(250, 295 + yOffset),
                        Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Music Volume", new Vector2(250, 350 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSelectedSpriteFont, "Rumble", new Vector2(250, 400 + yOffset),
                        Color.Red, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Tractor Beam Sound", new Vector2(250, 450 + yOffset),
                        Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Earthling Voices", new Vector2(250, 500 + yOffset),
                        Color.White, spriteBatch);
                    break;
                // Same arrow pair as the Rumble case, moved to the tractor beam row at 450 +
                // (-100) = 350.
                case GameObject.OptionsMenuOption.TractorBeamSound:
                    spriteBatch.Draw(arrowLeft, new Rectangle(685, Convert.ToInt32(450 + yOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
                    spriteBatch.Draw(arrowRight, new Rectangle(765, Convert.ToInt32(450 + yOffset), arrowRight.Width, arrowRight.Height), Color.White);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Sound Effects Volume", new Vector2(250, 295 + yOffset),
                        Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Music Volume", new Vector2(250, 350 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Rumble", new Vector2(250, 400 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSelectedSpriteFont, "Tractor Beam Sound",
                        new Vector2(250, 450 + yOffset), Color.Red, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Earthling Voices", new Vector2(250, 500 + yOffset),
                        Color.White, spriteBatch);
                    break;
                // Arrows for the last row, at 500 + (-100) = 400, with the highlighted label drawn
                // after the four plain ones.
                case GameObject.OptionsMenuOption.EarthlingVoice:
                    spriteBatch.Draw(arrowLeft, new Rectangle(685, Convert.ToInt32(500 + yOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
                    spriteBatch.Draw(arrowRight, new Rectangle(765, Convert.ToInt32(500 + yOffset), arrowRight.Width, arrowRight.Height), Color.White);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Sound Effects Volume", new Vector2(250, 295 + yOffset),
                        Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Music Volume", new Vector2(250, 350 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Rumble", new Vector2(250, 400 + yOffset), Color.White,
                        spriteBatch);
                    GameObject.DrawFontWithShadow(menuSpriteFont, "Tractor Beam Sound", new Vector2(250, 450 + yOffset), Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(menuSelectedSpriteFont, "Earthling Voices", new Vector2(250, 500 + yOffset), Color.Red, spriteBatch);
                    break;
            }

            // Pushes the value column 70 pixels right of the 650 base, so values and the first bar
            // segment start at x 720. The arrows use fixed x values and do not move with
            // sideOffset, so changing it shifts the values away from their arrows.
            int sideOffset = 70;
            // The tractor beam flag is read from currentUFO, while the rumble and voices flags
            // below come from currentGameObject.
            if (currentUFO.EnableTractorBeamSound)
            {
                // On/Off values are drawn in gray whether or not their row is selected, at the
                // same y as the row label.
                GameObject.DrawFontWithShadow(menuSpriteFont, "On", new Vector2(sideOffset + 650, 450 + yOffset), Color.Gray,
                    spriteBatch);
            }
            else
            {
                GameObject.DrawFontWithShadow(menuSpriteFont, "Off", new Vector2(sideOffset + 650, 450 + yOffset), Color.Gray,
                    spriteBatch);
            }

            // Earthling voices value on the 500 row, at y 400 after the offset.
            if (currentGameObject.EnableEarthlingVoices)
            {
                GameObject.DrawFontWithShadow(menuSpriteFont, "On", new Vector2(sideOffset + 650, 500 + yOffset), Color.Gray,
                    spriteBatch);
            }
            else
            {
                GameObject.DrawFontWithShadow(menuSpriteFont, "Off", new Vector2(sideOffset + 650, 500 + yOffset), Color.Gray,
                    spriteBatch);
            }

            // Rumble value on the 400 row, at y 300 after the offset. It is drawn last of the
            // three, but its position is unaffected by that order.
            if (currentGameObject.EnableRumble)
            {
                GameObject.DrawFontWithShadow(menuSpriteFont, "On", new Vector2(sideOffset + 650, 400 + yOffset), Color.Gray,
                    spriteBatch);
            }
            else
            {
                GameObject.DrawFontWithShadow(menuSpriteFont, "Off", new Vector2(sideOffset + 650, 400 + yOffset),
                    Color.Gray, spriteBatch);
            }

            // The level is converted to an int to pick a case. For a floating-point level,
            // Convert.ToInt32 rounds to the nearest whole number, so 2.6 shows as 3. Only 0
            // through 5 are handled, and any other result draws no segments at all. In each case
            // the first N of five segments are toggleOn and the rest toggleOff, at x 720, 750,
            // 780, 810 and 840 (30 pixels apart). The bar row is at 290 + (-100) = 190, five
            // pixels above the label's 195.
            switch (Convert.ToInt32(currentMusic.CurrentSoundEffectVolumeLevel))
            {
                // Level 0 shows all five segments off.
                case 0:
                    // This overload draws the source rectangle at the given top-left position,
                    // with no rotation, a zero origin, scale 1, no flipping and layer depth 0.
                    // That is the texture at native size.
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Level 1 lights only the leftmost segment at x 720.
                case 1:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Level 2 lights the segments at x 720 and 750.
                case 2:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Level 3 lights x 720, 750 and 780, leaving 810 and 840 off.
                case 3:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Level 4 leaves only the rightmost segment, at x 840, off.
                case 4:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Level 5 is the full bar with all five segments on. It is the highest level this
                // switch can show.
                case 5:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 740, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 770, 290 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
            }

            // The music bar uses the same 0–5 mapping and the same five x positions as the sound
            // effect bar. Its y is 340 + (-100) = 240, ten pixels above the Music Volume label's
            // 250. Levels outside 0–5 after rounding draw no segments.
            switch (Convert.ToInt32(currentMusic.CurrentMusicVolumeLevel))
            {
                // Music level 0 shows all five segments off.
                case 0:
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Music level 1 lights only the segment at x 720.
                case 1:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Music level 2 lights x 720 and 750.
                case 2:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Music level 3 lights the first three segments.
                case 3:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Music level 4 lights all but the segment at x 840.
                case 4:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOff, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
                // Music level 5 lights all five segments, the full bar.
                case 5:
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 650, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 680, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 710, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 740, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    spriteBatch.Draw(toggleOn, new Vector2(sideOffset + 770, 340 + yOffset),
                        toggleRectangle, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None,
                        0f);
                    break;
            }
        }
    }
}
