/*
 * Renders each screen of the game through one shared spriteBatch, which the caller must already
 * have begun, and also holds a helper that silences looping enemy sounds. DrawNormalGame paints
 * the world back to front: backgrounds, parallax layers, enemies, the UFO and foreground. It then
 * restarts the batch and lays overlays on top: the HUD from DrawNormalGameUI, the pause and game
 * over menus, the editor UI, the level intro card and a red hit flash. DrawIntro, DrawTitleScreen
 * and DrawMenuBackground draw the screens outside play. DrawDebugInfo prints diagnostics. Screen
 * positions are fixed pixel coordinates on a 1280x720 layout, and the methods read game state
 * without changing it.
 */
using System;
using System.Linq;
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
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Calls StopLoopingSounds on every enemy in currentEnemies, one at a time, in the
        /// collection's enumeration order; an empty collection does nothing.
        /// </summary>
        void StopRepeatingEnemySounds()
        {
            foreach(Enemy e in currentEnemies)
            {
                e.StopLoopingSounds();
            }
        }

        #region Draw

        // This is where all the drawing happens
        private void DrawNormalGame()
        {
            // Draw background
            currentLevel.DrawBackground(spriteBatch, currentCamera);

            //Draw second layer of parallax background objects
            currentLevel.CurrentParallaxBackgroundObjects2.Draw(spriteBatch, currentCamera, false, true);

            // Draw first layer of parallax background objects
            currentLevel.CurrentParallaxBackgroundObjects1.Draw(spriteBatch, currentCamera, true, false);

            // Draw background objects
            currentLevel.CurrentBackgroundObjects.Draw(spriteBatch, currentCamera, false, false);

            // Draw way areas and editor stuff
            if (currentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
            {
                // In normal play the event system draws the way areas, while in the editor the
                // editor draws way points against the same CurrentWayAreas list, so only one of
                // the two appears in a frame.
                currentEvents.DrawWayAreas(spriteBatch, currentUFO, currentCamera);
            }
            else if (currentGameObject.CurrentGameState == GameObject.GameState.Editor)
            {
                currentEditor.DrawWayPoints(spriteBatch, currentUFO, currentCamera, currentEvents.CurrentWayAreas);
            }

            // Draw the Rescue UFO and beam
            if (rescueUFO.CurrentStatus == UFO.Status.Active)
            {
                // The rescue UFO is drawn only while its status is Active, so it sits behind
                // bunkers, the level and enemies.
                rescueUFO.Draw(spriteBatch, currentCamera);
            }

            // Bunkers are drawn before the level and the regular enemies, so level tiles and
            // enemies placed later in the call order cover them; the UFO's Y position is passed
            // in, as it is for the main enemy draw.
            currentEnemies.DrawBunker(spriteBatch, currentCamera, currentUFO.Position.Y, currentUFO);

            // Draw particles
            currentUFO.ExplosionParticles.Draw(spriteBatch, currentCamera);

            // Draw UFO beam
            currentUFO.DrawTractorBeam(spriteBatch, currentCamera);

            // Draw level
            currentLevel.Draw(spriteBatch, currentCamera);

            // Draw all enemies
            currentEnemies.Draw(spriteBatch, currentCamera, currentUFO.Position.Y, currentUFO);

            // Draw infected and dead people
            currentUFO.Draw(spriteBatch, currentCamera);

            // Draw abducted text from enemies
            currentEnemies.DrawAbductedText(spriteBatch, currentCamera);

            // Draw foreground objects
            currentLevel.CurrentForegroundObjects.Draw(spriteBatch, currentCamera, false, false);

            // Draw flame
            currentUFO.DrawParticles(spriteBatch, currentCamera);

            // Draw UFO if FlyToNextLevel
            if (currentUFO.CurrentStatus == UFO.Status.FlyToNextLevel)
            {
                // Fades the screen to black as the UFO grows while leaving the level. A scale of 4
                // or less gives 0, 6 gives 0.5 and 8 gives full black; the UFO is then drawn again
                // over the black so it stays visible.
                float opacity = currentUFO.UFOScale / 4 - 1;

                if (opacity < 0)
                {
                    opacity = 0;
                }

                // The black texture is stretched over the whole 1280x720 screen, with only its
                // alpha taken from the computed opacity.
                spriteBatch.Draw(black, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));

                currentUFO.Draw(spriteBatch, currentCamera);
            }

            // In normal play the world batch is ended and a new Deferred, NonPremultiplied batch
            // is begun, so the overlays use straight-alpha blending. In the editor no restart
            // happens and the editor UI shares the world batch.
            if (currentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
            {
                // Finish drawing world before drawing menus
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            }

            // Event text and the HUD are left out while the UFO is flying to the next level, so
            // the fade to black is not covered by UI.
            if ((currentGameObject.CurrentGameState == GameObject.GameState.NormalGame) && (currentUFO.CurrentStatus != UFO.Status.FlyToNextLevel))
            {
                // Draw Event Text
                currentEvents.Draw(spriteBatch, currentUFO, Guide.IsTrialMode);

                // Draw UI
                DrawNormalGameUI();
            }

            // Draw pause menu
            if (currentGameObject.Paused)
            {
                // The pause menu is drawn after the HUD so its half-black overlay dims the HUD
                // too.
                DrawPauseMenu();
            }

            // Draw game over screen
            if (currentUFO.CurrentStatus == UFO.Status.GameOver)
            {
                // The game over screen is drawn whenever the UFO status is GameOver, whatever the
                // game state.
                DrawGameOver();
            }

            // Draw editor UI
            if (currentGameObject.CurrentGameState == GameObject.GameState.Editor)
            {
                // The editor UI receives the ContentManager and sound bank as well as the camera
                // and UFO.
                currentEditor.Draw(spriteBatch, Content, currentCamera, currentUFO, soundBank);
            }

            // The full-screen intro card fades out as normalLevelIntroFade falls. With the fade
            // equal to NORMAL_INTRO_TIME it is fully opaque, at half of it the alpha is 0.5, and
            // at zero nothing is drawn; the card is never drawn in the editor.
            if ((normalLevelIntroFade > 0) && (currentGameObject.CurrentGameState != GameObject.GameState.Editor))
            {
                float opacity = normalLevelIntroFade / NORMAL_INTRO_TIME;

                // Score attack always uses its own intro card instead of a per-level one.
                if (currentGameObject.ScoreAttack)
                {
                    spriteBatch.Draw(scoreAttackIntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                }
                else
                {
                    // Only level numbers 1 to 5 have an intro card; any other number draws
                    // nothing.
                    switch (currentGameObject.CurrentLevelNumber)
                    {
                        case 1:
                            spriteBatch.Draw(level1IntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                            break;
                        case 2:
                            spriteBatch.Draw(level2IntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                            break;
                        case 3:
                            spriteBatch.Draw(level3IntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                            break;
                        case 4:
                            spriteBatch.Draw(level4IntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                            break;
                        case 5:
                            spriteBatch.Draw(level5IntroFullScreen, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, opacity));
                            break;
                    }
                }
                
            }

            // If UFO has been hit recently draw red border
            if (currentUFO.HitCooldown > 0)
            {
                // While HitCooldown is positive a red texture is laid over the screen at its own
                // size with 10% alpha.
                spriteBatch.Draw(red, new Rectangle(0, 0, red.Width, red.Height), new Color(1f, 1f, 1f, 0.1f));
            }
        }

        /// <summary>
        /// Draws the in-game HUD. All of it is skipped while the event system shows a message box.
        /// Score attack hides the objective box, the event description and the next level or win
        /// graphics, but keeps the meters, lives, score and flash bombs.
        /// </summary>
        private void DrawNormalGameUI()
        {
            // Draw Event title box
            if (!currentEvents.DisplayMessageBox)
            {
                // Everything in this block concerns objectives, which score attack does not
                // display.
                if (!currentGameObject.ScoreAttack)
                {

                    // Blink the objective box red if UFO is too low
                    bool UFOTooLowChecker = currentUFO.UFOTooLow(currentLevel.CollissionRectangles);

                    // uiBlinkTimer selects one of four frames: above 1.5 gives frame 1, above 1.0
                    // frame 2, above 0.5 frame 3, and anything else frame 4. For example, 1.2
                    // gives frame 2. When the UFO is too low over the level's collision
                    // rectangles, the red version of the same frame is used.
                    if (uiBlinkTimer > 1.5f)
                    {
                        if (UFOTooLowChecker)
                        {
                            // The red frames are sized from the matching normal frame's width and
                            // height, so both versions fill the same rectangle at (785, 70).
                            spriteBatch.Draw(currentObjectiveBackgroundRed1, new Rectangle(785, 70, currentObjectiveBackground1.Width, currentObjectiveBackground1.Height), Color.White);

                        }
                        else
                        {
                            spriteBatch.Draw(currentObjectiveBackground1, new Rectangle(785, 70, currentObjectiveBackground1.Width, currentObjectiveBackground1.Height), Color.White);
                        }
                    }
                    else if (uiBlinkTimer > 1.0f)
                    {
                        if (UFOTooLowChecker)
                        {
                            spriteBatch.Draw(currentObjectiveBackgroundRed2, new Rectangle(785, 70, currentObjectiveBackground2.Width, currentObjectiveBackground2.Height), Color.White);

                        }
                        else
                        {
                            spriteBatch.Draw(currentObjectiveBackground2, new Rectangle(785, 70, currentObjectiveBackground2.Width, currentObjectiveBackground2.Height), Color.White);
                        }
                    }
                    else if (uiBlinkTimer > 0.5f)
                    {
                        if (UFOTooLowChecker)
                        {
                            spriteBatch.Draw(currentObjectiveBackgroundRed3, new Rectangle(785, 70, currentObjectiveBackground3.Width, currentObjectiveBackground3.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(currentObjectiveBackground3, new Rectangle(785, 70, currentObjectiveBackground3.Width, currentObjectiveBackground3.Height), Color.White);
                        }
                    }
                    else
                    {
                        if (UFOTooLowChecker)
                        {
                            spriteBatch.Draw(currentObjectiveBackgroundRed4, new Rectangle(785, 70, currentObjectiveBackground4.Width, currentObjectiveBackground4.Height), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(currentObjectiveBackground4, new Rectangle(785, 70, currentObjectiveBackground4.Width, currentObjectiveBackground4.Height), Color.White);
                        }
                    }

                    // Draw current event
                    if (!currentEvents.EventsComplete)
                    {
                        // Task Header
                        GameObject.DrawFontWithShadow(eventHeaderSpriteFont,
                            "Current Objective",
                            new Vector2(800, 80),
                            Color.WhiteSmoke, spriteBatch);

                        // Current Event
                        GameObject.DrawFontWithShadow(eventHeaderSmallSpriteFont,
                            "Task " + (currentEvents.CurrentEvent + 1).ToString() + " of " + (currentEvents.Count() - 1).ToString(),
                            new Vector2(1030, 135),
                            Color.WhiteSmoke, spriteBatch);
                    }
                    else
                    {
                        // All Complete
                        GameObject.DrawFontWithShadow(eventHeaderSpriteFont,
                            "All Objectives Complete",
                            new Vector2(810, 100),
                            Color.WhiteSmoke, spriteBatch);
                    }
                }

                

                // Draw health meter
                int healthMeterLength = 300;
                // The bar width is the health fraction times 300 pixels, rounded by
                // Convert.ToInt32: Health 75 of MaxHealth 100 gives 225 pixels. MaxHealth must be
                // non-zero, because 0/0 gives NaN and Convert.ToInt32 throws on NaN or infinity.
                int healthPercentage = Convert.ToInt32((Convert.ToDouble(currentUFO.Health) / Convert.ToDouble(currentUFO.MaxHealth)) * healthMeterLength);

                // The empty bar is drawn first at full length and the filled bar over it from the
                // same left edge, both at 65% opacity, so the unfilled part shows through on the
                // right.
                Color barOpacityColor = new Color(1f, 1f, 1f, 0.65f);
                spriteBatch.Draw(healthBarOff, new Rectangle(129, 107, healthMeterLength, healthBarOn.Height), barOpacityColor);

                // Health bar
                spriteBatch.Draw(healthBarOn, new Rectangle(129, 107, healthPercentage, healthBarOn.Height), barOpacityColor);

                // Draw turbo meter
                int turboMeterLength = 100;
                // The turbo bar works the same way over 100 pixels: Turbo 37 of MaxTurbo 100 gives
                // 37 pixels, and the same non-zero rule applies to MaxTurbo.
                int turboPercentage = Convert.ToInt32((Convert.ToDouble(currentUFO.Turbo) / Convert.ToDouble(currentUFO.MaxTurbo)) * turboMeterLength);

                spriteBatch.Draw(turboBarOff, new Rectangle(136, 131, turboMeterLength, turboBarOff.Height), barOpacityColor);

                // Turbo bar
                spriteBatch.Draw(turboBarOn, new Rectangle(136, 131, turboPercentage, turboBarOn.Height), barOpacityColor);

                // Draw current level overlay
                spriteBatch.Draw(uiOverlay, new Rectangle(128, 55, uiOverlay.Width, uiOverlay.Height), Color.White);

                // Draw lives
                GameObject.DrawFontWithShadow(livesSpriteFont, "X " + currentUFO.Lives.ToString(),
                    new Vector2(138 + livesIcon.Width + 10, 78),
                    Color.White, spriteBatch);

                // Draw Score
                GameObject.DrawFontWithShadow(livesSpriteFont, "Score: " + currentUFO.Points.ToString(),
                    new Vector2(230, 78),
                    Color.White, spriteBatch);

                // The lives icon is drawn after the lives text, whose X position starts 10 pixels
                // past the icon's width from 138.
                spriteBatch.Draw(livesIcon, new Rectangle(142, 76,
                                                              livesIcon.Width, livesIcon.Height),
                                                              Color.White);
                // Draw flash bombs
                int flashBombPosition = 247;
                // Draws one icon for each flash bomb held, from x = 247 rightward, stepping by the
                // flashBombs texture width. All icons in a frame share the same animation frame,
                // chosen from flashBombTimer in 0.25 steps from frame 1 above 0.75 down to frame 4
                // at 0.25 or below.
                for (int i = 0; i < currentUFO.CurrentFlashBombs; i++)
                {
                    if (flashBombTimer > 0.75f)
                    {
                        // Every frame is drawn with flashBomb1's width and height, so all four
                        // frames fill the same rectangle.
                        spriteBatch.Draw(flashBomb1, new Rectangle(flashBombPosition,
                                                              136, flashBomb1.Width, flashBomb1.Height),
                                                              Color.White);

                    }
                    else if (flashBombTimer > 0.5f)
                    {
                        spriteBatch.Draw(flashBomb2, new Rectangle(flashBombPosition,
                                                              136, flashBomb1.Width, flashBomb1.Height),
                                                              Color.White);

                    }
                    else if (flashBombTimer > 0.25f)
                    {
                        spriteBatch.Draw(flashBomb3, new Rectangle(flashBombPosition,
                                                              136, flashBomb1.Width, flashBomb1.Height),
                                                              Color.White);

                    }
                    else
                    {
                        spriteBatch.Draw(flashBomb4, new Rectangle(flashBombPosition,
                                                              136, flashBomb1.Width, flashBomb1.Height),
                                                              Color.White);

                    }
                    // Zero flash bombs draws nothing; the position only advances inside the loop.
                    flashBombPosition += flashBombs.Width;
                }

                // Objective-related graphics again apply only outside score attack.
                if (!currentGameObject.ScoreAttack)
                {

                    // Draw event description box
                    currentEvents.DrawEventDescription(spriteBatch, currentUFO);

                    // Draw Next Level graphic
                    if (currentEvents.EventsComplete && currentGameObject.CurrentLevelNumber < 5)
                    {
                        // Once all events are complete, levels below 5 show the next level graphic
                        // and level 5 shows the win graphic, both at y = 132 and to the right of
                        // screen centre by half of nextLevel's width.
                        int nextLevelXPosition = 640 + nextLevel.Width / 2;

                        // Draw Next Level Text
                        spriteBatch.Draw(nextLevel, new Rectangle(nextLevelXPosition,
                                                              132, nextLevel.Width, nextLevel.Height),
                                                              Color.White);
                    }
                    else if (currentEvents.EventsComplete && currentGameObject.CurrentLevelNumber == 5)
                    {
                        int nextLevelXPosition = 640 + nextLevel.Width / 2;

                        // Draw Win Game Text
                        spriteBatch.Draw(winGame, new Rectangle(nextLevelXPosition,
                                                              132, winGame.Width, winGame.Height),
                                                              Color.White);
                    }
                }

                // Draw Sweet Guy
                if (currentSweetGuyState != SweetGuyState.Idle)
                {
                    // The sweet guy is shown in any state other than Idle, pinned 80 pixels from
                    // the right edge. Its Y comes from currentSweetGuyPosition, rounded to an int.
                    spriteBatch.Draw(sweetGuy, new Rectangle(1280 - sweetGuy.Width - 80,
                                                              Convert.ToInt32(currentSweetGuyPosition), sweetGuy.Width, sweetGuy.Height),
                                                              Color.White);
                }

                // While trialMessageTimer is positive, a 75% black band from y 90 to 195 carries
                // two centred red lines about the trial score attack.
                if(trialMessageTimer > 0)
                {
                    spriteBatch.Draw(black, new Rectangle(0, 90, 1280, 105), new Color(1f, 1f, 1f, 0.75f));
                    GameObject.DrawCentered(saveErrorSpriteFont, "End of Trial Score Attack.",
                                    100, Color.Red, spriteBatch);
                    GameObject.DrawCentered(saveErrorSpriteFont, "Full version has many more enemies.",
                                    140, Color.Red, spriteBatch);

                }
            }
        }

        /// <summary>
        /// Draws the pause menu over a half-black screen. There are five options spaced 40 pixels
        /// apart, from y 320 to 480; the selected one is red, with the highlight bar 30 pixels
        /// above its text, and the others are white.
        /// </summary>
        private void DrawPauseMenu()
        {
            // The panel's X is centred using menuBackground's width, while the panel drawn is
            // pauseMenuBackground.
            int menuXPosition = 640 - menuBackground.Width / 2;
            spriteBatch.Draw(black, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, 0.5f));
            spriteBatch.Draw(pauseMenuBackground, new Rectangle(menuXPosition, 240, pauseMenuBackground.Width, pauseMenuBackground.Height), Color.White);

            if (currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Resume)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 290, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Resume",
                                320, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Resume",
                                320, Color.White, spriteBatch);
            }

            if (currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Awardments)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 330, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Awardments",
                                360, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Awardments",
                                360, Color.White, spriteBatch);
            }

            if (currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Options)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 370, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Options",
                                400, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Options",
                                400, Color.White, spriteBatch);
            }

            if (currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Help)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 410, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Help",
                                440, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Help",
                                440, Color.White, spriteBatch);
            }

            if (currentMenu.CurrentInGameOption == Menu.InGameMenuOption.Quit)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 450, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Quit",
                                480, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Quit",
                                480, Color.White, spriteBatch);
            }

            // A centred red warning is added near the top when IsControllerDisconnected reports
            // true.
            if(IsControllerDisconnected())
            {
                GameObject.DrawCentered(eventHeaderSpriteFont, "Controller disconnected. Please reconnect.",
                                150, Color.Red, spriteBatch);
            }
        }

        /// <summary>
        /// Draws the game over menu over a half-black screen, using the same highlight and colour
        /// scheme as the pause menu for its two options. Each option also shows its own quote box
        /// while selected.
        /// </summary>
        private void DrawGameOver()
        {
            int menuXPosition = 640 - menuBackground.Width / 2;
            spriteBatch.Draw(black, new Rectangle(0, 0, 1280, 720), new Color(1f, 1f, 1f, 0.5f));
            spriteBatch.Draw(gameOverMenuBackground, new Rectangle(menuXPosition, 240, gameOverMenuBackground.Width, gameOverMenuBackground.Height), Color.White);

            // Draw New High Score
            if(currentUFO.NewHighScore)
            {
                // The new high score banner appears only when the UFO's NewHighScore flag is set.
                spriteBatch.Draw(newHighScore, new Rectangle(515, 110, newHighScore.Width, newHighScore.Height), Color.White);
            }

            if (currentMenu.CurrentGameOverOption == Menu.GameOverOption.TryAgain)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 330, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Try Again",
                                360, Color.Red, spriteBatch);

                spriteBatch.Draw(quoteBoxLost, new Rectangle(210, 250, quoteBoxLost.Width, quoteBoxLost.Height), Color.White);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Try Again",
                                360, Color.White, spriteBatch);
            }

            if (currentMenu.CurrentGameOverOption == Menu.GameOverOption.Quit)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 370, highLight.Width, highLight.Height), Color.White);

                GameObject.DrawCentered(pausedSpriteFont, "Quit",
                                400, Color.Red, spriteBatch);

                spriteBatch.Draw(quoteBoxQuitGame, new Rectangle(760, 290, quoteBoxQuitGame.Width, quoteBoxQuitGame.Height), Color.White);
            }
            else
            {
                GameObject.DrawCentered(pausedSpriteFont, "Quit",
                                400, Color.White, spriteBatch);
            }

            // Draw copyright bar
            spriteBatch.Draw(copyRightBar, new Rectangle(0, 606, copyRightBar.Width, copyRightBar.Height), new Color(1f, 1f, 1f, 0.15f));

            // A faint bar at 15% opacity sits under the centred help line at y 610, the same bar
            // the title screen uses.
            GameObject.DrawCentered(versionSpriteFont, "Need help? Check out samplestudio.example/Abduction for tips!",
                                610, Color.White, spriteBatch);
        }

        /// <summary>
        /// Prints the UFO position, the frames per second rounded down with Math.Floor, and the
        /// music play state in red, stacked at y 160, 180 and 200 at x = 1100.
        /// </summary>
        private void DrawDebugInfo()
        {
            spriteBatch.DrawString(debugSpriteFont, currentUFO.Position.X.ToString() + ", " + currentUFO.Position.Y.ToString(), new Vector2(1100, 180), Color.Red);
            spriteBatch.DrawString(debugSpriteFont, "FPS: " + (Math.Floor(fps)).ToString(), new Vector2(1100, 160), Color.Red);
            spriteBatch.DrawString(debugSpriteFont, "Music State: " + currentMusic.CurrentPlayState.ToString(), new Vector2(1100, 200), Color.Red);
        }

        /// <summary>
        /// Draws the intro scene in this order: background, logo at its current Y, tractor beam,
        /// then the intro UFO, so the UFO is drawn over its beam.
        /// </summary>
        private void DrawIntro()
        {
            // Draw background
            spriteBatch.Draw(elnoRiaBackground, new Rectangle(0, 0, elnoRiaBackground.Width, elnoRiaBackground.Height), Color.White);

            // Draw logo
            spriteBatch.Draw(elnoRiaLogo, new Rectangle(200, Convert.ToInt32(elnoRiaLogoYPosition), elnoRiaLogo.Width, elnoRiaLogo.Height), Color.White);
            
            // Draw beam
            introUFO.DrawTractorBeam(spriteBatch, currentCamera);

            // Draw UFO
            introUFO.Draw(spriteBatch, currentCamera);

            // Draw black
            if(introTimer < 1.2f)
            {
                // Black alpha is 1 - (introTimer - 0.2): full at 0.2 seconds, 0.5 at 0.7 and zero
                // at 1.2, after which the overlay stops being drawn. Timer values below 0.2 give
                // an alpha above 1.
                Color opacity = new Color(1f, 1f, 1f, 1f - (introTimer - 0.2f));

                spriteBatch.Draw(black, new Rectangle(0, 0, 1280, 720), opacity);
            }
        }

        private void DrawTitleScreen()
        {
            // Draw Title Screen Background
            spriteBatch.Draw(earthTitle, new Rectangle(0, 0,
                                                          earthTitle.Width, earthTitle.Height),
                                                          Color.White);

            // Draw menu UFOs
            // Draw menu title
            DrawMenuBackground();

            // Start Text
            Rectangle startIconSource = new Rectangle(0, 0, pressStart.Width, pressStart.Height);
            // Half of the scaled prompt size is subtracted from the anchor so the prompt stays
            // centred on (640, 565) at any scale. For example, a 200-pixel-wide prompt at scale
            // 1.2 gives an offset of 120 and an X of 520.
            int startIconXOriginOffset = Convert.ToInt32(startButtonScale * pressStart.Width / 2);
            int startIconYOriginOffset = Convert.ToInt32(startButtonScale * pressStart.Height / 2);

            spriteBatch.Draw(copyRightBar, new Rectangle(0, 606, copyRightBar.Width, copyRightBar.Height), new Color(1f, 1f, 1f, 0.15f));

             GameObject.DrawCentered(versionSpriteFont, "Copyright 2010 Sample Studio",
                                610, Color.White, spriteBatch);

            GameObject.DrawFontWithShadow(versionSpriteFont, "v1.01", new Vector2(1000, 610), Color.White, spriteBatch);

            // The draw uses a zero origin and applies startButtonScale itself, which is why the
            // offsets above are computed from the scaled size.
            spriteBatch.Draw(pressStart, new Vector2(640 - startIconXOriginOffset, 565 - startIconYOriginOffset), startIconSource, Color.White, 0, Vector2.Zero, startButtonScale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Shared by the menu screens: the three background UFOs are drawn through the current
        /// camera, then the title text is drawn over them at TitlePosition, rounded to whole
        /// pixels.
        /// </summary>
        private void DrawMenuBackground()
        {
            // Draw 3 Background UFOs
            backgroundUFO1.Draw(spriteBatch, currentCamera);
            backgroundUFO2.Draw(spriteBatch, currentCamera);
            backgroundUFO3.Draw(spriteBatch, currentCamera);
            spriteBatch.Draw(titleText,
                new Rectangle(Convert.ToInt32(TitlePosition.X), Convert.ToInt32(TitlePosition.Y),
                                                          titleText.Width, titleText.Height),
                                                          Color.White);
        }

        #endregion Draw
    }


}
