/*
 * Drives Score Attack mode through a fixed chain of stages, and runs the per-frame update for the
 * menu-style screens: help, credits, buy, other games, story intro, ending, thanks, quit and exit
 * confirmations, and awardments. Score Attack switches between wave stages and boss stages. A wave
 * stage ends when its kill tally passes 20. A boss stage ends once no boss of its type is Active,
 * which also resets the UFO's kill and abduction counters. The screen handlers share
 * `currentGameObject.CurrentGameState`: each one writes the next state, and most use `inGame` to
 * choose between returning to the main menu or to the running game. The storage device picked in
 * `FindStorageDevice` is kept in a field and passed to the high-score saving and UFO updates.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Abduction
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //Used for updating Score Attack mode
        private void UpdateScoreAttack(float elapsedTime)
        {
            //Slows down the message saying "you can't go to the next area in the game
            //if you've just played the trial version"
            if (trialMessageTimer > 0)
            {
                // Counts down by the frame's elapsed time while positive. Stops once at or below
                // zero, so a fresh value of 5 lasts until 5 has been subtracted.
                trialMessageTimer -= elapsedTime;
            }
            //Switching on the current ScoreAttack game state
            switch (currentGameObject.CurrentScoreAttackGameState)
            {
                //start with farmers
                case GameObject.ScoreAttackGameState.Farmers:                   
                    //Make sure the farmers are active
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Wave stage. The listed types are the farm wave: any of them sitting
                        // Disabled is switched to Active. Every other type that is not Active is
                        // forced to Disabled, so enemies already on screen finish normally while
                        // nothing new of another type joins. This also keeps the pickup truck
                        // Disabled, which the activation below relies on.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Farmer1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Farmer2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cow1 ||
                             currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cow2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.RedBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.BlueBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Chicken1)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Active;                               
                            }                            
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    // Kill tally for the wave: half the abductions plus the direct kills. For
                    // example, 10 abductions and 16 kills give 5 + 16 = 21, which passes the
                    // strict "> 20" test and moves on. 10 abductions and 15 kills give exactly 20
                    // and do not.
                    int deadEnemies = Convert.ToInt32((currentUFO.AbductionCounter / 2) + currentUFO.KilledCounter);
                    if (deadEnemies > 20)
                    {
                        // Only a truck that is still Disabled is activated. An Active one is left
                        // as it is, and a Dead one is not revived. The counters are not reset
                        // here, only when the boss stage ends.
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.PickupTruck;
                        for (int i = 0; i < currentEnemies.Count(); i++)
                        {
                            if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PickupTruck)
                            {
                                if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                                {
                                    currentEnemies[i].CurrentStatus = Enemy.Status.Active;
                                }
                            }
                        }
                    }
                    break;
                //Pickuptruck stage
                case GameObject.ScoreAttackGameState.PickupTruck:
                    // Boss stage. Every non-truck enemy that is not Active is disabled, so only
                    // the truck and any leftover active wave enemies remain in play.
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.PickupTruck)
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    // The stage ends on the first frame where no truck is Active. Any other
                    // status, Dead or Disabled, counts as gone.
                    bool isPickupTruckAlive = false;
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PickupTruck &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            isPickupTruckAlive = true;
                            break;
                        }
                    }
                    if (!isPickupTruckAlive)
                    {
                        //If trial, make them try the game over again
                        if (Guide.IsTrialMode)
                        {
                            // Trial players are sent back to the start of the chain instead of
                            // reaching Jocks. The timer is set to 5 and counts down at the top of
                            // this method on later calls.
                            trialMessageTimer = 5;
                            currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Farmers;
                        }
                        else
                        {
                            currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Jocks;
                        }                       
                        // Resetting both counters gives the next wave stage a fresh tally starting
                        // from 0.
                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;
                //Jocks
                case GameObject.ScoreAttackGameState.Jocks:
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Jocks wave. Unlike the farm wave, listed types found Disabled are set to
                        // Dead rather than Active. Unlisted types that are not Active are disabled
                        // as in the other stages.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Jock1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Jock2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Bat1)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    // Same tally rule as the farm wave: more than 20 of abductions/2 + kills moves
                    // on to the mascot.
                    deadEnemies = Convert.ToInt32((currentUFO.AbductionCounter / 2) + currentUFO.KilledCounter);
                    if (deadEnemies > 20)
                    {
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Mascot;
                        for (int i = 0; i < currentEnemies.Count(); i++)
                        {
                            // The mascot is made Active whatever its current status. It is placed
                            // on the opposite side of the level from the UFO: a UFO at X = 3500 (>
                            // 3200) puts it at X = 1200, and a UFO at X = 2000 puts it at X =
                            // 4400. Y is kept.
                            if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Mascot1)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Active;
                                if (currentUFO.Position.X > 3200)
                                {
                                    currentEnemies[i].Position = new Vector2(1200, currentEnemies[i].Position.Y);
                                }
                                else
                                {
                                    currentEnemies[i].Position = new Vector2(4400, currentEnemies[i].Position.Y);
                                }
                            }
                        }
                    }
                    break;
                //Mascot
                case GameObject.ScoreAttackGameState.Mascot:
                    // Boss stage for the mascot, with the same disable-others and "no Active
                    // mascot ends the stage" rules as the truck stage.
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.Mascot1)
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    bool isMascotAlive = false;
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Mascot1 &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            isMascotAlive = true;
                            break;
                        }
                    }
                    if (!isMascotAlive)
                    {
                        // The mascot stage has no trial-mode branch. Trial play never gets here
                        // because the truck stage loops trial players back to Farmers.
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Police;
                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;
                //Police
                case GameObject.ScoreAttackGameState.Police:
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Police wave: townsfolk, police and both birds. Disabled members are set
                        // to Dead, and everything else not Active is disabled.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownLady1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownLady2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownMan1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.TownMan2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.BlueBird ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.RedBird)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    // More than 20 of abductions/2 + kills moves on to the helicopter stage.
                    deadEnemies = Convert.ToInt32((currentUFO.AbductionCounter / 2) + currentUFO.KilledCounter);
                    if (deadEnemies > 20)
                    {
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Helicopter;
                        for (int i = 0; i < currentEnemies.Count(); i++)
                        {
                            // Unlike the mascot, the helicopter is only activated and repositioned
                            // if it is currently Disabled. The wave stages keep it Disabled while
                            // it is inactive.
                            if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                            {
                                if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                                {
                                    currentEnemies[i].CurrentStatus = Enemy.Status.Active;

                                    // Opposite-side placement: a UFO past X = 3200 puts the
                                    // helicopter at X = 1200, otherwise at X = 4400. Y is kept.
                                    if (currentUFO.Position.X > 3200)
                                    {
                                        currentEnemies[i].Position = new Vector2(1200, currentEnemies[i].Position.Y);
                                    }
                                    else
                                    {
                                        currentEnemies[i].Position = new Vector2(4400, currentEnemies[i].Position.Y);
                                    }
                                }
                            }
                        }
                    }
                    break;
                //Helicopter
                case GameObject.ScoreAttackGameState.Helicopter:
                    // Helicopter boss stage. It follows the same pattern as the other boss stages
                    // and advances to the army soldiers when no PoliceHelicopter is Active.
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.PoliceHelicopter)
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    bool isPoliceHeloAlive = false;
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.PoliceHelicopter &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            isPoliceHeloAlive = true;
                            break;
                        }
                    }
                    if (!isPoliceHeloAlive)
                    {
                        // The counters reset so the army wave's tally starts at 0.
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.ArmySoldiers;
                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                    }
                    break;
                //Army Soldier
                case GameObject.ScoreAttackGameState.ArmySoldiers:
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        // Army wave: both soldier types and Alien1. Disabled members are set to
                        // Dead, and all other non-Active enemies are disabled.
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Alien1)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    // More than 20 of abductions/2 + kills moves on to the tank stage.
                    deadEnemies = Convert.ToInt32((currentUFO.AbductionCounter / 2) + currentUFO.KilledCounter);
                    if (deadEnemies > 20)
                    {
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Tank;
                        for (int i = 0; i < currentEnemies.Count(); i++)
                        {
                            // The tank follows the helicopter rule: it is activated only from
                            // Disabled, then placed at X = 1200 or X = 4400 depending on whether
                            // the UFO is past X = 3200.
                            if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Tank1)
                            {
                                if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                                {
                                    currentEnemies[i].CurrentStatus = Enemy.Status.Active;

                                    if (currentUFO.Position.X > 3200)
                                    {
                                        currentEnemies[i].Position = new Vector2(1200, currentEnemies[i].Position.Y);
                                    }
                                    else
                                    {
                                        currentEnemies[i].Position = new Vector2(4400, currentEnemies[i].Position.Y);
                                    }
                                }
                            }
                        }
                    }
                    break;
                //Tank
                case GameObject.ScoreAttackGameState.Tank:
                    // Tank boss stage. Non-tank enemies that are not Active are disabled, and the
                    // stage ends when no Tank1 is Active.
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType != Enemy.EnemyType.Tank1)
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    bool isTankAlive = false;
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Tank1 &&
                            currentEnemies[i].CurrentStatus == Enemy.Status.Active)
                        {
                            isTankAlive = true;
                            break;
                        }
                    }
                    if (!isTankAlive)
                    {
                        // Entering Final also marks the Score Attack completion awardment. Final
                        // has no exit in this switch, so this is the last stage transition.
                        currentGameObject.CurrentScoreAttackGameState = GameObject.ScoreAttackGameState.Final;
                        currentUFO.KilledCounter = 0;
                        currentUFO.AbductionCounter = 0;
                        currentAwardments.ScoreAttackComplete = true;
                    }
                    break;
                //Final
                case GameObject.ScoreAttackGameState.Final:
                    // Final stage: a mixed group of soldiers, cheerleaders and Policeman2.
                    // Disabled members are set to Dead and all other non-Active enemies are
                    // disabled. No tally is checked, so play continues in this stage indefinitely.
                    for (int i = 0; i < currentEnemies.Count(); i++)
                    {
                        if (currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.ArmySoldier2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader1 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Cheerleader2 ||
                            currentEnemies[i].CurrentEnemyType == Enemy.EnemyType.Policeman2)
                        {
                            if (currentEnemies[i].CurrentStatus == Enemy.Status.Disabled)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Dead;
                            }
                        }
                        else
                        {
                            if (currentEnemies[i].CurrentStatus != Enemy.Status.Active)
                            {
                                currentEnemies[i].CurrentStatus = Enemy.Status.Disabled;
                            }
                        }
                    }
                    break;
            }
        }
        //Function to find a storage device
        //I don't want to have extra load times, so save the device when it's set.
        private void FindStorageDevice(IAsyncResult result)
        {
            // Used as the completion callback of the storage device selector. The result is stored
            // even when null, so a cancelled selection leaves `storageDevice` null and only
            // `storageDeviceSelected` stays unset.
            storageDevice = Guide.EndShowStorageDeviceSelector(result);
            try
            {
                if (storageDevice != null)
                {
                    this.storageDeviceSelected = true;
                }
                else
                {
                    // A null device means no device was chosen. The message is shown for
                    // `FILE_SAVE_INITIAL_TIME` by resetting `fileSaveErrorTimer`.
                    fileSaveMessage = "You must select a storage device.";
                    fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                }
            }
            catch (Exception)
            {
                fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                fileSaveMessage = "Error selecting storage device.";
            }
        }
        //Function to update the Help menu
        private void UpdateHelp(GameTime gameTime)
        {
            // The menu background keeps animating on every call, whether or not a button was
            // pressed.
            UpdateMenuBackground(gameTime);
            //If the user hits the A button, go to the next Help Screen
            if (AllAButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                // Pages cycle 1, 2, 3 and back to 1: pressing A on page 3 raises the page to 4,
                // which is immediately wrapped to 1.
                currentGameObject.HelpPage++;
                if (currentGameObject.HelpPage > 3)
                {
                    currentGameObject.HelpPage = 1;
                }
            }
            //If the user hits the back or B button, head back to the MainMenu/Ingame Menu.
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                // `inGame` decides where the screen returns. From the pause menu it goes back to
                // the running game, otherwise to the main menu. The same rule is used by most
                // screens in this class.
                if (!inGame)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
        }
        //Function to update the Credits Page/Crawl
        private void UpdateCredits(GameTime gameTime)
        {
            UpdateMenuBackground(gameTime);
            // The crawl moves upward by `CREDIT_SPEED` units per second of frame time until its Y
            // position falls to `CREDIT_MAX_POSITION` or below. Moving by elapsed seconds keeps
            // the scroll rate independent of frame rate.
            if (creditsYPosition > CREDIT_MAX_POSITION)
            {
                float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
                creditsYPosition -= elapsedTime * CREDIT_SPEED;
            }
            else
            {
                // When the crawl finishes, its position is put back to 740 so the next showing
                // starts from the same place.
                creditsYPosition = 740;
                // The same crawl serves two states. Credits returns to the menu or game, while any
                // other state, such as the ending credits, goes on to ThanksForPlaying.
                if (currentGameObject.CurrentGameState == GameObject.GameState.Credits)
                {
                    soundBank.PlayCue("Descending");
                    if (!inGame)
                    {
                        currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                    }
                    else
                    {
                        currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                    }
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.ThanksForPlaying;
                }
            }
            // Skipping with Back or B only works in the Credits state, so the ending crawl cannot
            // be skipped. The position is reset here too so an early exit does not resume
            // mid-crawl next time.
            if ((AllBackButtonPressed() || AllBButtonPressed()) && currentGameObject.CurrentGameState == GameObject.GameState.Credits)
            {
                soundBank.PlayCue("Descending");
                creditsYPosition = 740;
                if (!inGame)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
        }
        //Function to update the BuyNow screen
        private void UpdateBuyNow(GameTime gameTime)
        {
            // Once the game is no longer in trial mode, the buy screen has nothing to offer and
            // leaves on the first update, returning to the menu or the game.
            if (!Guide.IsTrialMode)
            {
                if (!inGame)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
                return;
            }
            // `LiveRequired` counts down by elapsed seconds while positive. It is set to 3
            // whenever a purchase attempt is refused below.
            if (LiveRequired > 0)
            {
                float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
                LiveRequired -= elapsedTime;
            }
            UpdateMenuBackground(gameTime);
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                // Trial mode was true at the top of this method, so this branch sends the player
                // to the main menu rather than back into the trial game.
                if (!inGame || Guide.IsTrialMode)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
            if (AllAButtonPressed())
            {
                // The purchase is attempted only for the signed-in gamer whose index equals
                // `lastPlayerIndex`. If no such gamer is signed in, the loop never matches and the
                // buzzer and 3-second message follow below.
                bool playerFound = false;
                foreach (SignedInGamer player in SignedInGamer.SignedInGamers)
                {
                    if (player.PlayerIndex == lastPlayerIndex)
                    {
                        playerFound = true;
                        // A matching gamer who lacks Live sign-in or purchase rights gets the
                        // buzzer and `LiveRequired = 3` instead of the marketplace.
                        if (CanPlayerBuyGame(player.PlayerIndex))
                        {
                            soundBank.PlayCue("ItemSelected");
                            // Opens the platform marketplace for that player and drops back to the
                            // main menu. `lastPlayerIndex` is read with `.Value`, so it must hold
                            // an index here; a match was only found because it equalled a real
                            // player's index.
                            Guide.ShowMarketplace(lastPlayerIndex.Value);
                            currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                        }
                        else
                        {
                            soundBank.PlayCue("NastyBuzzer");
                            LiveRequired = 3;
                        }
                        break;
                    }
                }
                if (!playerFound)
                {
                    soundBank.PlayCue("NastyBuzzer");
                    LiveRequired = 3;
                }
            }
        }
        /// <summary>
        /// Checks three conditions in order and stops at the first that fails. There must be a
        /// signed-in gamer at that controller index (a null entry means nobody is signed in there),
        /// that gamer must be signed in to Live, and their privileges must allow purchasing
        /// content.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            SignedInGamer signedInGamer = SignedInGamer.SignedInGamers[player];
            if (signedInGamer == null) return false;
            if (!signedInGamer.IsSignedInToLive) return false;
            return signedInGamer.Privileges.AllowPurchaseContent;
        }
        //Function to update the OtherGames screen
        private void UpdateOtherGames(GameTime gameTime)
        {
            // This screen only animates the background and waits for Back or B to return to the
            // menu or game.
            UpdateMenuBackground(gameTime);
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                if (!inGame)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
        }
        //Function to update the Story Mode intro
        private void UpdateStoryGameIntro(GameTime gameTime)
        {
            UpdateMenuBackground(gameTime);
            // Drives the demo UFO of the intro scene with the current level's blocks, collision
            // rectangles and enemies. The `false` flag and the other arguments are passed through
            // unchanged to the UFO's update.
            storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, this.soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel,storageDevice);
            introAlien.UpdateIntro(gameTime);
            // Scripted timeline from the alien's intro clock. The three checks are independent and
            // all run every frame, so order matters. At `IntroTime` 8 the beam is on. At 10 it is
            // set true and then false on the same frame, so it stays off. From 11 on, the UFO is
            // also given speed (900, -200), moving right and up.
            if (introAlien.IntroTime > 7)
            {
                storyIntroUFO.UseTractorBeam = true;
            }
            if (introAlien.IntroTime > 9.5)
            {
                storyIntroUFO.UseTractorBeam = false;
            }
            if (introAlien.IntroTime > 11)
            {
                storyIntroUFO.Speed = new Vector2(900, -200);
            }
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                // Skipping with Back or B resets both intro actors so the scene replays from the
                // start next time, then opens level selection and prepares it with
                // `StartSelectLevel`.
                soundBank.PlayCue("Descending");
                storyIntroUFO.ResetStoryIntroUFO();
                introAlien.ResetIntro();
                currentGameObject.CurrentGameState = GameObject.GameState.SelectLevel;
                StartSelectLevel();
            }
            if (CurrentUserAPress())
            {
                soundBank.PlayCue("ItemSelected");
                // Accepting resets the intro actors and the player's UFO before the story game is
                // preloaded, so the new game does not start with intro state.
                storyIntroUFO.ResetStoryIntroUFO();
                introAlien.ResetIntro();
                currentUFO.Reset();
                currentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
            }
        }
        //Function to update the ending
        private void UpdateEnding(GameTime gameTime)
        {
            UpdateMenuBackground(gameTime);
            // The ending scene reuses the intro UFO, updated with the same arguments as in the
            // intro.
            storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, this.soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel,storageDevice);
            if (CurrentUserAPress())
            {
                soundBank.PlayCue("ItemSelected");
                // EndingCredits is a state other than Credits, so when that crawl ends
                // `UpdateCredits` sends the player to ThanksForPlaying instead of back to a menu.
                currentGameObject.CurrentGameState = GameObject.GameState.EndingCredits;
            }
        }
        //Function to update the Thanks for playing page
        private void UpdateThanksForPlaying(GameTime gameTime)
        {
            // After the thanks screen, an A press always goes to the main menu, whatever `inGame`
            // says.
            storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, this.soundBank, currentLevel.CollissionRectangles, currentEnemies, false, currentGameObject.ScoreAttack, currentHighScoreObject, currentLevel,storageDevice);
            UpdateMenuBackground(gameTime);
            if (CurrentUserAPress())
            {
                soundBank.PlayCue("ItemSelected");
                currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
            }
        }
        //Function used to update the "Are you sure you want to quit?" screen
        private void UpdateQuitConfirmation(GameTime gameTime)
        {
            UpdateMenuBackground(gameTime);
            // Declining the quit returns to the game with `Paused` set, so play does not resume
            // the instant the dialog closes.
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                currentGameObject.Paused = true;
            }
            if (AllAButtonPressed())
            {
                // Confirming the quit saves the score before `ResetGame` runs, so the score is
                // read from `currentUFO` before anything the reset does to it. Clearing `inGame`
                // makes later screens return to the main menu instead of the game.
                soundBank.PlayCue("ItemSelected");
                currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                SaveHighScoreNow();
                inGame = false;
                this.ResetGame(gameTime);
                // The in-game menu cursor is put back on Resume for the next game, and the music
                // is stopped, switched to song 6 and restarted for the menu.
                currentMenu.CurrentInGameOption = Menu.InGameMenuOption.Resume;
                currentMusic.Stop();
                currentMusic.SetSong(6);
                currentMusic.Play();
            }
        }
        //Function used to save the high score when the user hits "Save and Quit" from the menu
        private void SaveHighScoreNow()
        {
            // Scores of zero or less are never stored, so quitting before scoring writes nothing.
            if (currentUFO.Points > 0)
            {
                try
                {
                    HighScoreInstance newScore = new HighScoreInstance();
                    newScore.Score = currentUFO.Points;
                    // `CurrentPlayerIndex` must hold a value here, since `.Value` is read
                    // directly. If nobody is signed in at that index, the entry is recorded as
                    // "Guest" instead of a gamertag.
                    if (Gamer.SignedInGamers[currentUFO.CurrentPlayerIndex.Value] != null)
                    {
                        newScore.PlayerName = Gamer.SignedInGamers[currentUFO.CurrentPlayerIndex.Value].Gamertag;
                    }
                    else
                    {
                        newScore.PlayerName = "Guest";
                    }
                    // The flag copied from the current game decides which local table the score
                    // goes into, and is also kept on the entry itself.
                    newScore.ScoreAttack = currentGameObject.ScoreAttack;                    
                    newScore.ScoreDate = DateTime.Now;
                    newScore.IsLocal = true;
                    if (currentGameObject.ScoreAttack)
                    {
                        // The score is added to the in-memory table and then that table is written
                        // to the chosen storage device. Only the table for the current mode is
                        // saved.
                        currentHighScoreObject.LocalScoreAttackScores.AddNewScore(newScore,storageDevice);
                        currentHighScoreObject.SaveLocalScoreAttackScores(storageDevice);
                    }
                    else
                    {
                        currentHighScoreObject.LocalStoryModeScores.AddNewScore(newScore,storageDevice);
                        currentHighScoreObject.SaveLocalStoryModeScores(storageDevice);
                    }
                }
                catch (Exception)
                {
                    // Any failure while building, adding or saving the score is caught and shown
                    // as a timed message, so quitting still completes.
                    fileSaveMessage = "Unable to save high score.";
                    fileSaveErrorTimer = FILE_SAVE_INITIAL_TIME;
                }
            }
        }
        //Function used to update the "Are you sure you want to exit?" screen        
        private void UpdateExitConfirmation(GameTime gameTime)
        {
            UpdateMenuBackground(gameTime);
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
            }
            if (AllAButtonPressed())
            {
                soundBank.PlayCue("ItemSelected");
                // Confirming exit closes the game immediately. Back or B instead returns to the
                // main menu, since this dialog is only reached from there.
                this.Exit();
            }
        }
        /// <summary>
        /// Predicate over game components that matches only `HighscoreComponent` instances, in a
        /// form that suits filtering a component collection.
        /// </summary>
        protected static bool FilterHighscore(IGameComponent gc)
        {
            return gc is HighscoreComponent;
        }        
        //Function used to update the awardments screen.  Much like the credits screen, except
        //we want it to break earlier if they hit back or B
        private void UpdateAwardments(GameTime gameTime)
        {
            // Only Back or B leaves this screen, returning to the main menu or the running game
            // according to `inGame`.
            UpdateMenuBackground(gameTime);
            if (AllBackButtonPressed() || AllBButtonPressed())
            {
                soundBank.PlayCue("Descending");
                if (!inGame)
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
                }
                else
                {
                    currentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
                }
            }
        }
    }
}
