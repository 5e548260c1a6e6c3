/*
 * Checks that a HighScoreInstance survives its own save format: every field is set, encoded, and
 * decoded into a fresh instance, and each field read back must match.
 */
using System;
using Abduction;
using Xunit;

namespace Abduction.Tests
{
    public class HighScoresTests
    {
        [Fact]
        public void SavedScoreLineDecodesToTheSameScore()
        {
            HighScoreInstance score = new HighScoreInstance();
            score.PlayerName = "Guest";
            score.Score = 12345;
            score.IsLocal = true;
            score.ScoreAttack = true;
            score.ScoreDate = new DateTime(2010, 6, 23, 12, 30, 0);

            HighScoreInstance loaded = new HighScoreInstance();
            // Encode's output goes straight into Decode, so one test covers both halves of the
            // saved line format.
            loaded.Decode(score.Encode());

            Assert.Equal("Guest", loaded.PlayerName);
            Assert.Equal(12345, loaded.Score);
            Assert.True(loaded.IsLocal);
            Assert.True(loaded.ScoreAttack);
            // The date is compared with the original value, so any precision the encoding drops
            // would fail here.
            Assert.Equal(score.ScoreDate, loaded.ScoreDate);
        }
    }
}
