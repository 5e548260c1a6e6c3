/*
 * Holds one game level: its size, background name and texture, two block lists, four layers of
 * background objects and a list of collision rectangles. LoadLevelByName empties the collections
 * of the level, enemies and events passed to it. It then reads a comma-separated text file from
 * the title's levels folder line by line, and each "*END*" line moves parsing to the next section
 * in LoadType order. Each data line becomes one object in the collection that section fills.
 * LoadBackground then turns the background name into a texture, and DrawBackground draws that
 * texture behind the blocks that Draw draws.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using Microsoft.Xna.Framework.Input.Touch;
using Color = Microsoft.Xna.Framework.Color;
#endregion
namespace Abduction
{
    public class Level
    {
        #region Fields and Properties

        /// <summary>
        /// Set only by LoadBackground and null until then; DrawBackground draws nothing while it is
        /// null.
        /// </summary>
        Texture2D backgroundTexture1;
        public Texture2D BackgroundTexture1
        {
            get { return backgroundTexture1; }
            set { backgroundTexture1 = value; }
        }

        Texture2D backgroundTexture2;
        public Texture2D BackgroundTexture2
        {
            get { return backgroundTexture2; }
            set { backgroundTexture2 = value; }
        }

        Texture2D backgroundTexture3;
        public Texture2D BackgroundTexture3
        {
            get { return backgroundTexture3; }
            set { backgroundTexture3 = value; }
        }

        Texture2D backgroundTexture4;
        public Texture2D BackgroundTexture4
        {
            get { return backgroundTexture4; }
            set { backgroundTexture4 = value; }
        }

        Texture2D backgroundTexture5;
        public Texture2D BackgroundTexture5
        {
            get { return backgroundTexture5; }
            set { backgroundTexture5 = value; }
        }

        Texture2D backgroundTexture6;
        public Texture2D BackgroundTexture6
        {
            get { return backgroundTexture6; }
            set { backgroundTexture6 = value; }
        }

        /// <summary>
        /// Key for the switch in LoadBackground. The constructor sets it to "SkyBlue", and the
        /// Background section of a level file overwrites it.
        /// </summary>
        string backgroundString;
        public string BackgroundString
        {
            get { return backgroundString; }
            set { backgroundString = value; }
        }

        /// <summary>
        /// Filled from the LevelBlocks section, where a block may carry an item given in an
        /// optional fourth field. Draw draws these blocks before DisplayBlocks.
        /// </summary>
        Blocks levelBlocks;
        public Blocks LevelBlocks
        {
            get { return levelBlocks; }
            set { levelBlocks = value; }
        }

        /// <summary>
        /// Filled from the DisplayBlocks section; the loader never attaches items to these blocks.
        /// </summary>
        Blocks displayBlocks;
        public Blocks DisplayBlocks
        {
            get { return displayBlocks; }
            set { displayBlocks = value; }
        }

        BackgroundObjects currentBackgroundObjects;
        public BackgroundObjects CurrentBackgroundObjects
        {
            get { return currentBackgroundObjects; }
            set { currentBackgroundObjects = value; }
        }

        /// <summary>
        /// Both parallax layers are built with the moving flag set to true, while the background
        /// and foreground layers get false.
        /// </summary>
        BackgroundObjects currentParallaxBackgroundObjects1;
        public BackgroundObjects CurrentParallaxBackgroundObjects1
        {
            get { return currentParallaxBackgroundObjects1; }
            set { currentParallaxBackgroundObjects1 = value; }
        }

        BackgroundObjects currentParallaxBackgroundObjects2;
        public BackgroundObjects CurrentParallaxBackgroundObjects2
        {
            get { return currentParallaxBackgroundObjects2; }
            set { currentParallaxBackgroundObjects2 = value; }
        }

        BackgroundObjects currentForegroundObjects;
        public BackgroundObjects CurrentForegroundObjects
        {
            get { return currentForegroundObjects; }
            set { currentForegroundObjects = value; }
        }

        /// <summary>
        /// Each entry comes from one line of the last file section, read as x, y, width, height.
        /// </summary>
        List<Rectangle> collissionRectangles;
        public List<Rectangle> CollissionRectangles
        {
            get { return collissionRectangles; }
            set { collissionRectangles = value; }
        }


        /// <summary>
        /// Fixed at 6400 by 1200 by the constructor; loading a level file does not change it.
        /// </summary>
        Vector2 levelSize;
        public Vector2 LevelSize
        {
            get { return levelSize; }
            set { levelSize = value; }
        }

        #endregion

        #region Constructors and Load

        /// <summary>
        /// Creates every collection empty, so the Clear calls in LoadLevelByName never meet a null
        /// list.
        /// </summary>
        public Level(ContentManager contentManager)
        {
            LevelSize = new Vector2(6400f, 1200f);
            LevelBlocks = new Blocks();
            DisplayBlocks = new Blocks();
            CurrentBackgroundObjects = new BackgroundObjects();
            CurrentParallaxBackgroundObjects1 = new BackgroundObjects();
            CurrentParallaxBackgroundObjects2 = new BackgroundObjects();
            CurrentForegroundObjects = new BackgroundObjects();
            BackgroundString = "SkyBlue";
            CollissionRectangles = new List<Rectangle>();
        }
        /// <summary>
        /// Member order must match the order of sections in a level file, because the loader moves
        /// forward with enumLoad++ on each "*END*". After the eleventh "*END*" the value has no
        /// named member, no switch case matches, and every later line is ignored. Reordering
        /// members would make existing files load into the wrong collections.
        /// </summary>
        enum LoadType
        {
            UFO,
            Background,
            Enemies,
            BackGroundObjects,
            Parallax1,
            Parallax2,
            ForegroundObjects,
            DisplayBlocks,
            LevelBlocks,
            WayAreas,
            CollissionRectangles
        }

        #endregion

        #region Draw and Update and Load level

        /// <summary>
        /// X is fixed at -220, and Y comes from the camera's draw position for world point (1200,
        /// 0). The background therefore follows the camera vertically but not horizontally, and it
        /// is drawn at the texture's own size with no tint.
        /// </summary>
        public void DrawBackground(SpriteBatch spriteBatch, Camera currentCamera)
        {

            if (backgroundTexture1 != null)
            {
                spriteBatch.Draw(backgroundTexture1, new Rectangle(-220, Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(1200,0)).Y), backgroundTexture1.Width, backgroundTexture1.Height), Color.White);
            }
        }
        
        /// <summary>
        /// Both lists draw themselves through the camera, and the blocks in DisplayBlocks are
        /// issued after the blocks in LevelBlocks.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera)
        {
            LevelBlocks.Draw(spriteBatch, currentCamera);
            DisplayBlocks.Draw(spriteBatch, currentCamera);
        }

        /// <summary>
        /// Loads into the collections of currentLevel, but BackgroundString and the background
        /// texture are set on the instance this method is called on.
        /// </summary>
        public void LoadLevelByName(string levelName, UFO currentUFO, Enemies currentEnemies, Level currentLevel, Events currentEvents, ContentManager content, bool isEditor, bool scoreAttack, SoundBank soundBank)
        {
            StreamReader streamReader;

            // The section before the first "*END*" is always the UFO position.
            LoadType enumLoad = new LoadType();
            enumLoad = LoadType.UFO;

            string lineFromFile = String.Empty;
            // Clearing first lets a reload replace the previous contents instead of adding to
            // them. The collections are already empty if opening or parsing the file then throws.
            currentEnemies.Clear();
            currentLevel.CollissionRectangles.Clear();
            currentLevel.CurrentBackgroundObjects.Clear();
            currentLevel.CurrentForegroundObjects.Clear();
            currentLevel.CurrentParallaxBackgroundObjects1.Clear();
            currentLevel.CurrentParallaxBackgroundObjects2.Clear();
            currentLevel.DisplayBlocks.Clear();
            currentLevel.LevelBlocks.Clear();
            currentEvents.Reset();


            // Opens <TitleLocation>/levels/<levelName>; File.OpenText throws if the file is
            // absent.
            streamReader = File.OpenText(Path.Combine(StorageContainer.TitleLocation, "levels", levelName));
            
            // Gives each enemy a random starting direction, and the sequence differs from one load
            // to the next.
            Random rndDirection = new Random();
            // A single counter is shared by display blocks and level blocks. With three display
            // blocks, those get 1, 2 and 3, and the first level block gets 4.
            int i = 1;

            while ((lineFromFile = streamReader.ReadLine()) != null)
            {
                // Empty lines and lines starting with '-' are skipped and do not change the
                // current section.
                if (lineFromFile.Length > 0 && lineFromFile[0].ToString() != "-")
                {
                    // Requires an exact match, so a marker with extra characters is parsed as data
                    // for the current section.
                    if (lineFromFile == "*END*")
                    {
                        enumLoad++;
                    }
                    else
                    {
                        char[] delimiterChars;
                        string[] lineItems;
                        
                        bool movingBackground = false;

                        delimiterChars = new char[1] { ',' };
                        lineItems = lineFromFile.Split(delimiterChars);

                        switch (enumLoad)
                        {
                            case LoadType.UFO:
                                // Both coordinates are parsed as whole numbers. If the section has
                                // several lines, the last one sets the position.
                                currentUFO.Position = new Vector2(Convert.ToInt64(lineItems[0]), Convert.ToInt64(lineItems[1]));
                                // Stores the start point so the UFO can later return to where the
                                // file placed it.
                                currentUFO.InitialPosition = currentUFO.Position;
                                break;
                            case LoadType.Background:
                                // Only the first field is used, and the last line of the section
                                // wins.
                                BackgroundString = lineItems[0].ToString();
                                break;
                            case LoadType.Enemies:
                                // Next(0, 2) returns 0 or 1.
                                int direction = rndDirection.Next(0, 2);
                                // Field order is type, x, y; the integer type is cast to
                                // Enemy.EnemyType without a range check.
                                Enemy addEnemy = new Enemy((Enemy.EnemyType)Convert.ToInt64(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, direction, soundBank);

                                // In score attack mode, an enemy with a positive EnableTime starts
                                // disabled.
                                if (addEnemy.EnableTime > 0 && scoreAttack == true)
                                {
                                    addEnemy.CurrentStatus = Enemy.Status.Disabled;
                                }
                                
                                currentEnemies.Add(addEnemy);
                                break;
                            case LoadType.DisplayBlocks:
                                // Field order is block type, x, y, and the counter value is passed
                                // as the block's last argument.
                                Block addBlock = new Block(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, false, i);
                                i++;
                                currentLevel.DisplayBlocks.Add(addBlock);

                                break;
                            case LoadType.LevelBlocks:
                                Block addLevelBlock = new Block(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, false, i);

                                i++;

                                // A fourth field adds one item of that type to the block; extra
                                // fields after it are ignored.
                                if (lineItems.Count() > 3)
                                {
                                    Item addItem = new Item(content, (Item.ItemTypeID)Convert.ToInt32(lineItems[3]));
                                    addLevelBlock.BlockItems.Add(addItem);
                                }

                                currentLevel.LevelBlocks.Add(addLevelBlock);
                                break;
                            case LoadType.BackGroundObjects:
                                movingBackground = false;
                                // The flag is false, so this object is placed as a non-moving
                                // layer object.
                                BackgroundObject backgroundObject = new BackgroundObject(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, movingBackground);
                                currentLevel.CurrentBackgroundObjects.Add(backgroundObject);
                                break;
                            case LoadType.Parallax1:
                                movingBackground = true;
                                // The flag is true for both parallax layers; they differ only in
                                // which collection receives them.
                                BackgroundObject parallaxBackGroundObject1 = new BackgroundObject(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, movingBackground);
                                currentLevel.CurrentParallaxBackgroundObjects1.Add(parallaxBackGroundObject1);

                                break;
                            case LoadType.Parallax2:
                                movingBackground = true;
                                BackgroundObject parallaxBackGroundObject2 = new BackgroundObject(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, movingBackground);
                                currentLevel.CurrentParallaxBackgroundObjects2.Add(parallaxBackGroundObject2);
                                break;
                            case LoadType.ForegroundObjects:
                                movingBackground = false;
                                // Foreground objects use the same constructor and flag as
                                // background objects but go into their own collection.
                                BackgroundObject foregroundObject = new BackgroundObject(Convert.ToInt32(lineItems[0]), new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), content, movingBackground);
                                currentLevel.CurrentForegroundObjects.Add(foregroundObject);
                                break;
                            case LoadType.WayAreas:
                                // The first field is the event type and the next two are the
                                // position, while the constructor takes position first. These
                                // objects go into the events' list, not the level's.
                                WayArea wayArea = new WayArea(new Vector2(Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2])), (Event.EventType)Convert.ToInt32(lineItems[0]), content);
                                currentEvents.CurrentWayAreas.Add(wayArea);
                                break;
                            case LoadType.CollissionRectangles:
                                // Needs four fields; a line with fewer throws at the index lookup.
                                Rectangle collissionRectangle = new Rectangle(Convert.ToInt32(lineItems[0]), Convert.ToInt32(lineItems[1]), Convert.ToInt32(lineItems[2]), Convert.ToInt32(lineItems[3]));
                                currentLevel.CollissionRectangles.Add(collissionRectangle);
                                break;
                        }
                    }
                }
            }
            // The file is closed before background loading starts.
            streamReader.Close();

            // Runs on this instance, using whatever BackgroundString the Background section set.
            LoadBackground(content);
        }
        public void LoadBackground(ContentManager content)
        {
            // A name matching none of the cases leaves BackgroundTexture1 as it was, so the
            // previous level's sky is kept.
            switch (BackgroundString)
            {
                case "SkyBlue":
                    // Asset names are relative to the content manager's root; ContentManager
                    // returns the cached texture when the same asset is loaded again.
                    BackgroundTexture1 = content.Load<Texture2D>(@"Backgrounds\SkyBlue1");
                    break;
                case "SkyBlack":
                    BackgroundTexture1 = content.Load<Texture2D>(@"Backgrounds\SkyBlack1");
                    break;
                case "Desert":
                    BackgroundTexture1 = content.Load<Texture2D>(@"Backgrounds\Desert1");
                    break;
                case "SmallTown":
                    BackgroundTexture1 = content.Load<Texture2D>(@"Backgrounds\SmallTown");
                    break;
            }
        }

        #endregion
    }
}
