/*
 * Reads the named text through IMBTextReader and parses it with TextPlayList into the Punchline
 * catalogue kept in TotalQuestion. QuestionDisplay draws the whole round through SelectQuestions,
 * which removes each pick from that catalogue, then asks OtherQuestions for three decoys per pick,
 * shuffles the four choices into Lines and finally gives each question a random TypeOfQuestion. A
 * second QuestionDisplay call on the same instance works on the smaller, already-drained
 * catalogue.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bridenex.MBoss.V2
{
    /// <summary>
    /// Builds lyric rounds; no genre or category filtering is applied.
    /// </summary>
    public class QuestionManagementText : QuestionManagement, 
        IQuestionManagement<Punchline, QuestionMBText>
    {
        /// <summary>
        /// The catalogue is parsed once here; gameLevel and typeSelected are handed to the base
        /// class.
        /// </summary>
        public QuestionManagementText(IMBTextReader dataString,
            string fileName, byte gameLevel, byte typeSelected)
            : base(gameLevel, typeSelected)
        {
            var spl = new TextPlayList();
            TotalQuestion = spl.GetPlayList(dataString.ReadText(fileName));
        }

        /// <summary>
        /// Shrinks with each round, because SelectQuestions removes its picks from this same list.
        /// </summary>
        public List<Punchline> TotalQuestion { get; set; }

        public List<QuestionMBText> QuestionDisplay(bool isArtist)
        {
            var songList = new List<QuestionMBText>();
            QuestionMBText question;
            short questionNumber = 0;
            List<int> songIndexes;
            // SelectQuestions returns a finished list, so every pick has left TotalQuestion before
            // the first OtherQuestions call.
            foreach (var item in SelectQuestions(out songIndexes))
            {
                question = new QuestionMBText();
                question.Lines = new List<Punchline>();
                // Newlines are stripped and the line wrapped in double quotes for display.
                string st = item.Sentence.Replace("\n", "").Trim();
                // For example, " One\ntwo " becomes "\"Onetwo\"", because the newline is removed
                // without a space and Trim runs afterwards.
                question.Sentence = string.Format("{0}{1}{2}", "\"", st, "\"");
                question.ID = item.ID;
                // Answer holds only the song title; QuestionDisplayManagement copies it and
                // ArtistName into the matching Answer record.
                question.Answer = item.SongName;
                question.ArtistName = item.ArtistName;
                // Capacity 4 fits the correct line plus the three decoys.
                var choices = new List<Punchline>(4) { item };
                var wrongAnswers = OtherQuestions(item, isArtist);
                choices.AddRange(wrongAnswers);
                var questionItems = new List<Punchline>();
                // Each pass takes one random remaining item, giving a uniform shuffle of the four
                // choices.
                while (choices.Count != 0)
                {
                    int randomIndex = _rnd.Next(0, choices.Count);
                    questionItems.Add(choices[randomIndex]);
                    choices.RemoveAt(randomIndex);
                }

                question.Lines.AddRange(questionItems);
                // QuestionId is zero-based, so question 0 is named "Question 1";
                // QuestionDisplayManagement later overwrites Name with its own word.
                question.QuestionId = questionNumber;
                question.Name = string.Format("Question {0}", questionNumber + 1);
                songList.Add(question);
                questionNumber++;
            }
            foreach (var element in songList)
            {
                // Next(0, 2) gives 0 or 1; QuestionDisplayManagement reads 0 as a title question,
                // reads any other value as an artist question, and ignores the value in artist
                // rounds.
                int rand = _rnd.Next(0, 2);
                element.TypeOfQuestion = (byte)rand;
            }
            return songList;
        }

        private List<Punchline> SelectQuestions(out List<int> songIndexes)
        {
            songIndexes = new List<int>();
            var randomSelection = new List<Punchline>();
            // This aliases TotalQuestion, so picked lines are removed from the catalogue and never
            // become decoys afterwards.
            var gameLevels = TotalQuestion;
            int songNumber;
            // Levels 1 and 2 both give 15 lines; level 3 gives 20 here versus 25 for music.
            switch (this._gameLevel)
            {
                case 4:
                    songNumber = 3;
                    break;
                case 3:
                    songNumber = 20;
                    break;
                case 2:
                    songNumber = 15;
                    break;
                case 1:
                    songNumber = 15;
                    break;
                default:
                    songNumber = 10;
                    break;
            }
            // songNumber is at most 20, so the byte counter cannot overflow.
            for (byte i = 0; i < songNumber; i++)
            {
                // The upper bound is exclusive, so the index is valid while the list is non-empty;
                // an empty list gives 0, and indexing at 0 throws.
                int rand = _rnd.Next(0, gameLevels.Count);
                randomSelection.Add(gameLevels[rand]);
                gameLevels.RemoveAt(rand);
                songIndexes.Add(rand);
            }
            return randomSelection;
        }

        private List<Punchline> OtherQuestions(Punchline currentLine, bool isArtist)
        {
            var otherLine = new List<Punchline>();
            // A copy, so the exclusions below leave TotalQuestion untouched.
            otherLine.AddRange(TotalQuestion);
            if (!isArtist)
            {
                // For example, if the correct line is by artist A and the catalogue holds lines by
                // A, B, C and D, the decoys are one line each from B, C and D.
                otherLine.RemoveAll(x => x.ArtistName == currentLine.ArtistName);
            }
            else
            {
                // The song name is copied to a local that the removal lambda captures.
                string songName = currentLine.SongName;
                // Artist rounds remove every line of the same song, so each decoy is a different
                // song title.
                otherLine.RemoveAll(x => x.SongName == songName);
            }
            var otherQuestions = new List<Punchline>();
            for (byte i = 0; i < 3; i++)
            {
                // Fails when fewer than three distinct artists or songs remain after exclusions.
                int index = _rnd.Next(0, otherLine.Count);
                var questionItem = otherLine[index];
                otherQuestions.Add(questionItem);
                if (!isArtist)
                {
                    otherLine.RemoveAll(x => x.ArtistName == questionItem.ArtistName);
                }
                else
                {
                    // Removing every line of the chosen decoy's song keeps the three decoy titles
                    // distinct.
                    string listName = questionItem.SongName;
                    otherLine.RemoveAll(x => x.SongName == listName);
                }
            }
            return otherQuestions;
        }
    }
}
