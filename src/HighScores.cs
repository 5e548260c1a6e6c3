/*
 * Keeps a ranked list of high score entries, saves each as one semicolon-separated text line in a
 * file inside a storage container, and draws the list as a scrolling table. New scores come in
 * through AddNewScore. It accepts a score only when the list has room or the score beats the
 * current last entry, then sorts, trims to the cap and writes the file. Load replaces the
 * in-memory list with the lines it decodes from the file and does not sort, so it relies on the
 * order Save wrote. An entry can also be filled from a network PacketReader.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Net;
#endregion

namespace Abduction
{
    /// <summary>
    /// One high score entry; its CompareTo puts higher scores first, which gives the ranked order
    /// used by HighScores.
    /// </summary>
    public class HighScoreInstance : IComparable<HighScoreInstance>
    {
        string playerName;
        int score;
        bool isLocal;
        bool scoreAttack;
        DateTime scoreDate;

        public string PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        public bool IsLocal
        {
            get { return isLocal; }
            set { isLocal = value; }
        }

        public bool ScoreAttack
        {
            get { return scoreAttack; }
            set { scoreAttack = value; }
        }

        public DateTime ScoreDate
        {
            get { return scoreDate; }
            set { scoreDate = value; }
        }

        public string Encode()
        {
            // The field order here must match the indexes Decode reads: name, score, local flag,
            // score-attack flag, date.
            return string.Format("{0};{1};{2};{3};{4}", PlayerName, Score, IsLocal, ScoreAttack, ScoreDate);
        }

        // For sorting, descending order
        public int CompareTo(HighScoreInstance other)
        {
            // Example: comparing 500 with 300 returns -1, so 500 sorts first. Equal scores return
            // 0, and List.Sort is not stable, so the order of tied entries is not kept.
            if (Score > other.Score)
                return -1;

            if (Score < other.Score)
                return 1;

            return 0;
        }

        /// <summary>
        /// Any failure, such as too few fields or a number that won't parse, is only traced. Fields
        /// set before the failure keep their new values and later ones keep their old ones. For
        /// example, "Bob;abc;..." sets the name and then stops at the score.
        /// </summary>
        public void Decode(string thisScoreString)
        {
            try
            {
                string[] strSplit = thisScoreString.Split(';');
                PlayerName = strSplit[0];
                Score = Convert.ToInt32(strSplit[1]);
                IsLocal = Convert.ToBoolean(strSplit[2]);
                ScoreAttack = Convert.ToBoolean(strSplit[3]);
                ScoreDate = Convert.ToDateTime(strSplit[4]);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", "HighScoreInstance", e.Message));
            }
        }

        /// <summary>
        /// Reads name, score, local flag, score-attack flag and date string in that order, so a
        /// sender must write them in the same order. Returns false on any exception, and fields
        /// read before it stay set.
        /// </summary>
        public bool Read(PacketReader rd)
        {
            try
            {
                PlayerName = rd.ReadString();
                Score = rd.ReadInt32();
                isLocal = rd.ReadBoolean();
                scoreAttack = rd.ReadBoolean();
                scoreDate = Convert.ToDateTime(rd.ReadString());
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", "HighScoreInstance", e.Message));
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Entries are kept highest first, and at most MAX_SCORES of them remain after each
    /// SortHighScores.
    /// </summary>
    public class HighScores : Collection<HighScoreInstance>
    {
        private const int MAX_SCORES = 100;
        SpriteFont highScoresSpriteFont;
        /// <summary>
        /// A file name that Save and Load join to the storage container's path.
        /// </summary>
        string saveFileString;

        public string SaveFileString
        {
            get { return saveFileString; }
            set { saveFileString = value; }
        }
        public HighScores(ContentManager content, string initialSaveFileString)
        {
            SaveFileString = initialSaveFileString;
            highScoresSpriteFont = content.Load<SpriteFont>(@"fonts\HighScores");
        }

        public void Draw(SpriteBatch spriteBatch, float highScoreScrollYPosition)
        {
            // The rank counts every entry, drawn or not, so the number shown always equals the
            // entry's place in the list.
            int number = 1;

            foreach (HighScoreInstance thisScore in this.Items)
            {
                // Only draw ones on the visible part of the screen
                float testScrollOffset = 150 + (number * 30) + highScoreScrollYPosition;
                // A row's y is 150 + rank*30 + scroll. With scroll -60, rank 1 lands at 120, which
                // is above 150 and is skipped, and rank 3 lands at 180 and is drawn. Negative
                // scroll values move the table up.
                if ((testScrollOffset >= 150) && (testScrollOffset < GameConstants.SCREEN_HEIGHT - 154))
                {
                    // The columns are the rank at x 160, the name at x 200 and the score at x 600,
                    // all on the same row y.
                    GameObject.DrawFontWithShadow(highScoresSpriteFont, number.ToString(),
                        new Vector2(160, 150 + (number * 30) + highScoreScrollYPosition),
                        Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(highScoresSpriteFont, thisScore.PlayerName,
                        new Vector2(200, 150 + (number * 30) + highScoreScrollYPosition),
                        Color.White, spriteBatch);
                    GameObject.DrawFontWithShadow(highScoresSpriteFont, thisScore.Score.ToString(),
                        new Vector2(600, 150 + (number * 30) + highScoreScrollYPosition),
                        Color.White, spriteBatch);
                }

                number++;
            }
        }

        public void Save(StorageDevice storageDevice)
        {
            // Sorting and trimming run even when there is no device, so a null device still leaves
            // the in-memory list ordered and capped.
            SortHighScores();
            if (storageDevice != null)
            {
                // The container name must match the one Load opens.
                using (StorageContainer storageContainer = storageDevice.OpenContainer("AbductionAction"))
                {
                    string filePath = Path.Combine(storageContainer.Path, SaveFileString);
                    // StreamWriter with a path replaces any existing file, so the file always
                    // holds exactly the current list.
                    using (StreamWriter streamWriter = new StreamWriter(filePath))
                    {
                        foreach (HighScoreInstance thisScore in this.Items)
                        {
                            string thisScoreLine = thisScore.Encode();
                            if ((thisScoreLine != null) && (thisScoreLine != ""))
                            {
                                streamWriter.WriteLine(thisScoreLine);
                            }
                        }

                        // Writes a trailing blank line, which Load skips because it ignores empty
                        // lines.
                        streamWriter.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the entries out, sorts them with CompareTo and refills Items. It then removes
        /// every entry from index MAX_SCORES onward. Example: 103 entries lose those at indexes 100
        /// to 102.
        /// </summary>
        private void SortHighScores()
        {
            List<HighScoreInstance> newList = new List<HighScoreInstance>();

            foreach (HighScoreInstance Score in this.Items)
            {
                newList.Add(Score);
            }

            newList.Sort();

            this.Items.Clear();

            foreach (HighScoreInstance Score in newList)
            {
                this.Items.Add(Score);
            }

            //Remove scores down to 100
            List<HighScoreInstance> scoresToRemove = new List<HighScoreInstance>();

            if (this.Items.Count > MAX_SCORES)
            {
                for (int i = MAX_SCORES; i < this.Items.Count; i++)
                {
                    scoresToRemove.Add(this.Items[i]);
                }
            }

            foreach (HighScoreInstance Score in scoresToRemove)
            {
                // Remove drops the first match, and HighScoreInstance does not override Equals, so
                // matching is by object reference.
                Remove(Score);
            }
        }

        /// <summary>
        /// The last item is the lowest score only while the list is sorted, which holds after
        /// SortHighScores and, after Load, depends on the file's order. Example: a full list whose
        /// last score is 1200 rejects 1200 and accepts 1201. The list then briefly holds 101
        /// entries until the trim drops the lowest.
        /// </summary>
        public void AddNewScore(HighScoreInstance newHighScore, StorageDevice storageDevice)
        {
            int lastScore = 0;

            if (this.Items.Count > 0)
            {
                lastScore = this.Items[this.Items.Count - 1].Score;
            }

            if ((this.Items.Count < MAX_SCORES) || (newHighScore.Score > lastScore))
            {
                this.Items.Add(newHighScore);
                SortHighScores();
                Save(storageDevice);
            }
        }

        public void Load(StorageDevice storageDevice)
        {
            // Any exception is only traced. If it happens partway through reading, the list keeps
            // the entries added so far.
            try
            {
                if (storageDevice != null)
                {
                    using (StorageContainer storageContainer = storageDevice.OpenContainer("AbductionAction"))
                    {
                        string filePath = Path.Combine(storageContainer.Path, SaveFileString);

                        // With no device or no file, the existing list is left untouched, because
                        // the clear only happens after the file opens.
                        if (File.Exists(filePath))
                        {
                            using (FileStream fileStream = File.Open(filePath, FileMode.Open))
                            {
                                string thisScoreString = string.Empty;
                                StreamReader streamReader = new StreamReader(fileStream);

                                this.Items.Clear();
                                while ((thisScoreString = streamReader.ReadLine()) != null)
                                {
                                    if (!string.IsNullOrEmpty(thisScoreString))
                                    {
                                        HighScoreInstance newScore = new HighScoreInstance();
                                        // Decode swallows its own errors, so a malformed line
                                        // still adds an entry holding whatever fields parsed.
                                        newScore.Decode(thisScoreString);
                                        this.Items.Add(newScore);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", "HighScores", e.Message));
            }
        }
    }
}
