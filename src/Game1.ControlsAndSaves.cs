/*
 * Turns raw gamepad state into one-shot menu inputs, and saves and loads option settings,
 * awardment flags and the highest level reached as line-based text files on an XNA storage device.
 * Each input helper compares a current state with the previous frame's state, so it reports true
 * only on the first frame of a press; the caller must refresh both states every frame before
 * calling. The "All" helpers scan all four player pads, while the "CurrentUser" helpers read
 * either the current user's pad states or the states held by currentUFO. Each save and its
 * matching load open the same "AbductionAction" container and must write and read values in the
 * same order. Storage failures never propagate: they set fileSaveMessage and restart
 * fileSaveErrorTimer, and a failed load also raises HighLevelNumber to at least 1.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Data Extensions

        /// <summary>
        /// The values start at 1, so an unassigned SweetGuyState field (default 0) matches none of
        /// the named members.
        /// </summary>
        public enum SweetGuyState
        {
            MovingUp = 1,
            Stationary = 2,
            MovingDown = 3,
            Idle = 4,
        }

        #endregion

        #region Menu Controls

        /// <summary>
        /// Returns true when any one of the four pads makes a fresh rightward input this frame. The
        /// D-pad is checked on all four pads before any thumbstick is checked, and the first match
        /// returns. isOptions only changes the thumbstick threshold, from 0 to 0.25. Example: a
        /// stick moving from X 0.1 to 0.3 gives false when isOptions is false, because 0.1 was
        /// already above zero, and true when isOptions is true, because 0.1 &lt;= 0.25 &lt; 0.3.
        /// </summary>
        bool AllRightButtonPressed(bool isOptions)
        {
            if (player1GamePadState.DPad.Right == ButtonState.Pressed && previousPlayer1GamePadState.DPad.Right != ButtonState.Pressed)
            {
                return true;
            }
            else if (player2GamePadState.DPad.Right == ButtonState.Pressed && previousPlayer2GamePadState.DPad.Right != ButtonState.Pressed)
            {
                return true;
            }
            else if (player3GamePadState.DPad.Right == ButtonState.Pressed && previousPlayer3GamePadState.DPad.Right != ButtonState.Pressed)
            {
                return true;
            }
            else if (player4GamePadState.DPad.Right == ButtonState.Pressed && previousPlayer4GamePadState.DPad.Right != ButtonState.Pressed)
            {
                return true;
            }
            else
            {
                // With no dead zone, any change from zero or below to above zero counts, so slight
                // stick drift past centre also fires once.
                if (isOptions == false)
                {
                    // All thumbsticks
                    if (player1GamePadState.ThumbSticks.Left.X > 0.0F && previousPlayer1GamePadState.ThumbSticks.Left.X <= 0.0F)
                    {
                        return true;
                    }
                    else if (player2GamePadState.ThumbSticks.Left.X > 0.0F && previousPlayer2GamePadState.ThumbSticks.Left.X <= 0.0F)
                    {
                        return true;
                    }
                    else if (player3GamePadState.ThumbSticks.Left.X > 0.0F && previousPlayer3GamePadState.ThumbSticks.Left.X <= 0.0F)
                    {
                        return true;
                    }
                    else if (player4GamePadState.ThumbSticks.Left.X > 0.0F && previousPlayer4GamePadState.ThumbSticks.Left.X <= 0.0F)
                    {
                        return true;
                    }
                }
                else
                {
                    // Thumbsticks with a dead zone
                    if (player1GamePadState.ThumbSticks.Left.X > 0.25F && previousPlayer1GamePadState.ThumbSticks.Left.X <= 0.25F)
                    {
                        return true;
                    }
                    else if (player2GamePadState.ThumbSticks.Left.X > 0.25F && previousPlayer2GamePadState.ThumbSticks.Left.X <= 0.25F)
                    {
                        return true;
                    }
                    else if (player3GamePadState.ThumbSticks.Left.X > 0.25F && previousPlayer3GamePadState.ThumbSticks.Left.X <= 0.25F)
                    {
                        return true;
                    }
                    else if (player4GamePadState.ThumbSticks.Left.X > 0.25F && previousPlayer4GamePadState.ThumbSticks.Left.X <= 0.25F)
                    {
                        return true;
                    }
                }
                // Reached only when no pad shows a new D-pad press or a new threshold crossing
                // this frame; a stick held steadily to the right keeps returning false until it
                // goes back below the threshold.
                return false;
            }
        }

        /// <summary>
        /// Uses the zero-threshold thumbstick test, as in the non-options menus.
        /// </summary>
        bool AllLeftButtonPressed()
        {
            return AllLeftButtonPressed(false);
        }

        /// <summary>
        /// Mirrors AllRightButtonPressed, but the stick must move from at or above the threshold to
        /// below it. In options mode the threshold is -0.25: a move from -0.2 to -0.3 returns true,
        /// while without options mode it returns false, because -0.2 was already below zero.
        /// </summary>
        bool AllLeftButtonPressed(bool isOptions)
        {
            if (player1GamePadState.DPad.Left == ButtonState.Pressed && previousPlayer1GamePadState.DPad.Left != ButtonState.Pressed)
            {
                return true;
            }
            else if (player2GamePadState.DPad.Left == ButtonState.Pressed && previousPlayer2GamePadState.DPad.Left != ButtonState.Pressed)
            {
                return true;
            }
            else if (player3GamePadState.DPad.Left == ButtonState.Pressed && previousPlayer3GamePadState.DPad.Left != ButtonState.Pressed)
            {
                return true;
            }
            else if (player4GamePadState.DPad.Left == ButtonState.Pressed && previousPlayer4GamePadState.DPad.Left != ButtonState.Pressed)
            {
                return true;
            }
            else
            {
                if (isOptions == false)
                {
                    // All thumbsticks
                    if (player1GamePadState.ThumbSticks.Left.X < 0.0F && previousPlayer1GamePadState.ThumbSticks.Left.X >= 0.0F)
                    {
                        return true;
                    }
                    else if (player2GamePadState.ThumbSticks.Left.X < 0.0F && previousPlayer2GamePadState.ThumbSticks.Left.X >= 0.0F)
                    {
                        return true;
                    }
                    else if (player3GamePadState.ThumbSticks.Left.X < 0.0F && previousPlayer3GamePadState.ThumbSticks.Left.X >= 0.0F)
                    {
                        return true;
                    }
                    else if (player4GamePadState.ThumbSticks.Left.X < 0.0F && previousPlayer4GamePadState.ThumbSticks.Left.X >= 0.0F)
                    {
                        return true;
                    }
                }
                else
                {
                    // Thumbsticks with a dead zone
                    if (player1GamePadState.ThumbSticks.Left.X < -0.25F && previousPlayer1GamePadState.ThumbSticks.Left.X >= -0.25F)
                    {
                        return true;
                    }
                    else if (player2GamePadState.ThumbSticks.Left.X < -0.25F && previousPlayer2GamePadState.ThumbSticks.Left.X >= -0.25F)
                    {
                        return true;
                    }
                    else if (player3GamePadState.ThumbSticks.Left.X < -0.25F && previousPlayer3GamePadState.ThumbSticks.Left.X >= -0.25F)
                    {
                        return true;
                    }
                    else if (player4GamePadState.ThumbSticks.Left.X < -0.25F && previousPlayer4GamePadState.ThumbSticks.Left.X >= -0.25F)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Looks only at the current user's pad. The stick test has no dead zone, so it fires when
        /// Y goes from zero or below to above zero; holding the stick up fires once, and it fires
        /// again only after Y has dropped back to zero or below.
        /// </summary>
        bool CurrentUserUpPressed()
        {
            if (currentUserCurrentGamePadState.DPad.Up == ButtonState.Pressed && currentUserPreviousGamePadState.DPad.Up != ButtonState.Pressed)
            {
                return true;
            }
            else if (currentUserCurrentGamePadState.ThumbSticks.Left.Y > 0.0F && currentUserPreviousGamePadState.ThumbSticks.Left.Y <= 0.0F)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of CurrentUserUpPressed: a new D-pad down press, or a stick Y change from zero or
        /// above to below zero.
        /// </summary>
        bool CurrentUserDownPressed()
        {
            if (currentUserCurrentGamePadState.DPad.Down == ButtonState.Pressed && currentUserPreviousGamePadState.DPad.Down != ButtonState.Pressed)
            {
                return true;
            }
            else if (currentUserCurrentGamePadState.ThumbSticks.Left.Y < 0.0F && currentUserPreviousGamePadState.ThumbSticks.Left.Y >= 0.0F)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only on the frame the A button changes from released to pressed; holding it gives
        /// false on later frames.
        /// </summary>
        bool CurrentUserAPress()
        {
            if (currentUserCurrentGamePadState.Buttons.A == ButtonState.Pressed && currentUserPreviousGamePadState.Buttons.A != ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same single-frame edge test as CurrentUserAPress, applied to the X button.
        /// </summary>
        bool CurrentUserXPress()
        {
            if (currentUserCurrentGamePadState.Buttons.X == ButtonState.Pressed && currentUserPreviousGamePadState.Buttons.X != ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The meaning of "left" comes from currentUFO.LeftPressed, which is applied to both the
        /// UFO's current and previous pad states. So this reads currentUFO's states rather than
        /// currentUserCurrentGamePadState, and it is true only on the frame that test changes from
        /// false to true.
        /// </summary>
        bool CurrentUserLeftPressed()
        {
            if (currentUFO.LeftPressed(currentUFO.CurrentGamePadState) && !currentUFO.LeftPressed(currentUFO.PreviousGamePadState))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same edge test as CurrentUserLeftPressed, using currentUFO.RightPressed.
        /// </summary>
        bool CurrentUserRightPressed()
        {
            if (currentUFO.RightPressed(currentUFO.CurrentGamePadState) && !currentUFO.RightPressed(currentUFO.PreviousGamePadState))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single-frame edge test for the B button on the current user's pad.
        /// </summary>
        bool CurrentUserBPress()
        {
            if (currentUserCurrentGamePadState.Buttons.B == ButtonState.Pressed && currentUserPreviousGamePadState.Buttons.B != ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single-frame edge test for Start; holding Start does not fire again on later frames.
        /// </summary>
        bool CurrentUserStartPress()
        {
            if (currentUserCurrentGamePadState.Buttons.Start == ButtonState.Pressed && currentUserPreviousGamePadState.Buttons.Start != ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single-frame edge test for Back on the current user's pad.
        /// </summary>
        bool CurrentUserBackPress()
        {
            if (currentUserCurrentGamePadState.Buttons.Back == ButtonState.Pressed && currentUserPreviousGamePadState.Buttons.Back != ButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Misc.

        /// <summary>
        /// Acts only when the UFO has a player index and its pad reports not connected. The null
        /// check has to come first, because the rumble call reads CurrentPlayerIndex.Value. The
        /// method only pauses the game; nothing here unpauses it when the pad comes back.
        /// </summary>
        void ControllerDisconnected()
        {
            if (currentUFO.CurrentPlayerIndex != null && currentUFO.CurrentGamePadState.IsConnected == false)
            {
                currentGameObject.Paused = true;
                currentUFO.RumbleObject.StopRumble(currentUFO.CurrentPlayerIndex.Value);
            }
        }

        /// <summary>
        /// Unlike ControllerDisconnected, this does not look at CurrentPlayerIndex and only reports
        /// the connection flag of currentUFO's current state.
        /// </summary>
        bool IsControllerDisconnected()
        {
            if (currentUFO.CurrentGamePadState.IsConnected == false)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Save / Load Methods

        /// <summary>
        /// Reads Options.sav as five lines in the exact order SaveOptions writes them: sound-effect
        /// level, music level, rumble, tractor-beam sound and earthling voices. Booleans are stored
        /// as 0 or 1, and any nonzero integer reads back as true. If the device is null or the file
        /// is missing, nothing changes and the volumes are not reapplied.
        /// </summary>
        void LoadOptionPresets()
        {
            try
            {
                AudioCategory soundEffectCategory;

                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "Options.sav");

                        // Check to see whether the save exists.
                        if (File.Exists(filename))
                        {
                            // Open the file.
                            using (FileStream stream = File.Open(filename, FileMode.Open))
                            {
                                // The reader is not disposed separately; the using on the
                                // FileStream closes the underlying file when the block ends.
                                StreamReader loadFile = new StreamReader(stream);

                                // Load data
                                while (loadFile.Peek() >= 0)
                                {
                                    // Each pass of the loop consumes five lines, so a file with
                                    // extra groups leaves the last group in effect. A short file
                                    // makes ReadLine return null, and Convert.ToInt32 turns a null
                                    // string into 0.
                                    string currentSoundEffectVolumeLevelTemp = loadFile.ReadLine();
                                    string currentMusicVolumeLevelTemp = loadFile.ReadLine();
                                    string enableRumbleTemp = loadFile.ReadLine();
                                    string enableTractorBeamSoundTemp = loadFile.ReadLine();
                                    string enableEarthlingVoicesTemp = loadFile.ReadLine();
                                    currentMusic.CurrentSoundEffectVolumeLevel = (Music.VolumeLevel)Convert.ToInt32(currentSoundEffectVolumeLevelTemp);
                                    currentMusic.CurrentMusicVolumeLevel = (Music.VolumeLevel)Convert.ToInt32(currentMusicVolumeLevelTemp);
                                    currentGameObject.EnableRumble = Convert.ToBoolean(Convert.ToInt32(enableRumbleTemp));
                                    currentUFO.EnableTractorBeamSound = Convert.ToBoolean(Convert.ToInt32(enableTractorBeamSoundTemp));
                                    currentGameObject.EnableEarthlingVoices = Convert.ToBoolean(Convert.ToInt32(enableEarthlingVoicesTemp));
                                }
                            }

                            // Set Volume
                            soundEffectCategory = audioEngine.GetCategory("Default");
                            // Volumes are applied after the file is closed and only when a file
                            // was found, so the loaded levels reach the music and the "Default"
                            // sound-effect category.
                            currentMusic.SetMusicVolume();
                            currentMusic.SetSoundEffectVolume(soundEffectCategory);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from opening, reading or parsing ends up here. Settings assigned
                // before the failing line keep their new values.
                fileSaveMessage = "Unable to load data from storage device.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                // Shared with the other loads: whatever failed, the high level is not left below
                // 1.
                if (currentGameObject.HighLevelNumber < 1)
                {
                    currentGameObject.HighLevelNumber = 1;
                }
            }
        }

        /// <summary>
        /// Reads one 0/1 line per awardment, in currentAwardments order, matching SaveAwardments.
        /// If the list has more entries than the file has lines, the extra entries read null, which
        /// becomes 0 and then false.
        /// </summary>
        void LoadAwardments()
        {
            try
            {
                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "Awardments.sav");

                        // Check to see whether the save exists.
                        if (File.Exists(filename))
                        {
                            // Open the file.
                            using (FileStream stream = File.Open(filename, FileMode.Open))
                            {
                                StreamReader loadFile = new StreamReader(stream);

                                // Load data
                                while (loadFile.Peek() >= 0)
                                {
                                    // Each outer pass walks the whole list, so a file longer than
                                    // the list starts again at the first awardment and the later
                                    // values win.
                                    foreach (Awardment counting in currentAwardments)
                                    {
                                        counting.Complete = Convert.ToBoolean(Convert.ToInt32(loadFile.ReadLine()));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Turn all awardments off
                            foreach (Awardment counting in currentAwardments)
                            {
                                // A missing file clears every awardment, while a null
                                // storageDevice skips this and leaves them as they were.
                                counting.Complete = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                fileSaveMessage = "Unable to load data from storage device.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                if (currentGameObject.HighLevelNumber < 1)
                {
                    currentGameObject.HighLevelNumber = 1;
                }
            }
        }

        /// <summary>
        /// Loads the stored highest level, falling back to 1 when there is no device or no file. If
        /// the file holds several lines, the last one read wins.
        /// </summary>
        void LoadHighLevel()
        {
            try
            {
                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "HighLevel.sav");

                        // Check to see whether the save exists.
                        if (File.Exists(filename))
                        {
                            // Open the file.
                            using (FileStream stream = File.Open(filename, FileMode.Open))
                            {
                                StreamReader loadFile = new StreamReader(stream);

                                // Load data
                                while (loadFile.Peek() >= 0)
                                {
                                    string highLevelNumberTemp = loadFile.ReadLine();
                                    currentGameObject.HighLevelNumber = Convert.ToInt32(highLevelNumberTemp);
                                }
                            }
                        }
                        else
                        {
                            // With no save file yet, the game starts as if only level 1 had been
                            // reached.
                            currentGameObject.HighLevelNumber = 1;
                        }
                    }
                }
                else
                {
                    currentGameObject.HighLevelNumber = 1;
                }
            }
            catch (Exception)
            {
                // A parse failure keeps the previous HighLevelNumber, apart from raising it to 1
                // if it was below that.
                fileSaveMessage = "Unable to load data from storage device.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                if (currentGameObject.HighLevelNumber < 1)
                {
                    currentGameObject.HighLevelNumber = 1;
                }
            }
        }

        /// <summary>
        /// Writes to storage only when a new record is set. Example: with high 4 and current 5, the
        /// high becomes 5 and the file is rewritten; with current 4 or lower, nothing happens.
        /// </summary>
        void SaveHighLevel()
        {
            if (currentGameObject.CurrentLevelNumber > currentGameObject.HighLevelNumber)
            {
                currentGameObject.HighLevelNumber = currentGameObject.CurrentLevelNumber;
                SaveHighLevelToFile();
            }
        }

        /// <summary>
        /// Writes one line holding HighLevelNumber. FileMode.Create replaces any existing file, so
        /// older contents never linger after a shorter write.
        /// </summary>
        void SaveHighLevelToFile()
        {
            try
            {
                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "HighLevel.sav");

                        // Create an empty string
                        string line = string.Empty;

                        // Add all settings to save
                        line = currentGameObject.HighLevelNumber.ToString() + System.Environment.NewLine;

                        // Actual saving
                        using (FileStream fileOpen = File.Open(filename, FileMode.Create))
                        {
                            // Disposing the writer flushes the text before the file is closed;
                            // without it the line could be lost.
                            using (StreamWriter file = new StreamWriter(fileOpen))
                            {
                                file.Write(line);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failed save is only reported, and the in-memory HighLevelNumber keeps its
                // updated value.
                fileSaveMessage = "Unable to save high level.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
            }
        }

        /// <summary>
        /// The write order here must stay in step with the read order in LoadOptionPresets, or
        /// settings will load into the wrong fields.
        /// </summary>
        void SaveOptions()
        {
            try
            {
                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "Options.sav");

                        // Create an empty string
                        string line = string.Empty;

                        // Add all settings to save
                        line = line + Convert.ToInt32(currentMusic.CurrentSoundEffectVolumeLevel).ToString() + System.Environment.NewLine;
                        // Convert.ToInt32 on an enum value gives its underlying integer, which
                        // LoadOptionPresets casts back to Music.VolumeLevel.
                        line = line + Convert.ToInt32(currentMusic.CurrentMusicVolumeLevel).ToString() + System.Environment.NewLine;
                        // Convert.ToInt32 on a bool gives 1 for true and 0 for false, the form
                        // LoadOptionPresets expects.
                        line = line + Convert.ToInt32(currentGameObject.EnableRumble).ToString() + System.Environment.NewLine;
                        line = line + Convert.ToInt32(currentUFO.EnableTractorBeamSound).ToString() + System.Environment.NewLine;
                        line = line + Convert.ToInt32(currentGameObject.EnableEarthlingVoices).ToString() + System.Environment.NewLine;

                        // Actual saving
                        using (FileStream fileOpen = File.Open(filename, FileMode.Create))
                        {
                            using (StreamWriter file = new StreamWriter(fileOpen))
                            {
                                file.Write(line);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                fileSaveMessage = "Unable to save options.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
            }
        }

        /// <summary>
        /// Writes one 0/1 line per awardment in list order. Reordering or inserting awardments
        /// shifts which saved line each one reads back in LoadAwardments.
        /// </summary>
        void SaveAwardments()
        {
            try
            {
                if (storageDevice != null)
                {
                    // Open a container.
                    using (StorageContainer container = storageDevice.OpenContainer("AbductionAction"))
                    {
                        // Get the path of the save game.
                        string filename = Path.Combine(container.Path, "Awardments.sav");

                        // Create an empty string
                        string line = string.Empty;

                        // Add all settings to save
                        foreach (Awardment counting in currentAwardments)
                        {
                            // The whole file is built in memory and then written in a single call.
                            line = line + Convert.ToInt32(counting.Complete).ToString() + System.Environment.NewLine;
                        }

                        // Actual saving
                        using (FileStream fileOpen = File.Open(filename, FileMode.Create))
                        {
                            using (StreamWriter file = new StreamWriter(fileOpen))
                            {
                                file.Write(line);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On failure the on-disk file may be missing or incomplete, while the in-memory
                // flags are left unchanged.
                fileSaveMessage = "Unable to save awardments.";
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
            }
        }

        #endregion
    }
}
