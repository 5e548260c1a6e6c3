/*
 * Groups four high-score tables, each built from the content manager and its own .sav file name.
 * Only the two local tables are read, both in LoadAllScores, and each is written by its own save
 * method, so saving one mode leaves the other's file alone. The two remote tables are constructed
 * but never loaded or saved here. Every call needs the StorageDevice the caller opened.
 */
#region Using Statements
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Abduction
{
    public class HighScoreObject
    {
        HighScores localStoryModeScores;
        HighScores localScoreAttackScores;
        HighScores remoteStoryModeScores;
        HighScores remoteScoreAttackScores;

        public HighScores LocalStoryModeScores
        {
            get { return localStoryModeScores; }
        }

        public HighScores LocalScoreAttackScores
        {
            get { return localScoreAttackScores; }
        }

        //Filled by Xbox LIVE, so they stay empty here
        public HighScores RemoteStoryModeScores
        {
            get { return remoteStoryModeScores; }
        }

        public HighScores RemoteScoreAttackScores
        {
            get { return remoteScoreAttackScores; }
        }

        /// <summary>
        /// Each table gets a distinct file name, passed along with the content manager.
        /// </summary>
        public HighScoreObject(ContentManager content)
        {
            localStoryModeScores = new HighScores(content, "StoryModeScores.sav");
            localScoreAttackScores = new HighScores(content, "ScoreAttackScores.sav");
            remoteStoryModeScores = new HighScores(content, "RemoteStoryModeScores.sav");
            remoteScoreAttackScores = new HighScores(content, "RemoteScoreAttackScores.sav");
        }

        /// <summary>
        /// Reads only the two local tables; the remote ones keep whatever their constructor gave
        /// them.
        /// </summary>
        public void LoadAllScores(StorageDevice storageDevice)
        {
            localStoryModeScores.Load(storageDevice);
            localScoreAttackScores.Load(storageDevice);
        }

        /// <summary>
        /// Writes the story table alone, leaving the score attack file as it was.
        /// </summary>
        public void SaveLocalStoryModeScores(StorageDevice storageDevice)
        {
            localStoryModeScores.Save(storageDevice);
        }

        public void SaveLocalScoreAttackScores(StorageDevice storageDevice)
        {
            localScoreAttackScores.Save(storageDevice);
        }
    }
}
