/*
 * Drives the real game through GameRun scripts and the virtual controller to check level contents,
 * moving on between levels, the trial and full-version endings, awardments, game over, quitting
 * from pause, shield hits and score attack waves. Each test points storage at a fresh temporary
 * folder, plays until the script's last step holds, then reads saved files under that folder or
 * inspects private game fields by reflection. Some steps skip real play by writing fields such as
 * points, health or the completed-events flag. Tests that need the full version turn trial
 * simulation off and set it back to true in finally, because the setting is static and the trial
 * test runs with it on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Abduction.Tests
{
    // Levels, their end, game over, pause and score attack, played through the stand-in controller.
    public class GameplayTests
    {
        /// <summary>
        /// Short alias for reading a field of the game by name.
        /// </summary>
        private static T F<T>(Game1 game, string name)
        {
            return GameRun.Field<T>(game, name);
        }

        /// <summary>
        /// Sets the level number on the game object and then calls the game's private
        /// LoadStoryLevel by reflection.
        /// </summary>
        private static void LoadStoryLevel(Game1 game, int level)
        {
            GameObject gameObject = GameRun.GameObjectOf(game);
            gameObject.CurrentLevelNumber = level;
            // Level 6 is loaded as the score attack level; any other number loads a story level.
            gameObject.ScoreAttack = level == 6;
            // Invoke passes no arguments, so the method must take none; if the name does not
            // match, GetMethod returns null and this line throws.
            typeof(Game1).GetMethod("LoadStoryLevel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
        }

        /// <summary>
        /// Counts enemies whose type is any of the given ones; with no types given the count is
        /// zero.
        /// </summary>
        private static int Count(Enemies enemies, params Enemy.EnemyType[] types)
        {
            return enemies.Count(e => types.Contains(e.CurrentEnemyType));
        }

        /// <summary>
        /// The same count for level blocks, by BlockID.
        /// </summary>
        private static int Blocks(Level level, params int[] ids)
        {
            return level.LevelBlocks.Count(b => ids.Contains(b.BlockID));
        }

        /// <summary>
        /// Runs once per level file 1 to 6, each in a fresh game reached through the main menu
        /// before the level is loaded directly.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        public void LevelFileHoldsWhatItsObjectivesNeed(int level)
        {
            GameRun.NewStorage();
            Game1 game = GameRun.Play(run => run.ToMainMenu().Then(g => { LoadStoryLevel(g, level); return true; }));
            Enemies enemies = F<Enemies>(game, "currentEnemies");
            Level current = F<Level>(game, "currentLevel");
            Events events = F<Events>(game, "currentEvents");
            // Every level needs a floor rectangle at y 1120 reaching from x 0 or less to 6400 or
            // more.
            Assert.Contains(current.CollissionRectangles, r => r.Y == 1120 && r.X <= 0 && r.Right >= 6400);
            // Takes the status of the first enemy of a type; First throws, failing the test, when
            // the level has none.
            Func<Enemy.EnemyType, Enemy.Status> status = type => enemies.First(e => e.CurrentEnemyType == type).CurrentStatus;
            switch (level)
            {
                case 1:
                    Assert.True(events.CurrentWayAreas.Count(w => w.WayAreaEvent == Event.EventType.FlyToBoxes) >= 1);
                    Assert.True(Blocks(current, 20, 21, 22) >= 5);
                    Assert.True(Count(enemies, Enemy.EnemyType.Alien1) >= 11);
                    break;
                case 2:
                    Assert.True(Count(enemies, Enemy.EnemyType.BlueBird, Enemy.EnemyType.RedBird, Enemy.EnemyType.Bat1) >= 5);
                    Assert.True(Count(enemies, Enemy.EnemyType.Cow1, Enemy.EnemyType.Cow2) >= 10);
                    Assert.True(Count(enemies, Enemy.EnemyType.Farmer1, Enemy.EnemyType.Farmer2) >= 5);
                    Assert.True(Blocks(current, 3) >= 3 && Blocks(current, 5) >= 1);
                    Assert.Equal(Enemy.Status.Disabled, status(Enemy.EnemyType.PickupTruck));
                    break;
                case 3:
                    Assert.True(Blocks(current, 7) >= 1 && Blocks(current, 5) >= 3);
                    Assert.True(Count(enemies, Enemy.EnemyType.Cheerleader1, Enemy.EnemyType.Cheerleader2) >= 10);
                    Assert.True(Count(enemies, Enemy.EnemyType.Jock1, Enemy.EnemyType.Jock2) >= 10);
                    Assert.Equal(Enemy.Status.Disabled, status(Enemy.EnemyType.Mascot1));
                    break;
                case 4:
                    Assert.True(Count(enemies, Enemy.EnemyType.TownLady1, Enemy.EnemyType.TownLady2, Enemy.EnemyType.TownMan1, Enemy.EnemyType.TownMan2) >= 10);
                    Assert.True(Count(enemies, Enemy.EnemyType.Policeman1, Enemy.EnemyType.Policeman2) >= 10);
                    Assert.True(Blocks(current, 9) >= 6);
                    Assert.DoesNotContain(current.LevelBlocks, b => b.Position.Y < 880);
                    Assert.Equal(Enemy.Status.Disabled, status(Enemy.EnemyType.PoliceHelicopter));
                    break;
                case 5:
                    Assert.True(Count(enemies, Enemy.EnemyType.Turrent1) >= 1);
                    Assert.True(Count(enemies, Enemy.EnemyType.ArmySoldier1, Enemy.EnemyType.ArmySoldier2) >= 10);
                    // Single requires exactly one bunker; at least ten aliens must come before it
                    // in the enemy list.
                    int bunker = enemies.IndexOf(enemies.Single(e => e.CurrentEnemyType == Enemy.EnemyType.Bunker));
                    Assert.True(enemies.Take(bunker).Count(e => e.CurrentEnemyType == Enemy.EnemyType.Alien1) >= 10);
                    Assert.Equal(Enemy.Status.Disabled, status(Enemy.EnemyType.Tank1));
                    Assert.Equal(UFO.Status.Active, F<UFO>(game, "rescueUFO").CurrentStatus);
                    break;
                case 6:
                    foreach (Enemy.EnemyType type in new[] { Enemy.EnemyType.Farmer1, Enemy.EnemyType.Cow1, Enemy.EnemyType.Chicken1,
                        Enemy.EnemyType.PickupTruck, Enemy.EnemyType.Jock1, Enemy.EnemyType.Cheerleader1, Enemy.EnemyType.Bat1,
                        Enemy.EnemyType.Mascot1, Enemy.EnemyType.Policeman1, Enemy.EnemyType.TownLady1, Enemy.EnemyType.TownMan1,
                        Enemy.EnemyType.PoliceHelicopter, Enemy.EnemyType.ArmySoldier1, Enemy.EnemyType.Alien1, Enemy.EnemyType.Tank1 })
                        Assert.True(Count(enemies, type) >= 1, type + " missing");
                    break;
            }
        }

        // Story mode from the main menu into level 1 with its briefing skipped.
        private static GameRun IntoLevelOne(GameRun run)
        {
            // Waits for the level-select slide to stop before confirming, skips the intro and then
            // waits until the intro fade has reached zero.
            return run.ToMainMenu()
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.SelectLevel)
                .Then(g => !F<bool>(g, "selectMovingRight"))
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.StoryGameIntro)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.NormalGame)
                .Then(g => F<float>(g, "normalLevelIntroFade") <= 0);
        }

        // Score attack from the main menu, once its intro has faded.
        private static GameRun IntoScoreAttack(GameRun run)
        {
            // Open presses Down one time fewer than ScoreAttack's enum value, starting from Story
            // Mode.
            return run.ToMainMenu()
                .Open(Menu.MainMenuOption.ScoreAttack)
                .WaitFor(GameObject.GameState.NormalGame)
                .Then(g => F<float>(g, "normalLevelIntroFade") <= 0);
        }

        // Pushes the left stick towards where the UFO's centre should be; true once it is near.
        private static bool Steer(UFO ufo, float x, float y)
        {
            // The UFO's centre is taken as its position plus 75,37. A UFO at 1000,700 steering to
            // 1100,770 has an offset of 25,33, so Right and Down are tapped, and it is not yet
            // near because 25 is not under 20.
            Vector2 offset = new Vector2(x, y) - (ufo.Position + new Vector2(75, 37));
            if (Math.Abs(offset.X) > 10)
                VirtualGamePad.Tap(offset.X > 0 ? Keys.Right : Keys.Left);
            if (Math.Abs(offset.Y) > 10)
                VirtualGamePad.Tap(offset.Y > 0 ? Keys.Down : Keys.Up);
            // Near means under 20 pixels across and under 60 vertically, both wider than the
            // 10-pixel dead zone, so the UFO can count as near while still being nudged.
            return Math.Abs(offset.X) < 20 && Math.Abs(offset.Y) < 60;
        }

        // Level 1 played through with the stand-in controller alone, as a player reading the screen:
        // fly to the way areas, turbo, lift rocks and abduct aliens with the beam, flash-bomb a crowd.
        [Fact]
        public void PlayingLevelOneThroughFliesOnToLevelTwoAndSavesIt()
        {
            // Counts frames spent near a crowd so B is tapped on every 60th of them.
            int bombWait = 0;
            string storage = GameRun.NewStorage();
            // Turned off for this run only; finally turns it back on whatever the outcome.
            Guide.SimulateTrialMode = false;
            try
            {
                GameRun.Play(run => IntoLevelOne(run)
                    .Then(g =>
                    {
                        UFO ufo = F<UFO>(g, "currentUFO");
                        Events events = F<Events>(g, "currentEvents");
                        // Until every event is complete the step returns false and runs again the
                        // next frame.
                        if (events.EventsComplete)
                            return true;
                        // While a message box shows, B is tapped only once the box has reached
                        // position 128 or more, and no steering happens.
                        if (events.DisplayMessageBox)
                        {
                            if (events.MessageBoxPosition >= 128)
                                VirtualGamePad.Tap(Keys.B);
                            return false;
                        }
                        Enemies enemies = F<Enemies>(g, "currentEnemies");
                        switch (events[events.CurrentEvent].CurrentEvent)
                        {
                            case Event.EventType.FlyToBoxes:
                                // Heads for the first way area not yet activated; once all are,
                                // nothing is tapped.
                                WayArea area = events.CurrentWayAreas.FirstOrDefault(w => !w.Activated);
                                if (area != null)
                                    Steer(ufo, area.WayAreaRectangle.Center.X, area.WayAreaRectangle.Center.Y);
                                break;
                            case Event.EventType.UseTurbo:
                                VirtualGamePad.Tap(Keys.Y);
                                // Turbo points towards x 3200: right while the UFO is left of it,
                                // left otherwise.
                                VirtualGamePad.Tap(ufo.Position.X < 3200 ? Keys.Right : Keys.Left);
                                break;
                            case Event.EventType.PickUpRocks:
                                // The rock nearest the UFO horizontally, among those not yet
                                // picked up and left of x 6000; First throws when none remain.
                                Block rock = F<Level>(g, "currentLevel").LevelBlocks.Where(b => !b.PickedUp && b.Position.X < 6000)
                                    .OrderBy(b => Math.Abs(b.Position.X - ufo.Position.X)).First();
                                // Aims at the rock's middle at height 770 and taps A only once the
                                // UFO is near.
                                if (Steer(ufo, rock.Position.X + rock.Width / 2, 770))
                                    VirtualGamePad.Tap(Keys.A);
                                break;
                            case Event.EventType.PickUpAliens:
                                // Only active enemies between x 100 and 6000 are candidates,
                                // nearest first.
                                Enemy alien = enemies.Where(e => e.CurrentStatus == Enemy.Status.Active && e.Position.X > 100 && e.Position.X < 6000)
                                    .OrderBy(e => Math.Abs(e.Position.X - ufo.Position.X)).First();
                                if (Steer(ufo, alien.Position.X + alien.Width / 2, 770))
                                    VirtualGamePad.Tap(Keys.A);
                                break;
                            case Event.EventType.FlashBomb:
                                // Picks the active enemy with the most active enemies within 800
                                // pixels horizontally, counting itself; every candidate scans the
                                // whole list, so the cost grows with the square of the enemy
                                // count.
                                Enemy crowd = enemies.Where(e => e.CurrentStatus == Enemy.Status.Active)
                                    .OrderByDescending(e => enemies.Count(o => o.CurrentStatus == Enemy.Status.Active && Math.Abs(o.Position.X - e.Position.X) < 800)).First();
                                // Because && short-circuits, bombWait grows only on frames when
                                // the UFO is near, and B fires on every 60th of those.
                                if (Steer(ufo, crowd.Position.X, 770) && ++bombWait % 60 == 0)
                                    VirtualGamePad.Tap(Keys.B);
                                break;
                        }
                        return false;
                    })
                    .Press(Keys.X)
                    .Then(g => F<UFO>(g, "currentUFO").CurrentStatus == UFO.Status.FlyToNextLevel)
                    .Then(g => GameRun.GameObjectOf(g).CurrentLevelNumber == 2)
                    .WaitFor(GameObject.GameState.NormalGame), 36000);
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
            // The highest level reached is saved as the text 2 in HighLevel.sav in the container
            // folder; Trim drops the line end.
            Assert.Equal("2", File.ReadAllText(Path.Combine(storage, "AbductionAction", "HighLevel.sav")).Trim());
        }

        // Stands in for finishing every objective of the given level, then flies off with X.
        private static GameRun FlyOffFrom(GameRun run, int level)
        {
            // Waits for the briefing box to reach 128, the same threshold the level-one play uses
            // before tapping B.
            return run.Then(g => F<Events>(g, "currentEvents").MessageBoxPosition >= 128)
                .Press(Keys.B) // closes the commander's briefing
                .Then(g =>
                {
                    // Writes the level number and the points and marks every event complete, so X
                    // leaves as if the given level were finished.
                    GameRun.GameObjectOf(g).CurrentLevelNumber = level;
                    F<UFO>(g, "currentUFO").Points = 4321;
                    F<Events>(g, "currentEvents").EventsComplete = true;
                    return true;
                })
                .Press(Keys.X)
                .Then(g => F<UFO>(g, "currentUFO").CurrentStatus == UFO.Status.FlyToNextLevel);
        }

        [Fact]
        public void InTrialLeavingLevelTwoSavesTheScoreAndOffersToBuy()
        {
            string storage = GameRun.NewStorage();
            // Trial simulation stays on here, so leaving level 2 must lead to BuyNow.
            GameRun.Play(run => FlyOffFrom(IntoLevelOne(run), 2).WaitFor(GameObject.GameState.BuyNow));
            // The first line of the story table must begin with the guest name and the 4321 points
            // set in FlyOffFrom.
            Assert.StartsWith("Guest;4321;", File.ReadAllLines(Path.Combine(storage, "AbductionAction", "StoryModeScores.sav"))[0]);
        }

        [Fact]
        public void AfterLevelFiveComeTheEndingCreditsAndThanks()
        {
            GameRun.NewStorage();
            Guide.SimulateTrialMode = false;
            try
            {
                // After leaving level 5 the ending, credits, thanks and main menu must follow in
                // order. The credits are jumped to y -1650 so they end without scrolling through,
                // and afterwards the CompleteStoryMode awardment must be complete.
                Game1 game = GameRun.Play(run => FlyOffFrom(IntoLevelOne(run), 5)
                    .WaitFor(GameObject.GameState.Ending)
                    .Press(Keys.A)
                    .WaitFor(GameObject.GameState.EndingCredits)
                    .Then(g => { typeof(Game1).GetField("creditsYPosition", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(g, -1650f); return true; })
                    .WaitFor(GameObject.GameState.ThanksForPlaying)
                    .Press(Keys.A)
                    .WaitFor(GameObject.GameState.MainMenu));
                Assert.True(F<Awardments>(game, "currentAwardments").Single(a => a.CurrentAwardmentType == Awardment.AwardmentType.CompleteStoryMode).Complete);
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void AnAwardmentEarnedInPlayPopsUpAndIsSaved()
        {
            string storage = GameRun.NewStorage();
            // Points of 50000 should raise an awardment; the script waits for its display timer to
            // run, taps Enter and ends once Awardments.sav exists.
            GameRun.Play(run => IntoScoreAttack(run)
                .Then(g => { F<UFO>(g, "currentUFO").Points = 50000; return true; })
                .Then(g => GameRun.Field<float>(F<Awardments>(g, "currentAwardments"), "awardmentDisplayTimer") > 0)
                .Press(Keys.Enter)
                .Then(g => File.Exists(Path.Combine(storage, "AbductionAction", "Awardments.sav"))));
            // Saved in the order the awardments are added: AbductCow, SmashThree, DoubleAbduction, Score50000, ...
            Assert.Equal(new[] { "0", "0", "0", "1", "0" }, File.ReadAllLines(Path.Combine(storage, "AbductionAction", "Awardments.sav")).Take(5));
        }

        [Fact]
        public void LosingTheLastLifeOpensGameOverAndSavesAGuestScore()
        {
            string storage = GameRun.NewStorage();
            // In score attack, 1234 points and zero health should lead to GameOver; Down then
            // selects Quit and A returns to the main menu.
            GameRun.Play(run => IntoScoreAttack(run)
                .Then(g =>
                {
                    UFO ufo = F<UFO>(g, "currentUFO");
                    ufo.Points = 1234;
                    ufo.Health = 0;
                    return true;
                })
                .Then(g => F<UFO>(g, "currentUFO").CurrentStatus == UFO.Status.GameOver)
                .Press(Keys.Down)
                .Then(g => F<Menu>(g, "currentMenu").CurrentGameOverOption == Menu.GameOverOption.Quit)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.MainMenu));
            // Starts with the guest name, the points and two flags; this score attack line expects
            // True;True where the story mode pause test expects True;False.
            Assert.StartsWith("Guest;1234;True;True;", File.ReadAllLines(Path.Combine(storage, "AbductionAction", "ScoreAttackScores.sav"))[0]);
        }

        [Fact]
        public void PauseMenuQuitAsksThenSavesTheScore()
        {
            string storage = GameRun.NewStorage();
            // Enter pauses, Up moves the pause menu to Quit, and A must lead to a confirmation
            // screen before a second A returns to the main menu.
            GameRun.Play(run => IntoLevelOne(run)
                .Then(g => { F<UFO>(g, "currentUFO").Points = 700; return true; })
                .Press(Keys.Enter)
                .Then(g => GameRun.GameObjectOf(g).Paused)
                .Press(Keys.Up)
                .Then(g => F<Menu>(g, "currentMenu").CurrentInGameOption == Menu.InGameMenuOption.Quit)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.QuitConfirmation)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.MainMenu));
            Assert.StartsWith("Guest;700;True;False;", File.ReadAllLines(Path.Combine(storage, "AbductionAction", "StoryModeScores.sav"))[0]);
        }

        // The shield is hit where its bubble is drawn: here only the lower half of the shield image is solid.
        [Fact]
        public void AnEnemyShotStopsOnTheShieldWhereTheShieldIsSolid()
        {
            GameRun.NewStorage();
            Shot shot = null;
            GameRun.Play(run => IntoLevelOne(run).Then(g =>
            {
                UFO ufo = F<UFO>(g, "currentUFO");
                Level level = F<Level>(g, "currentLevel");
                // Every pixel from the middle index on is set opaque, and the rest stays zero;
                // since rows run top to bottom, only the lower half is solid.
                uint[] shield = new uint[ufo.Shield.Width * ufo.Shield.Height];
                for (int i = shield.Length / 2; i < shield.Length; i++)
                    shield[i] = 0xFFFFFFFF;
                ufo.Shield.SetData(shield);
                // A shield timer above zero keeps the shield up during the shot's update.
                ufo.ShieldTimer = 5.0f;
                // The shot starts at the UFO position plus 75,45, eight pixels below the 75,37
                // centre that Steer uses.
                shot = new Shot(1, g.Content) { CurrentState = Shot.State.Active, Position = ufo.Position + new Vector2(75, 45) };
                // A single update, with zero elapsed time, must already destroy the shot.
                shot.Update(new GameTime(), level, ufo, F<SoundBank>(g, "soundBank"), level.CollissionRectangles, F<Enemies>(g, "currentEnemies"));
                return true;
            }));
            Assert.Equal(Shot.State.Destroyed, shot.CurrentState);
        }

        [Fact]
        public void ScoreAttackSendsInTheTruckAfterTwentyEarthlings()
        {
            GameRun.NewStorage();
            // Waits for the Farmers wave, sets the kill counter to 21, one past twenty, and waits
            // for the PickupTruck wave.
            Game1 game = GameRun.Play(run => IntoScoreAttack(run)
                .Then(g => GameRun.GameObjectOf(g).CurrentScoreAttackGameState == GameObject.ScoreAttackGameState.Farmers)
                .Then(g => { F<UFO>(g, "currentUFO").KilledCounter = 21; return true; })
                .Then(g => GameRun.GameObjectOf(g).CurrentScoreAttackGameState == GameObject.ScoreAttackGameState.PickupTruck));
            Enemies enemies = F<Enemies>(game, "currentEnemies");
            // At least one pickup truck must then be active.
            Assert.Contains(enemies, e => e.CurrentEnemyType == Enemy.EnemyType.PickupTruck && e.CurrentStatus == Enemy.Status.Active);
        }
    }
}
