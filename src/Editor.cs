/*
 * Runs an in-game level editor. UpdateEditor reads keyboard and mouse once per update and compares
 * each with the state saved on the previous call, so hotkeys act once per press. Those keys pick a
 * mode, an item ID, a grid size, a layer or an event. Left clicks are turned into world positions
 * and snapped with FindGridLocation, then place, remove or outline objects in the shared Level,
 * Enemies, UFO and Events instances. Draw shows the settings and a preview of the current item
 * under the cursor, using the same snapping so the preview lands where a click would. SaveFile
 * serialises the level into sectioned text with CreateSaveText, and LoadFile reads the same file
 * name back through the Level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    public class Editor
    {
        /// <summary>
        /// Highest enemy type value reachable with Enter; the enemy type cycles up to and including
        /// this numeric value before wrapping to Farmer1.
        /// </summary>
        const int MAX_ENEMIES = 27;
        /// <summary>
        /// Block IDs cycle from 1 through 22 inclusive before wrapping back to 1.
        /// </summary>
        const int MAX_BLOCKS = 22;
        /// <summary>
        /// Background object IDs cycle from 1 through 59 inclusive before wrapping back to 1.
        /// </summary>
        const int MAX_BACKGROUND_OBJECTS = 59;

        /// <summary>
        /// Space walks through these values in declaration order and wraps from WayAreas back to
        /// Player, so a new mode added after WayAreas also needs the wrap check in UpdateEditor
        /// changed.
        /// </summary>
        public enum EditorMode
        {
            Player,
            Enemy,
            Block,
            BackgroundObject,
            CollisionRectangle,
            Remove,
            Select,
            WayAreas
        };

        /// <summary>
        /// The B key cycles through these by numeric value and wraps once the value reaches 2, so
        /// the cycle relies on Parallax2 being 2.
        /// </summary>
        public enum BackgroundLayer
        {
            Background,
            Parallax1,
            Parallax2
        };

        /// <summary>
        /// Input from the previous UpdateEditor call, used so that hotkeys and clicks fire only on
        /// the transition from up to down.
        /// </summary>
        private KeyboardState previousKeyboardState;
        private MouseState previousMouseState;

        private SpriteFont debugSpriteFont;
        private SpriteFont EditorModeSpriteFont;

        /// <summary>
        /// Texture stretched over the rectangle while a collision rectangle is being dragged out.
        /// </summary>
        private Texture2D red;

        private int currentBlockID;
        private int currentBackgroundObjectID;
        public Enemy.EnemyType currentEnemyType { get; set; }
        /// <summary>
        /// 1 means no snapping, 2 a 16-pixel grid and 3 a 32-pixel grid; S cycles 1, 2, 3, 1.
        /// </summary>
        private int snapToGrid;
        /// <summary>
        /// Decides whether placed blocks go into DisplayBlocks (true) or LevelBlocks (false); D
        /// toggles it in Block mode.
        /// </summary>
        private bool displayOnlyBlocks;
        /// <summary>
        /// True while the next click in CollisionRectangle mode sets the first corner, false while
        /// it completes the rectangle.
        /// </summary>
        private bool firstRectanglePoint;
        private string saveFile;
        /// <summary>
        /// First corner of the collision rectangle in progress, in snapped world coordinates;
        /// GetCollissionRectangle measures from here.
        /// </summary>
        private Vector2 firstPoint;
        private Vector2 secondPoint;
        private Event.EventType selectedEvent;

        private BackgroundLayer currentBackgroundLayer;

        public EditorMode CurrentEditorMode { get; set; }

        /// <summary>
        /// Loads the editor fonts and the red overlay texture from content, so it must run after
        /// the content manager can load assets. The starting input state is captured here so that
        /// keys already held at construction do not fire on the first update.
        /// </summary>
        public Editor(ContentManager content)
        {
            CurrentEditorMode = EditorMode.Player;
            displayOnlyBlocks = true;
            currentEnemyType = Enemy.EnemyType.Farmer1;
            currentBlockID = 1;
            currentBackgroundObjectID = 1;
            snapToGrid = 1;
            firstRectanglePoint = true;
            selectedEvent = Event.EventType.AbductFiveCows;
            saveFile = "editor.txt";
            currentBackgroundLayer = BackgroundLayer.Background;

            previousKeyboardState = Keyboard.GetState();
            previousMouseState = Mouse.GetState();

            debugSpriteFont = content.Load<SpriteFont>("fonts\\Debug");

            EditorModeSpriteFont = content.Load<SpriteFont>("fonts\\EditorMode");

            red = content.Load<Texture2D>("Debug\\Red");
        }
        /// <summary>
        /// Reads the input once and handles it in order: global hotkeys, then mode-specific Enter
        /// and D keys, then camera movement, then a left click. The input is stored at the end for
        /// the next call's edge checks, so skipping that step would make every held key repeat each
        /// frame.
        /// </summary>
        public void UpdateEditor(Camera currentCamera, UFO currentUFO, Enemies currentEnemies, ContentManager content, Level currentLevel, Events currentEvents, SoundBank soundBank)
        {
            KeyboardState nextKeyboardState = Keyboard.GetState();
            MouseState nextMouseState = Mouse.GetState();

            int cameraSpeed = 10;

            // Changing mode always resets the rectangle state, so a collision rectangle with only
            // its first corner set is dropped rather than finished in another mode.
            if (nextKeyboardState.IsKeyDown(Keys.Space) && !previousKeyboardState.IsKeyDown(Keys.Space))
            {
                firstRectanglePoint = true;
                if (CurrentEditorMode != EditorMode.WayAreas)
                {
                    CurrentEditorMode = (EditorMode)(CurrentEditorMode + 1);
                }
                else
                {
                    CurrentEditorMode = EditorMode.Player;
                }
            }

            if (nextKeyboardState.IsKeyDown(Keys.S) && !previousKeyboardState.IsKeyDown(Keys.S))
            {
                if (snapToGrid < 3)
                {
                    snapToGrid++;
                }
                else
                {
                    snapToGrid = 1;
                }
            }
            if (nextKeyboardState.IsKeyDown(Keys.B) && !previousKeyboardState.IsKeyDown(Keys.B))
            {
                // Cycles Background (0), Parallax1 (1), Parallax2 (2), then back to Background.
                if (Convert.ToInt32(currentBackgroundLayer) < 2)
                {
                    currentBackgroundLayer = (BackgroundLayer)(currentBackgroundLayer + 1);
                }
                else
                {
                    currentBackgroundLayer = BackgroundLayer.Background;
                }
            }
            if (nextKeyboardState.IsKeyDown(Keys.E) && !previousKeyboardState.IsKeyDown(Keys.E))
            {
                // Steps the selected event to the next enum value and wraps back to AbductFiveCows
                // after KillAllEnemies.
                if (selectedEvent != Event.EventType.KillAllEnemies)
                {
                    selectedEvent = (Event.EventType)(selectedEvent + 1);
                }
                else
                {
                    selectedEvent = Event.EventType.AbductFiveCows;
                }
            }
            if (nextKeyboardState.IsKeyDown(Keys.F1) && !previousKeyboardState.IsKeyDown(Keys.F1))
            {
                // F1 overwrites the save file with the current UFO, enemies, level contents and
                // way areas.
                SaveFile(currentUFO, currentEnemies, currentLevel, currentEvents);
            }
            if (nextKeyboardState.IsKeyDown(Keys.F2) && !previousKeyboardState.IsKeyDown(Keys.F2))
            {
                // F2 replaces the editor's live objects with what the save file holds.
                LoadFile(currentLevel, currentUFO, currentEnemies, currentEvents, content, soundBank);
            }
            if (nextKeyboardState.IsKeyDown(Keys.F3) && !previousKeyboardState.IsKeyDown(Keys.F3))
            {
                // Toggles only between SkyBlue and SkyBlack, reloading the background so the
                // texture follows the string; any other background name leaves F3 with no effect.
                switch (currentLevel.BackgroundString)
                {
                    case "SkyBlue":
                        currentLevel.BackgroundString = "SkyBlack";
                        currentLevel.LoadBackground(content);
                        break;
                    case "SkyBlack":
                        currentLevel.BackgroundString = "SkyBlue";
                        currentLevel.LoadBackground(content);
                        break;
                    default:
                        break;
                }
            }
            switch (CurrentEditorMode)
            {
                case EditorMode.Enemy:
                    if (nextKeyboardState.IsKeyDown(Keys.Enter) && !previousKeyboardState.IsKeyDown(Keys.Enter))
                    {
                        // Increments while the numeric type is below 27, so 26 steps to 27 and a
                        // press at 27 or above wraps to Farmer1.
                        if (Convert.ToInt32(currentEnemyType) < MAX_ENEMIES)
                        {
                            currentEnemyType = (Enemy.EnemyType)(currentEnemyType + 1);
                        }
                        else
                        {
                            currentEnemyType = Enemy.EnemyType.Farmer1;
                        }
                    }
                    break;
                case EditorMode.Block:
                    if (nextKeyboardState.IsKeyDown(Keys.Enter) && !previousKeyboardState.IsKeyDown(Keys.Enter))
                    {
                        // With MAX_BLOCKS 22, a press at 21 gives 22 and a press at 22 gives 1.
                        if (currentBlockID < MAX_BLOCKS)
                        {
                            currentBlockID++;
                        }
                        else
                        {
                            currentBlockID = 1;
                        }
                    }
                    if (nextKeyboardState.IsKeyDown(Keys.D) && !previousKeyboardState.IsKeyDown(Keys.D))
                    {
                        displayOnlyBlocks = !displayOnlyBlocks;
                    }
                    break;
                case EditorMode.BackgroundObject:
                    if (nextKeyboardState.IsKeyDown(Keys.Enter) && !previousKeyboardState.IsKeyDown(Keys.Enter))
                    {
                        // With MAX_BACKGROUND_OBJECTS 59, a press at 59 wraps back to ID 1.
                        if (currentBackgroundObjectID < MAX_BACKGROUND_OBJECTS)
                        {
                            currentBackgroundObjectID++;
                        }
                        else
                        {
                            currentBackgroundObjectID = 1;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Arrow keys are level-triggered, so the camera moves 10 units per update for as long
            // as a key is held, and two keys held together move it diagonally.
            if (nextKeyboardState.IsKeyDown(Keys.Up))
            {
                currentCamera.Position = new Vector2(currentCamera.Position.X, currentCamera.Position.Y - cameraSpeed);
            }
            if (nextKeyboardState.IsKeyDown(Keys.Down))
            {
                currentCamera.Position = new Vector2(currentCamera.Position.X, currentCamera.Position.Y + cameraSpeed);
            }
            if (nextKeyboardState.IsKeyDown(Keys.Left))
            {
                currentCamera.Position = new Vector2(currentCamera.Position.X - cameraSpeed, currentCamera.Position.Y);
            }
            if (nextKeyboardState.IsKeyDown(Keys.Right))
            {
                currentCamera.Position = new Vector2(currentCamera.Position.X + cameraSpeed, currentCamera.Position.Y);
            }

            //Mouse code

            if (nextMouseState.LeftButton == ButtonState.Pressed && previousMouseState.LeftButton != ButtonState.Pressed)
            {
                // Converts the mouse's screen coordinates into world coordinates through the
                // camera, so placement follows the scrolled view.
                Vector2 mouseClickLocation = currentCamera.GetActualPosition(new Vector2(nextMouseState.X, nextMouseState.Y));

                //Snap to the grid
                mouseClickLocation = FindGridLocation(mouseClickLocation);

                switch (CurrentEditorMode)
                {
                    case EditorMode.Player:
                        // Player mode only moves the existing UFO; nothing is created.
                        currentUFO.Position = mouseClickLocation;
                        break;
                    case EditorMode.Enemy:
                        // Create a new enemy
                        Enemy newEnemy = new Enemy(currentEnemyType, mouseClickLocation, content, -1, soundBank);
                        currentEnemies.Add(newEnemy);
                        break;
                    case EditorMode.Block:
                        // Create a new block
                        Block newBlock = new Block(Convert.ToInt32(currentBlockID.ToString()), mouseClickLocation, content, false,-1);
                        // The D toggle picks the target list at the moment of the click, so
                        // earlier blocks stay in whichever list they were placed in.
                        if (displayOnlyBlocks)
                        {
                            currentLevel.DisplayBlocks.Add(newBlock);
                        }
                        else
                        {
                            currentLevel.LevelBlocks.Add(newBlock);
                        }
                        break;
                    case EditorMode.BackgroundObject:
                        // Create a new background object
                        switch (currentBackgroundLayer)
                        {
                            case BackgroundLayer.Background:
                                BackgroundObject newBackgroundObject = new BackgroundObject(currentBackgroundObjectID, mouseClickLocation, content, false);
                                currentLevel.CurrentBackgroundObjects.Add(newBackgroundObject);
                                break;
                            case BackgroundLayer.Parallax1:
                                // Parallax objects take their position from the camera's parallax
                                // mapping of the raw mouse coordinates, so for these layers the
                                // grid-snapped location is not used.
                                Vector2 parallaxLocation = currentCamera.GetActualParallaxPosition(new Vector2(nextMouseState.X, nextMouseState.Y));
                                newBackgroundObject = new BackgroundObject(currentBackgroundObjectID, parallaxLocation, content, true);
                                currentLevel.CurrentParallaxBackgroundObjects1.Add(newBackgroundObject);
                                break;
                            case BackgroundLayer.Parallax2:
                                parallaxLocation = currentCamera.GetActualParallaxPosition(new Vector2(nextMouseState.X, nextMouseState.Y));
                                newBackgroundObject = new BackgroundObject(currentBackgroundObjectID, parallaxLocation, content, true);
                                currentLevel.CurrentParallaxBackgroundObjects2.Add(newBackgroundObject);
                                break;
                        }
                        break;
                    case EditorMode.Remove:
                        // The hit area is a 10x10 square whose top-left corner is the snapped
                        // click point, so a click hits anything overlapping up to 10 pixels right
                        // of and below the cursor.
                        Rectangle removeLocation = new Rectangle(Convert.ToInt32(mouseClickLocation.X), Convert.ToInt32(mouseClickLocation.Y), 10, 10);

                        // Remove an enemy
                        foreach (Enemy enemyCheck in currentEnemies)
                        {
                            // At most one enemy is removed per click. Leaving the loop right after
                            // Remove means the enumeration never moves on over the changed
                            // collection.
                            if (enemyCheck.EnemyRectangle.Intersects(removeLocation))
                            {
                                currentEnemies.Remove(enemyCheck);
                                break;
                            }
                        }

                        // Remove a background object
                        foreach (BackgroundObject objectCheck in currentLevel.CurrentBackgroundObjects)
                        {
                            // A background object's hit box is its position plus its texture's
                            // full width and height.
                            Rectangle objectCheckRectangle = new Rectangle(Convert.ToInt32(objectCheck.Position.X), Convert.ToInt32(objectCheck.Position.Y), objectCheck.Texture.Width, objectCheck.Texture.Height);
                            if (objectCheckRectangle.Intersects(removeLocation))
                            {
                                currentLevel.CurrentBackgroundObjects.Remove(objectCheck);
                                break;
                            }
                        }

                        // Remove a parallax 1 object
                        foreach (BackgroundObject objectCheck in currentLevel.CurrentParallaxBackgroundObjects1)
                        {
                            Rectangle objectCheckRectangle = new Rectangle(Convert.ToInt32(objectCheck.Position.X), Convert.ToInt32(objectCheck.Position.Y), objectCheck.Texture.Width, objectCheck.Texture.Height);
                            if (objectCheckRectangle.Intersects(removeLocation))
                            {
                                currentLevel.CurrentParallaxBackgroundObjects1.Remove(objectCheck);
                                break;
                            }
                        }


                        // Remove a display block
                        foreach (Block blockCheck in currentLevel.DisplayBlocks)
                        {
                            // Each of the block lists loses at most its first overlapping block,
                            // so one click can remove one display block and one level block at the
                            // same spot.
                            Rectangle blockCheckRectangle = new Rectangle(Convert.ToInt32(blockCheck.Position.X), Convert.ToInt32(blockCheck.Position.Y), blockCheck.Width, blockCheck.Height);
                            if (blockCheckRectangle.Intersects(removeLocation))
                            {
                                currentLevel.DisplayBlocks.Remove(blockCheck);
                                break;
                            }
                        }

                        // Remove a level block
                        foreach (Block blockCheck in currentLevel.LevelBlocks)
                        {
                            Rectangle blockCheckRectangle = new Rectangle(Convert.ToInt32(blockCheck.Position.X), Convert.ToInt32(blockCheck.Position.Y), blockCheck.Width, blockCheck.Height);
                            if (blockCheckRectangle.Intersects(removeLocation))
                            {
                                currentLevel.LevelBlocks.Remove(blockCheck);
                                break;
                            }
                        }

                        // Remove a way area
                        foreach (WayArea areaCheck in currentEvents.CurrentWayAreas)
                        {
                            if (areaCheck.WayAreaRectangle.Intersects(removeLocation))
                            {
                                currentEvents.CurrentWayAreas.Remove(areaCheck);
                                break;
                            }
                        }
                        break;
                    case EditorMode.CollisionRectangle:
                        // Flipping first means the odd clicks (the flag turns false) record the
                        // first corner and the even clicks (the flag turns true again) finish the
                        // rectangle and add it to the level.
                        firstRectanglePoint = !firstRectanglePoint;
                        if (!firstRectanglePoint)
                        {
                            firstPoint = mouseClickLocation;
                        }
                        else
                        {
                            secondPoint = mouseClickLocation;
                            // The rectangle runs from firstPoint to this click, whichever corners
                            // the two points are.
                            Rectangle collRect = GetCollissionRectangle(mouseClickLocation);
                            currentLevel.CollissionRectangles.Add(collRect);
                        }
                        break;
                    case EditorMode.WayAreas:
                        // Create a new way area
                        WayArea newWayArea = new WayArea(mouseClickLocation, selectedEvent, content);
                        currentEvents.CurrentWayAreas.Add(newWayArea);
                        break;
                }
            }
            previousKeyboardState = nextKeyboardState;
            previousMouseState = nextMouseState;
        }

        /// <summary>
        /// Writes to a "levels" folder under the title location, replacing any existing file of
        /// that name.
        /// </summary>
        private void SaveFile(UFO currentUFO, Enemies currentEnemies, Level currentLevel, Events currentEvents)
        {
            File.WriteAllText(Path.Combine(StorageContainer.TitleLocation, "levels", saveFile), CreateSaveText(currentUFO, currentEnemies, currentLevel, currentEvents));
        }

        /// <summary>
        /// Reads back the same file name that SaveFile writes, passing the editor's live objects so
        /// the load fills them in place.
        /// </summary>
        private void LoadFile(Level currentLevel, UFO currentUFO, Enemies currentEnemies, Events currentEvents, ContentManager content, SoundBank soundBank)
        {
            currentLevel.LoadLevelByName(saveFile, currentUFO, currentEnemies, currentLevel, currentEvents, content, true, false, soundBank);
        }

        /// <summary>
        /// Builds the save text as a series of sections, each a "- " header line, one
        /// comma-separated line per item, an "*END*" line and a blank line. Convert.ToInt32 rounds
        /// float positions to the nearest integer, with halves going to the even neighbour, so X =
        /// 37.5 is written as 38 and X = 36.5 as 36.
        /// </summary>
        private string CreateSaveText(UFO currentUFO, Enemies currentEnemies, Level currentLevel, Events currentEvents)
        {
            string returnString = string.Empty;

            returnString += "- UFO Position (x,y)" + Environment.NewLine;
            // The UFO section always holds exactly one "x,y" line.
            returnString += Convert.ToInt32(currentUFO.Position.X) + "," + Convert.ToInt32(currentUFO.Position.Y) + Environment.NewLine;
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Background" + Environment.NewLine;
            returnString += currentLevel.BackgroundString + Environment.NewLine;
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Enemies (type,x,y)" + Environment.NewLine;
            foreach (Enemy enemyCheck in currentEnemies)
            {
                returnString += (Convert.ToInt32(enemyCheck.CurrentEnemyType) + "," + Convert.ToInt32(enemyCheck.Position.X) + "," + Convert.ToInt32(enemyCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Background Objects (type,x,y)" + Environment.NewLine;
            foreach (BackgroundObject objectCheck in currentLevel.CurrentBackgroundObjects)
            {
                returnString += (Convert.ToInt32(objectCheck.BackgroundObjectID) + "," + Convert.ToInt32(objectCheck.Position.X) + "," + Convert.ToInt32(objectCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Parallax1 Background Objects (type,x,y)" + Environment.NewLine;
            foreach (BackgroundObject objectCheck in currentLevel.CurrentParallaxBackgroundObjects1)
            {
                returnString += (Convert.ToInt32(objectCheck.BackgroundObjectID) + "," + Convert.ToInt32(objectCheck.Position.X) + "," + Convert.ToInt32(objectCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Parallax2 Background Objects (type,x,y)" + Environment.NewLine;
            foreach (BackgroundObject objectCheck in currentLevel.CurrentParallaxBackgroundObjects2)
            {
                returnString += (Convert.ToInt32(objectCheck.BackgroundObjectID) + "," + Convert.ToInt32(objectCheck.Position.X) + "," + Convert.ToInt32(objectCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Foreground Objects (type,x,y)" + Environment.NewLine;
            // Foreground objects are written even though the editor itself never adds or removes
            // them, so those loaded from a file carry through a save.
            foreach (BackgroundObject objectCheck in currentLevel.CurrentForegroundObjects)
            {
                returnString += (Convert.ToInt32(objectCheck.BackgroundObjectID) + "," + Convert.ToInt32(objectCheck.Position.X) + "," + Convert.ToInt32(objectCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Display Blocks (type,x,y)" + Environment.NewLine;
            foreach (Block blockCheck in currentLevel.DisplayBlocks)
            {
                returnString += (Convert.ToInt32(blockCheck.BlockID) + "," + Convert.ToInt32(blockCheck.Position.X) + "," + Convert.ToInt32(blockCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Level Blocks (type,x,y)" + Environment.NewLine;
            foreach (Block blockCheck in currentLevel.LevelBlocks)
            {
                // A level block without items is written as "id,x,y". A block with items gets a
                // fourth field, and only the first item's type ID is written; e.g. block 5 at
                // (64,32) holding an item of type 3 gives "5,64,32,3".
                if (blockCheck.BlockItems.Count == 0)
                {
                    returnString += (Convert.ToInt32(blockCheck.BlockID) + "," + Convert.ToInt32(blockCheck.Position.X) + "," + Convert.ToInt32(blockCheck.Position.Y)) + Environment.NewLine;
                }
                else
                {
                    int blockItemID = Convert.ToInt32(blockCheck.BlockItems[0].CurrentItemTypeID);
                    returnString += (Convert.ToInt32(blockCheck.BlockID) + "," + Convert.ToInt32(blockCheck.Position.X) + "," + Convert.ToInt32(blockCheck.Position.Y) + "," + blockItemID.ToString()) + Environment.NewLine;
                }
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Way Areas (type,x,y)" + Environment.NewLine;
            foreach (WayArea wayAreaCheck in currentEvents.CurrentWayAreas)
            {
                // The first number is the way area's event as its integer value, not an ID from
                // the object lists.
                returnString += (Convert.ToInt32(wayAreaCheck.WayAreaEvent) + "," + Convert.ToInt32(wayAreaCheck.Position.X) + "," + Convert.ToInt32(wayAreaCheck.Position.Y)) + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            returnString += "- Collission Rectangles (x,y, height, width)" + Environment.NewLine;
            foreach (Rectangle rectCheck in currentLevel.CollissionRectangles)
            {
                // Fields are written in the order X, Y, Width, Height.
                returnString += rectCheck.X + "," + rectCheck.Y + "," + rectCheck.Width + "," + rectCheck.Height + Environment.NewLine;
            }
            returnString += "*END*" + Environment.NewLine;
            returnString += Environment.NewLine;

            return returnString;
        }

        /// <summary>
        /// Builds a rectangle from firstPoint to the given point with any drag direction. For
        /// example, firstPoint (10,50) and a point at (40,20) give width 30, height 30 and top-left
        /// (10,20), so Rectangle(10,20,30,30).
        /// </summary>
        private Rectangle GetCollissionRectangle(Vector2 actualPosition)
        {
            float width = Math.Abs(actualPosition.X - firstPoint.X);
            float height = Math.Abs(actualPosition.Y - firstPoint.Y);

            Rectangle returnRectangle = new Rectangle(Convert.ToInt32(Math.Min(firstPoint.X, actualPosition.X)), Convert.ToInt32(Math.Min(firstPoint.Y, actualPosition.Y)), Convert.ToInt32(width), Convert.ToInt32(height));
            return returnRectangle;
        }
        
        /// <summary>
        /// Draws the editor's overlay text and a preview under the cursor. Each preview is a
        /// freshly constructed Enemy, Block or BackgroundObject at the snapped mouse position and
        /// is never added to the level. Draw runs after UpdateEditor in a frame, so it reads the
        /// settings just chosen.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, ContentManager content, Camera currentCamera, UFO currentUFO, SoundBank soundBank)
        {
            // Remove and Select have no case in the switch below, so their label stays the enum
            // name from ToString.
            string thisMode = CurrentEditorMode.ToString();

            spriteBatch.DrawString(debugSpriteFont, "AbductionED", new Vector2(10, 10), Color.BlanchedAlmond);
            spriteBatch.DrawString(debugSpriteFont, "Press SPACE to change mode", new Vector2(10, 25), Color.BlanchedAlmond);
            spriteBatch.DrawString(debugSpriteFont, "Event: " + selectedEvent.ToString(), new Vector2(10, 40), Color.BlanchedAlmond);
            spriteBatch.DrawString(debugSpriteFont, "Background Layer: " + currentBackgroundLayer.ToString(), new Vector2(10, 55), Color.BlanchedAlmond);
            // The label matches the grid sizes used by FindGridLocation: 1 off, 2 16-pixel, 3
            // 32-pixel.
            switch (snapToGrid)
            {
                case 1:
                    spriteBatch.DrawString(debugSpriteFont, "Off - S to Toggle SnapTo", new Vector2(900, 10), Color.BlanchedAlmond);
                    break;
                case 2:
                    spriteBatch.DrawString(debugSpriteFont, "16x16 - S to Toggle SnapTo", new Vector2(900, 10), Color.BlanchedAlmond);
                    break;
                case 3:
                    spriteBatch.DrawString(debugSpriteFont, "32x32 - S to Toggle SnapTo", new Vector2(900, 10), Color.BlanchedAlmond);
                    break;
                default:
                    break;
            }
            switch (CurrentEditorMode)
            {
                case EditorMode.Player:
                    thisMode = "Set Player Position";
                    break;
                case EditorMode.Enemy:
                    thisMode = "Enemies";
                    spriteBatch.DrawString(debugSpriteFont, "Press ENTER to change enemy.", new Vector2(600, 45), Color.Red);
                    spriteBatch.DrawString(debugSpriteFont, "Left click to add enemy.", new Vector2(600, 60), Color.Red);

                    //Get the actual position, for drawing purposes
                    MouseState currentMouseState = Mouse.GetState();
                    Vector2 actualPosition = currentCamera.GetActualPosition(new Vector2(currentMouseState.X, currentMouseState.Y));

                    //Snap to the grid
                    actualPosition = FindGridLocation(actualPosition);

                    //Draw the enemy where the mouse is
                    Enemy candidateEnemy = new Enemy(currentEnemyType, actualPosition, content, 1, soundBank);
                    candidateEnemy.Draw(spriteBatch, currentCamera, currentUFO);
                    break;
                case EditorMode.Block:
                    spriteBatch.DrawString(debugSpriteFont, "Press ENTER to change block.", new Vector2(600, 45), Color.Red);
                    spriteBatch.DrawString(debugSpriteFont, "Left click to add block.", new Vector2(600, 60), Color.Red);
                    if (displayOnlyBlocks)
                    {
                        thisMode = "Display Only Blocks";
                        spriteBatch.DrawString(debugSpriteFont, "Display Only - Press D to toggle", new Vector2(600, 75), Color.Red);
                    }
                    else
                    {
                        thisMode = "Level Blocks";
                        spriteBatch.DrawString(debugSpriteFont, "Level Blocks - Press D to toggle", new Vector2(600, 75), Color.Red);
                    }

                    //Get the actual position, for drawing purposes
                    currentMouseState = Mouse.GetState();
                    actualPosition = currentCamera.GetActualPosition(new Vector2(currentMouseState.X, currentMouseState.Y));

                    //Snap to the grid
                    actualPosition = FindGridLocation(actualPosition);

                    //Draw the block where the mouse is
                    Block candidateBlock = new Block(Convert.ToInt32(currentBlockID.ToString()), actualPosition, content, false, 1);
                    candidateBlock.Draw(spriteBatch, currentCamera);
                    break;
                case EditorMode.BackgroundObject:
                    thisMode = "Background Objects";
                    spriteBatch.DrawString(debugSpriteFont, "Press ENTER to change object.", new Vector2(600, 45), Color.Red);
                    spriteBatch.DrawString(debugSpriteFont, "Left click to add object.", new Vector2(600, 60), Color.Red);

                    //Get the actual position, for drawing purposes
                    currentMouseState = Mouse.GetState();
                    actualPosition = currentCamera.GetActualPosition(new Vector2(currentMouseState.X, currentMouseState.Y));

                    //Snap to the grid
                    actualPosition = FindGridLocation(actualPosition);

                    //Draw the object where the mouse is
                    BackgroundObject candiateObject = new BackgroundObject(currentBackgroundObjectID, actualPosition, content, false);
                    candiateObject.Draw(spriteBatch, currentCamera, false, false);
                    break;
                case EditorMode.CollisionRectangle:
                    thisMode = "Collission Rectangle";
                    // Before the first corner is set only a prompt is shown. After it, the red
                    // texture is stretched over the rectangle the next click would create.
                    if (firstRectanglePoint)
                    {
                        spriteBatch.DrawString(debugSpriteFont, "Click for First Corner", new Vector2(600, 45), Color.Red);
                    }
                    else
                    {
                        //Get the actual position, for drawing purposes
                        currentMouseState = Mouse.GetState();
                        actualPosition = currentCamera.GetActualPosition(new Vector2(currentMouseState.X, currentMouseState.Y));

                        //Snap to the grid
                        actualPosition = FindGridLocation(actualPosition);

                        // Uses the same corner logic as the click in UpdateEditor, so the red
                        // preview matches the rectangle that will be added.
                        Rectangle tempRectangle = GetCollissionRectangle(actualPosition);

                        spriteBatch.Draw(red, tempRectangle, Color.White);

                        spriteBatch.DrawString(debugSpriteFont, "Click for Second Corner", new Vector2(600, 45), Color.Red);
                    }
                    break;
                case EditorMode.WayAreas:
                    thisMode = "Way Areas";
                    break;
            }

            GameObject.DrawCentered(EditorModeSpriteFont, thisMode, 10, Color.Red, spriteBatch);
        }

        /// <summary>
        /// Rounds a position down to the top-left corner of its grid cell, or returns it unchanged
        /// when snapping is off. With a 16-pixel grid, X = 37.5 gives 37.5 / 16 = 2.34, which
        /// floors to 2, so X becomes 32. Flooring also moves negative values down, so X = -5 gives
        /// -0.31, which floors to -1, so X becomes -16.
        /// </summary>
        public Vector2 FindGridLocation(Vector2 inputVector)
        {
            int gridSize = 0;

            switch (snapToGrid)
            {
                case 1:
                    return inputVector;
                case 2:
                    gridSize = 16;
                    break;
                case 3:
                    gridSize = 32;
                    break;
                default:

                    break;
            }
            float actualXAsGrid = Convert.ToInt64(Math.Floor((double)inputVector.X / gridSize));
            float actualYAsGrid = Convert.ToInt64(Math.Floor((double)inputVector.Y / gridSize));

            return new Vector2(actualXAsGrid * gridSize, actualYAsGrid * gridSize);
        }


        /// <summary>
        /// Delegates to the way areas' own Draw, handing over the event chosen with the E key.
        /// </summary>
        public void DrawWayPoints(SpriteBatch spriteBatch, UFO currentUFO, Camera currentCamera, WayAreas currentWayAreas)
        {
            currentWayAreas.Draw(spriteBatch, currentCamera, selectedEvent);
        }
    }
}
