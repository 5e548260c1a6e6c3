/*
 * Builds decorative scenery sprites from a numeric type ID, then animates, scrolls and draws them,
 * with a collection class that forwards Update and Draw to every item. The constructor's switch
 * picks the texture, tint and horizontal speed for each ID. One ID (campfire) loads a list of
 * frames instead of a single texture. Update advances that frame cycle and moves any object whose
 * X speed is positive, wrapping it back to the left once it passes a fixed X. Draw asks the Camera
 * for screen coordinates, using a different X method for each of the two parallax flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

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
    /// One scenery sprite. Its look and motion are fixed by the ID passed to the constructor, and
    /// only Position changes afterward, through Update. An ID with no case leaves the texture field
    /// null.
    /// </summary>
    public class BackgroundObject
    {
        // Background object variables
        Texture2D texture;
        /// <summary>
        /// Empty for every ID except 20, where it holds the campfire frames. Update and the default
        /// Draw path use the list's count to tell animated objects from static ones.
        /// </summary>
        List<Texture2D> textureList;
        Color drawColor;
        /// <summary>
        /// Index of the current frame in textureList. It only means anything while the list is
        /// non-empty, and Update keeps it between 0 and Count - 1.
        /// </summary>
        int frameCount;
        /// <summary>
        /// Seconds gathered since the last frame change.
        /// </summary>
        float frameTime;
        /// <summary>
        /// Threshold in seconds that frameTime must pass before the frame advances. Only the
        /// campfire case sets it.
        /// </summary>
        float nextFrameTime;

        // Properties
        public Vector2 Position { get; set; }
        public Vector2 Speed { get; set; }
        public Texture2D Texture { get { return texture; } }
        public int BackgroundObjectID { get; set; }

        // Background objects constructor
        public BackgroundObject(int backgroundObjectID, Vector2 initialPosition, 
            ContentManager contentManager, bool parallax)
        {
            // Initialize the Backround object base variables
            Position = initialPosition;
            // A zero speed means the object never moves, because Update only moves objects whose X
            // speed is above zero.
            Speed = Vector2.Zero;
            BackgroundObjectID = backgroundObjectID;
            drawColor = Color.White;
            textureList = new List<Texture2D>();
            // Starting at zero means an animated object first shows textureList[0].
            frameCount = 0;

            // Switch to the appropriate background object type
            switch (backgroundObjectID)
            {
                // Cloud 1
                case 1:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Cloud1");
                    // Translucent tint with alpha 0.75 instead of the opaque white default. The
                    // clouds (IDs 1, 2 and 10) get this tint, while the dark clouds keep full
                    // opacity.
                    drawColor = new Color(1.0f, 1.0f, 1.0f, 0.75f);
                    // A speed of 30 units per second to the right. Update multiplies it by elapsed
                    // seconds, so one second moves the cloud 30 units, or 15 when parallax halves
                    // it.
                    Speed = new Vector2(30.0f, 0.0f);
                break;

                // Cloud 2
                case 2:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Cloud2");
                    drawColor = new Color(1.0f, 1.0f, 1.0f, 0.75f);
                    Speed = new Vector2(30.0f, 0.0f);
                break;

                // CornStalk 1
                case 3:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\CornStalk1");
                break;

                // Farm Fense 1
                case 4:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Fense1");
                break;

                // Parallax Hill 1
                case 5:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxHill1");
                break;
                
                // Parallax Hill 2
                case 6:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxHill2");
                break;

                // Tree 1
                case 7:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Tree1");
                break;

                // Tree 2
                case 8:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Tree2");
                break;

                // CornStalk 2
                case 9:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\CornStalk2");
                break;

                // Cloud 3
                case 10:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Cloud3");
                    drawColor = new Color(1.0f, 1.0f, 1.0f, 0.75f);
                    Speed = new Vector2(30.0f, 0.0f);
                break;

                // Parallax Tree 1
                case 11:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxTree1");
                break;

                // Parallax Tree 2
                case 12:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxTree2");
                break;

                // Tree 3
                case 13:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Tree3");
                break;

                // Tree 4
                case 14:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Tree4");
                break;

                // Parallax Tree 3
                case 15:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxTree3");
                break;

                // Parallax Tree 4
                case 16:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ParallaxTree4");
                break;

                // Moon 1
                case 17:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Moon");
                break;

                // Dark Cloud 1
                case 18:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkCloud1");
                    // Dark clouds drift at the same speed as the light clouds but keep the opaque
                    // default color.
                    Speed = new Vector2(30.0f, 0.0f);
                break;

                // Dark Cloud 2
                case 19:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkCloud2");
                    Speed = new Vector2(30.0f, 0.0f);
                break;

                // Campfire
                case 20:
                    // The texture field is not assigned here, so it stays null for the campfire.
                    // Drawing on the default path reads only textureList.
                    Texture2D campFireTexture1 = contentManager.Load<Texture2D>(@"BackgroundObjects\CampFire1");
                    Texture2D campFireTexture2 = contentManager.Load<Texture2D>(@"BackgroundObjects\CampFire2");
                    Texture2D campFireTexture3 = contentManager.Load<Texture2D>(@"BackgroundObjects\CampFire3");

                    // Order of adding sets the playback order: frame 0, 1, 2, then back to 0.
                    textureList.Add(campFireTexture1);
                    textureList.Add(campFireTexture2);
                    textureList.Add(campFireTexture3);

                    // Starting the accumulator at zero gives the first frame a full interval of
                    // about 0.22 seconds.
                    frameTime = 0.0f;
                    nextFrameTime = 0.22f;
                break;

                // Base Fense
                case 21:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\BaseFense");
                break;

                // Desert Bush 1
                case 22:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertBush1");
                break;

                // Desert Hill 1
                case 23:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertHill1");
                break;

                // Desert Hill 2
                case 24:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertHill2");
                break;

                // Desert Hill 3
                case 25:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertHill3");
                break;

                // Grass 1
                case 26:
                    // This ID loads from a different content folder than every other case, so
                    // moving that asset means editing this path alone.
                    texture = contentManager.Load<Texture2D>(@"ForegroundObjects\Grass1");
                break;

                // Desert Bush 2
                case 27:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertBush2");
                break;

                // Desert Bush 3
                case 28:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DesertBush3");
                break;

                // Tent
                case 29:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Tent");
                break;

                // Sidewalk
                case 30:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Sidewalk");
                break;

                // Building 1
                case 31:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building1");
                break;

                // Building 2
                case 32:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building2");
                break;
                
                // Building 3
                case 33:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building3");
                break;

                // Building 4
                case 34:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building4");
                break;

                // Building 5
                case 35:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building5");
                break;

                // Building 6
                case 36:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building6");
                break;

                // Building 7
                case 37:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building7");
                break;

                // Stop Sign
                case 38:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\StopSign");
                break;

                // Lamp Post
                case 39:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\LampPost");
                break;

                // Scare Crow
                case 40:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\ScareCrow");
                break;
                
                // Restricted Sign
                case 41:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\RestrictedSign");
                break;

                // Cow Tipping Sign
                case 42:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\CowTippingSign");
                break;

                // Sun
                case 43:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Sun");
                break;

                // Dark Tree 1
                case 44:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkTree1");
                break;

                // Dark Tree 2
                case 45:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkTree2");
                break;

                // Dark Tree 3
                case 46:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkTree3");
                break;

                // Dark Tree 4
                case 47:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\DarkTree4");
                break;

                // Small Town Mountain 2
                case 48:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\SmallTownMountain2");
                break;

                // Small Tree 1
                case 49:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\SmallTree1");
                break;

                // Small Tree 2
                case 50:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\SmallTree2");
                break;

                // Small Tree 3
                case 51:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\SmallTree3");
                break;

                // Building 8
                case 52:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Building8");
                break;

                // Earth
                case 53:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Earth");
                break;

                // Moon Hills
                case 54:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\MoonHills");
                break;

                // Fire Hydrant
                case 55:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\FireHydrant");
                break;

                // Flower 1
                case 56:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Flower1");
                break;

                // Flower 2
                case 57:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Flower2");
                break;

                // Flower 3
                case 58:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Flower3");
                break;

                // Flag
                case 59:
                    texture = contentManager.Load<Texture2D>(@"BackgroundObjects\Flag");
                break;
            }

            // Runs after the switch for every ID and gets only the single texture field. The
            // campfire frames in textureList are not passed to it.
            GameObject.FixSpriteZeroAlphaColors(texture);

            // Setting tthe parallax speed
            if (parallax)
            {
                // Scales both speed parts by one half, so a cloud at (30, 0) becomes (15, 0). IDs
                // with zero speed are unchanged.
                Speed *= 0.5f;
            }
        }

        // Drawing the background objects
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, bool isParallax1, bool isParallax2)
        {
            // Draw the default objects
            if (!isParallax1 && !isParallax2)
            {
                // Rendering default objects
                if (textureList.Count == 0)
                {
                    // The destination rectangle is the texture's own width and height at the
                    // camera-mapped position, so the sprite is drawn unscaled. Convert.ToInt32
                    // rounds the float coordinates to the nearest integer.
                    spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                        Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
                }

                // Render animated objects
                else if (textureList.Count > 0)
                {
                    // Sizes the rectangle from the current frame, so frames of different sizes
                    // each draw at their natural size, anchored at the same top-left point.
                    spriteBatch.Draw(textureList[frameCount], new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(Position).X),
                       Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), textureList[frameCount].Width,
                       textureList[frameCount].Height), drawColor);
                }

            }

            // ParallaxX1 has been passed, rendering at a reduced X position
            else if (isParallax1)
            {
                // Only X comes from the parallax-1 method, while Y still comes from
                // GetDrawPosition. This branch draws the single texture field, not textureList.
                spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetParallax1DrawPosition(Position).X),
                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
            }

            // ParallaxX2 has been passed, rendering at an increased X position
            else
            {
                // Reached when isParallax2 is true and isParallax1 is false. If both flags are
                // true, the branch above wins.
                spriteBatch.Draw(texture, new Rectangle(Convert.ToInt32(currentCamera.GetParallax2DrawPosition(Position).X),
                    Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y), texture.Width, texture.Height), drawColor);
            }
        }

        // Updating the background objects
        public void Update(GameTime gameTime)
        {
            // Set elapsed time each frame
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Update the animation frames for animated objects
            if (textureList.Count > 0)
            {
                frameTime += elapsedTime;

                // The comparison is strict and the remainder is dropped on reset, so each frame
                // lasts a little longer than 0.22 s. At steps of 1/60 s, 13 updates give about
                // 0.2167, which does not pass. The 14th gives about 0.2333, so the frame advances
                // every 14 updates.
                if (frameTime > nextFrameTime)
                {
                    frameCount += 1;

                    // Resetting to zero instead of subtracting nextFrameTime means a long update
                    // never skips frames. It advances by at most one frame per call.
                    frameTime = 0.0f;

                    // Reset the animation
                    if (frameCount > textureList.Count - 1)
                    {
                        // For three frames, frameCount goes 0, 1, 2 and then reaches 3, which is
                        // above Count - 1 = 2, so it wraps to 0.
                        frameCount = 0;
                    }
                }
            }

            // Move the moving backgound objects
            if (Speed.X > 0)
            {
                // Both axes are scaled by elapsed seconds. Every speed set in the constructor has
                // Y at zero, though, so only X changes. Objects with zero or negative X speed skip
                // this block entirely.
                Position += Speed * elapsedTime;

                // Reposition the background object when off screen
                if (Position.X > 6400)
                {
                    // Puts the object's right edge 10 units left of X = 0 and keeps its Y. For
                    // example, a 200-wide cloud restarts at X = -210, then drifts back in from the
                    // left. This reads texture.Width, and every moving ID sets the texture field.
                    Position = new Vector2(-texture.Width - 10, Position.Y);
                }
            }
        }
    }

    /// <summary>
    /// Ordered group of scenery objects backed by Collection&lt;T&gt;. Items are updated and drawn
    /// in the order they were added, so later items are drawn over earlier ones within a single
    /// SpriteBatch pass.
    /// </summary>
    public class BackgroundObjects : Collection<BackgroundObject>
    {
        // Backround objects constructor
        public BackgroundObjects()
        {
        }

        // Drawing the background objects
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, bool isParallax1, bool isParallax2)
        {
            // Drawing each object in out background objects collection
            foreach (BackgroundObject objects in Items)
            {
                // The same parallax flags go to every item, so one call draws the whole collection
                // in a single mode. Adding or removing items during this loop would make the
                // enumerator throw InvalidOperationException.
                objects.Draw(spriteBatch, currentCamera, isParallax1, isParallax2);
            }
        }

        // Updating the background objects
        public void Update(GameTime gameTime)
        {
            // Update each object in our backround objects collection
            foreach (BackgroundObject objects in Items)
            {
                // Each item receives the same GameTime, so all clouds in the collection move by
                // the same elapsed seconds in a given frame.
                objects.Update(gameTime);
            }
        }
    }
}
