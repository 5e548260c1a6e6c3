/*
 * Drives a whole Game1 through each menu screen with key presses, checking game state along the
 * way. Each test first calls GameRun.NewStorage. Where a test keeps the returned path, it either
 * seeds save files under the AbductionAction folder before play or checks for files the game wrote
 * there. GameRun.Play runs a chain of Press, WaitFor, Open and Then steps. Then's predicates and
 * the asserts after a run read private state through GameRun.Field and GameRun.GameObjectOf.
 */
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Abduction.Tests
{
    // Each screen of the menus, reached and left through the stand-in controller as a player does.
    public class MenuTests
    {
        /// <summary>
        /// Reaching the main menu must have created the AbductionAction folder in the new storage
        /// path, which shows a storage device was chosen.
        /// </summary>
        [Fact]
        public void TitleChoosesTheStorageDeviceAndBGoesBackToTheTitle()
        {
            string storage = GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Then(g => Directory.Exists(Path.Combine(storage, "AbductionAction")))
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.TitleScreen));
        }

        /// <summary>
        /// Up from the first option lands on Exit and Down from Exit lands on StoryMode, so the
        /// list wraps both ways. At the confirmation, B cancels back to the main menu and A quits.
        /// </summary>
        [Fact]
        public void MainMenuWrapsUpToExitAndExitConfirmedQuits()
        {
            GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Press(Keys.Up)
                .Then(g => GameRun.Field<Menu>(g, "currentMenu").CurrentMainMenuOption == Menu.MainMenuOption.Exit)
                .Press(Keys.Down)
                .Then(g => GameRun.Field<Menu>(g, "currentMenu").CurrentMainMenuOption == Menu.MainMenuOption.StoryMode)
                .Press(Keys.Up)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.ExitConfirmation)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu)
                .Press(Keys.A)
                .WaitFor(GameObject.GameState.ExitConfirmation)
                .Press(Keys.A)
                .Then(g => false)); // only the game's own Exit ends this run in time
        }

        /// <summary>
        /// From MusicVolume, three Downs reach EarthlingVoice and one more lands on
        /// SoundEffectVolume, which shows the options list wraps. Leaving with B is what must write
        /// Options.sav.
        /// </summary>
        [Fact]
        public void OptionsChangedAreSavedAndShownAgainAfterARestart()
        {
            string storage = GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Open(Menu.MainMenuOption.Options)
                .WaitFor(GameObject.GameState.Options)
                .Press(Keys.Left) // sound effects 3 -> 2
                .Press(Keys.Down)
                .Press(Keys.Right) // music 2 -> 3
                .Press(Keys.Down).Press(Keys.Down).Press(Keys.Down)
                .Then(g => GameRun.GameObjectOf(g).CurrentOptionMenuOption == GameObject.OptionsMenuOption.EarthlingVoice)
                .Press(Keys.Left) // earthling voices off
                .Press(Keys.Down)
                .Then(g => GameRun.GameObjectOf(g).CurrentOptionMenuOption == GameObject.OptionsMenuOption.SoundEffectVolume)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu)
                .Then(g => File.Exists(Path.Combine(storage, "AbductionAction", "Options.sav"))));

            // This second Play has no NewStorage call before it, so the restarted game reads the
            // Options.sav just written. Rumble was never touched, so it must still be on.
            Game1 restarted = GameRun.Play(run => run.ToMainMenu());
            Music music = GameRun.Field<Music>(restarted, "currentMusic");
            Assert.Equal(Music.VolumeLevel.Two, music.CurrentSoundEffectVolumeLevel);
            Assert.Equal(Music.VolumeLevel.Three, music.CurrentMusicVolumeLevel);
            Assert.False(GameRun.GameObjectOf(restarted).EnableEarthlingVoices);
            Assert.True(GameRun.GameObjectOf(restarted).EnableRumble);
        }

        /// <summary>
        /// The seeded story file holds two scores and a trailing empty line. After loading, the
        /// list must hold exactly 500 then 900, which shows the empty line is skipped and the file
        /// order is kept rather than sorted. The screen opens on the score attack list, and A
        /// switches it to the story list.
        /// </summary>
        [Fact]
        public void HighScoresShowTheSavedListsAndAToggles()
        {
            string storage = GameRun.NewStorage();
            Directory.CreateDirectory(Path.Combine(storage, "AbductionAction"));
            File.WriteAllLines(Path.Combine(storage, "AbductionAction", "StoryModeScores.sav"),
                new[] { "Guest;500;True;False;6/23/2010 12:00:00 PM", "Guest;900;True;False;6/23/2010 12:00:00 PM", "" });
            Game1 game = GameRun.Play(run => run
                .ToMainMenu()
                .Open(Menu.MainMenuOption.HighScores)
                .WaitFor(GameObject.GameState.HighScores)
                .Then(g => GameRun.Field<bool>(g, "scoreAttackDisplay"))
                .Press(Keys.A)
                .Then(g => !GameRun.Field<bool>(g, "scoreAttackDisplay"))
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
            HighScores story = GameRun.Field<HighScoreObject>(game, "currentHighScoreObject").LocalStoryModeScores;
            Assert.Equal(new[] { 500, 900 }, System.Linq.Enumerable.Select(story, s => s.Score));
        }

        /// <summary>
        /// Awardments.sav holds one 0 or 1 per line. The ten lines must map in order onto the
        /// Complete flags the game enumerates, with no extra entries.
        /// </summary>
        [Fact]
        public void AwardmentsListWhatTheSaveHolds()
        {
            string storage = GameRun.NewStorage();
            Directory.CreateDirectory(Path.Combine(storage, "AbductionAction"));
            File.WriteAllLines(Path.Combine(storage, "AbductionAction", "Awardments.sav"),
                new[] { "1", "0", "1", "0", "0", "0", "0", "0", "0", "1" });
            Game1 game = GameRun.Play(run => run
                .ToMainMenu()
                .Open(Menu.MainMenuOption.Awardments)
                .WaitFor(GameObject.GameState.Awardments)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
            Awardments awardments = GameRun.Field<Awardments>(game, "currentAwardments");
            Assert.Equal(new[] { true, false, true, false, false, false, false, false, false, true },
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(awardments, a => a.Complete)));
        }

        /// <summary>
        /// Help starts on page 1; A moves to pages 2 and 3, then wraps back to 1.
        /// </summary>
        [Fact]
        public void HelpTurnsThreePagesWithAAndBReturns()
        {
            GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Open(Menu.MainMenuOption.Help)
                .WaitFor(GameObject.GameState.Help)
                .Press(Keys.A)
                .Then(g => GameRun.GameObjectOf(g).HelpPage == 2)
                .Press(Keys.A)
                .Then(g => GameRun.GameObjectOf(g).HelpPage == 3)
                .Press(Keys.A)
                .Then(g => GameRun.GameObjectOf(g).HelpPage == 1)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
        }

        /// <summary>
        /// A creditsYPosition under 700 while Credits shows is taken as the crawl having run,
        /// before B returns.
        /// </summary>
        [Fact]
        public void CreditsCrawlAndBReturns()
        {
            GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Open(Menu.MainMenuOption.Credits)
                .WaitFor(GameObject.GameState.Credits)
                .Then(g => GameRun.Field<float>(g, "creditsYPosition") < 700)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
        }

        /// <summary>
        /// The other games screen is opened with Y from the main menu, not through a menu option.
        /// </summary>
        [Fact]
        public void OtherGamesOpensWithYAndBReturns()
        {
            GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Press(Keys.Y)
                .WaitFor(GameObject.GameState.OtherGames)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
        }

        /// <summary>
        /// X from the main menu opens BuyNow. Pressing A there must set LiveRequired above zero and
        /// stay on BuyNow rather than moving on.
        /// </summary>
        [Fact]
        public void BuyNowInTrialRefusesWithoutLiveAndBReturns()
        {
            GameRun.NewStorage();
            GameRun.Play(run => run
                .ToMainMenu()
                .Press(Keys.X)
                .WaitFor(GameObject.GameState.BuyNow)
                .Press(Keys.A)
                .Then(g => GameRun.Field<float>(g, "LiveRequired") > 0 && GameRun.State(g) == GameObject.GameState.BuyNow)
                .Press(Keys.B)
                .WaitFor(GameObject.GameState.MainMenu));
        }
    }
}
