/*
 * Drives the level editor through xdotool key and mouse events on the real window. The test places
 * an enemy, a block and two collision rectangles, moves the UFO and saves with F1, then loads with
 * F2 in a second game and checks what came back. Key and Click queue each press and each release
 * as separate steps, with four-frame waits between them.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Abduction.Tests
{
    // The level editor reads the keyboard and the mouse itself: xdotool drives them as a player would.
    public class EditorTests
    {
        /// <summary>
        /// Blocks until xdotool exits and always returns true, so a call serves as a GameRun step
        /// that ends in the frame it runs.
        /// </summary>
        private static bool Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start("xdotool", arguments))
                xdotool.WaitForExit();
            return true;
        }

        // Puts the pointer, and so the keyboard focus, on the new game's window, then opens the editor.
        private static GameRun IntoEditor(GameRun run)
        {
            // Moving to 20,20 first changes the pointer's position even if it already sat at
            // 640,360.
            return Key(run.WaitFor(GameObject.GameState.TitleScreen).Then(g => Xdotool("mousemove 20 20 mousemove 640 360")), "F5")
                .WaitFor(GameObject.GameState.Editor);
        }

        private static GameRun Key(GameRun run, string key)
        {
            // Holding the key for four frames and waiting four after release gives the game frames
            // that read it down and later frames that read it up.
            return run.Then(g => Xdotool("keydown " + key)).Wait(4).Then(g => Xdotool("keyup " + key)).Wait(4);
        }

        private static GameRun Click(GameRun run, int x, int y)
        {
            return run.Then(g => Xdotool("mousemove " + x + " " + y + " mousedown 1")).Wait(4).Then(g => Xdotool("mouseup 1")).Wait(4);
        }

        [Fact]
        public void PlacedEnemyBlockRectangleAndUFOAreSavedWithF1AndLoadedWithF2()
        {
            GameRun.NewStorage();
            string saved = Path.Combine(StorageContainer.TitleLocation, "levels", "editor.txt");
            File.Delete(saved);
            GameRun.Play(run =>
            {
                IntoEditor(run);
                Click(Key(run, "space"), 640, 400);  // enemy mode
                Click(Key(run, "space"), 800, 400);  // block mode
                Key(Key(run, "space"), "space");      // collision rectangle mode
                Click(Click(run, 100, 500), 300, 600);
                // Drawn from lower right to upper left: 500,600 to 400,500 should give 100 by 100.
                // The first, 100,500 to 300,600, gives 200 by 100, so the last rectangle's X is
                // expected 300 right of the first.
                Click(Click(run, 500, 600), 400, 500);  // second corner above and left of the first
                // The reloaded Y is checked as exactly 300.
                run.Then(g => { GameRun.Field<UFO>(g, "currentUFO").Position = new Vector2(200.5f, 300.25f); return true; });
                // The step holds until the file exists, so the first game exits only after F1 has
                // written it.
                Key(run, "F1").Then(g => File.Exists(saved));
            });
            // Carriage returns are removed so either line ending matches the line beginning
            // 1,640,400.
            Assert.Contains("\n1,640,400", File.ReadAllText(saved).Replace("\r", ""));

            // A fresh game loads with F2, and its run ends once the enemy list is non-empty.
            Game1 game = GameRun.Play(run => Key(IntoEditor(run), "F2").Then(g => GameRun.Field<Enemies>(g, "currentEnemies").Count > 0));
            Assert.Contains(GameRun.Field<Enemies>(game, "currentEnemies"), e => e.CurrentEnemyType == Enemy.EnemyType.Farmer1);
            Level level = GameRun.Field<Level>(game, "currentLevel");
            Assert.Contains(level.DisplayBlocks, b => b.BlockID == 1);
            Assert.Equal(300, GameRun.Field<UFO>(game, "currentUFO").Position.Y);
            Rectangle drawn = level.CollissionRectangles[0];
            Assert.True(drawn.Width == 200 && drawn.Height == 100, "rectangle " + drawn);
            Assert.Equal(new Rectangle(drawn.X + 300, drawn.Y, 100, 100), level.CollissionRectangles.Last());
        }
    }
}
