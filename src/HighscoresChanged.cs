/*
 * Declares a callback type that receives the sending HighscoreComponent and a Highscore.
 */
namespace Abduction
{
    public delegate void HighscoresChanged(HighscoreComponent sender, Highscore highestScore);
}
