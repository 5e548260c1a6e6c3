/*
 * Starts the game with fresh storage and checks that it passes the intro to the title screen.
 * After 30 further waits, a UFO object must exist.
 */
using Xunit;

namespace Abduction.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsThroughTheIntroToTheTitleScreen()
        {
            GameRun.NewStorage();
            Game1 game = GameRun.Play(run => run
                .WaitFor(GameObject.GameState.Intro)
                .WaitFor(GameObject.GameState.TitleScreen)
                .Wait(30));
            Assert.NotNull(GameRun.Field<object>(game, "currentUFO"));
        }
    }
}
