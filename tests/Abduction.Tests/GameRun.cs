using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Abduction.Tests
{
    // Runs the real Game1 as Program.Main does, with a script of steps: each step waits until
    // its condition holds (then may tap keys on the stand-in controller) before the next starts.
    public class GameRun : GameComponent
    {
        private readonly Queue<Func<Game1, bool>> steps = new Queue<Func<Game1, bool>>();
        private int frames;
        private readonly int maxFrames;
        public string Failure;

        /// <summary>
        /// Each call gives the game a new empty folder for its saves. Tests read their .sav files
        /// back from the returned path.
        /// </summary>
        public static string NewStorage()
        {
            string storage = Path.Combine(Path.GetTempPath(), "abduction-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ABDUCTION_STORAGE", storage);
            return storage;
        }

        public GameRun(Game1 game, int maxFrames) : base(game)
        {
            this.maxFrames = maxFrames;
        }

        public GameRun Then(Func<Game1, bool> step)
        {
            steps.Enqueue(step);
            return this;
        }

        public GameRun WaitFor(GameObject.GameState state)
        {
            return Then(g => State(g) == state);
        }

        public GameRun Press(Keys key)
        {
            // After the tap come 3 frames in which nothing else is queued. This leaves the game
            // time to see both the press and its release before the next step.
            return Then(g => { VirtualGamePad.Tap(key); return true; }).Wait(3);
        }

        public GameRun ToMainMenu()
        {
            return WaitFor(GameObject.GameState.TitleScreen).Press(Keys.A).WaitFor(GameObject.GameState.MainMenu);
        }

        // Moves the main menu down from Story Mode to the given entry and opens it.
        public GameRun Open(Menu.MainMenuOption option)
        {
            // Story Mode has the value 1, so an option of value n takes n - 1 presses of Down.
            // Values 0 and 1 take none.
            for (int i = 1; i < (int)option; i++)
                Press(Keys.Down);
            return Press(Keys.A);
        }

        public GameRun Wait(int waitFrames)
        {
            // Each Wait has its own counter. It is true on its n-th call, and that first call
            // happens in the frame the previous step finished. Wait(1) and Wait(0) therefore pass
            // at once.
            int left = waitFrames;
            return Then(g => --left <= 0);
        }

        public static GameObject.GameState State(Game1 game)
        {
            return GameObjectOf(game).CurrentGameState;
        }

        public static GameObject GameObjectOf(Game1 game)
        {
            return Field<GameObject>(game, "currentGameObject");
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField gives null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .GetValue(owner);
        }

        public override void Update(GameTime gameTime)
        {
            Game1 game = (Game1)Game;
            frames++;
            // Several steps may finish in one frame. A step that returns false stays at the head
            // and is asked again next frame.
            while (steps.Count > 0 && steps.Peek()(game))
                steps.Dequeue();
            // An emptied script ends the game normally. Running past maxFrames ends it too, but
            // records Failure, which Play then asserts on.
            if (steps.Count == 0)
                game.Exit();
            else if (frames > maxFrames)
            {
                Failure = "timed out in state " + State(game) + " with " + steps.Count + " steps left";
                game.Exit();
            }
        }

        // Starts the game, runs the script to its end and returns the game for checks.
        public static Game1 Play(Action<GameRun> script, int maxFrames = 3600)
        {
            Game1 game = null;
            GameRun run = null;
            Exception error = null;
            // Every game runs on the same thread and is kept, never disposed nor finalized: SDL would
            // quit, and Mesa's GLX crashes when a later game opens its window in the same process.
            Action play = () =>
            {
                try
                {
                    game = new Game1();
                    played.Add(game);
                    run = new GameRun(game, maxFrames);
                    // The script only queues steps: none of them runs until game.Run calls Update.
                    script(run);
                    game.Components.Add(run);
                    game.Run();
                }
                catch (Exception e)
                {
                    error = e;
                }
            };
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The game is run on the shared game thread, and this thread blocks until that
                // game has exited.
                games.Add(() => { play(); done.Set(); });
                done.Wait();
            }
            // An exception thrown on the game thread is carried over and rethrown here, so the
            // test fails on its own thread.
            if (error != null)
                throw new Exception("the game threw", error);
            Assert.True(run.Failure == null, run.Failure);
            return game;
        }

        private static readonly List<Game1> played = new List<Game1>();
        private static readonly BlockingCollection<Action> games = StartGameThread();

        private static BlockingCollection<Action> StartGameThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            // A single background thread runs every game in turn, and it does not keep the test
            // process alive.
            Thread thread = new Thread(() => { foreach (Action game in queue.GetConsumingEnumerable()) game(); });
            thread.IsBackground = true;
            thread.Start();
            return queue;
        }
    }
}
