// Stand-in for the LIVE high-score sharing component that Game1.FilterHighscore looks for among
// the game's components. LIVE is not here, so the game never adds one.
namespace Abduction
{
    public class HighscoreComponent
    {
    }

    public class Highscore
    {
    }
}
