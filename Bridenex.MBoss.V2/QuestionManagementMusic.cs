/*
 * Generates multiple-choice music questions from a playlist read at construction. QuestionDisplay
 * asks SelectQuestions for a random set of distinct songs, filtered by content type and
 * difficulty. For each song it adds three wrong choices that OtherQuestions draws from the whole
 * playlist, and shuffles the four. Finally it gives every question a random type of 0 or 1. All
 * randomness comes from the single Random in the base class, and no draw ever modifies
 * TotalQuestion itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bridenex.MBoss.V2
{
    public class QuestionManagementMusic : QuestionManagement, IQuestionManagement<Song, QuestionMBMusic>
    {
        public QuestionManagementMusic(IMBTextReader dataString,
            string fileName, byte gameLevel, byte typeSelected)
            : base(gameLevel, typeSelected)
        {
            // The pool is loaded once here; every later draw works on copies of it.
            var spl = new SongPlayList();
            TotalQuestion = spl.GetPlayList(dataString.ReadText(fileName));
        }

        public List<Song> TotalQuestion { get; set; }

        public List<QuestionMBMusic> QuestionDisplay(bool isArtist)
        {
            var songList = new List<QuestionMBMusic>();
            QuestionMBMusic question;
            short questionNumber = 0;
            List<int> songIndexes;
            foreach (var item in SelectQuestions(out songIndexes))
            {
                question = new QuestionMBMusic();
                question.Lines = new List<Song>();
                question.ArtistName = item.ArtistName;
                question.DisplayArtist = item.DisplayArtist;
                question.ID = item.ID;
                question.SongName = item.SongName;
                question.Answer = string.Format("Artist: {0}\nTitle: {1}", item.DisplayArtist, item.SongName);
                question.AlbumImagePath = item.AlbumImage;
                question.ArtistImagePath = item.ArtistImage;
                question.SongImagePath = item.SongImage;
                question.IsExplicit = item.IsExplicit;
                // new Uri throws when DeepLink is null or not an absolute URI, which stops the
                // whole list from being built.
                question.Deeplink = new Uri(item.DeepLink);
                
                // Shuffle by repeatedly taking a random remaining choice and removing it. For
                // example, Next(0, 4) may pick index 2 first, then Next(0, 3) picks from the three
                // left, so the correct song can land in any position.
                var choices = new List<Song>(4) { item };
                var wrongAnswers = OtherQuestions(item, isArtist);
                choices.AddRange(wrongAnswers);
                var questionItems = new List<Song>();
                while (choices.Count != 0)
                {
                    int randomIndex = _rnd.Next(0, choices.Count);
                    questionItems.Add(choices[randomIndex]);
                    choices.RemoveAt(randomIndex);
                }

                question.Lines.AddRange(questionItems);
                question.QuestionId = questionNumber;
                question.Name = string.Format("Question {0}", questionNumber + 1);
                songList.Add(question);
                questionNumber++;
            }

            foreach (var element in songList)
            {
                // Next(0, 2) excludes its upper bound, so TypeOfQuestion is 0 or 1, drawn
                // independently of the song.
                int typeOfquestion = _rnd.Next(0, 2);
                element.TypeOfQuestion = (byte)typeOfquestion;
            }
            return songList;
        }

        /// <summary>
        /// songIndexes records the position drawn in the shrinking filtered list at each step, not
        /// an index into TotalQuestion.
        /// </summary>
        private List<Song> SelectQuestions(out List<int> songIndexes)
        {
            songIndexes = new List<int>();
            var randomSelection = new List<Song>();
            var gameLevels = new List<Song>();
            // Type 0 keeps every song, 2 only Club songs, 3 only Classic songs, and any other
            // value, including 1, only Recent songs.
            switch (_typeSelected)
            {
                case 2:
                    gameLevels = TotalQuestion.Where(x => x.Club).ToList();
                    break;

                case 3:
                    gameLevels = TotalQuestion.Where(x => x.Classic).ToList();
                    break;

                case 0:
                    gameLevels = TotalQuestion;
                    break;

                default:
                    gameLevels = TotalQuestion.Where(x => x.Recent).ToList();
                    break;
            }
            // Difficulty sets the question count and the Category limit. Level 4 gives 3 songs of
            // Category 0, 3 gives 25 below 3, 2 gives 20 below 3, 1 gives 15 below 2, and 0 or any
            // other value gives 10 of Category 0. Every branch ends in ToList, so the removals
            // below act on a new list even when type 0 aliased TotalQuestion.
            int songNumber;
            switch (this._gameLevel)
            {
                case 4:
                    songNumber = 3;
                    gameLevels = gameLevels.Where(x => x.Category < 1).ToList();
                    break;
                case 3:
                    songNumber = 25;
                    gameLevels = gameLevels.Where(x => x.Category < 3).ToList();
                    break;
                case 2:
                    songNumber = 20;
                    gameLevels = gameLevels.Where(x => x.Category < 3).ToList();
                    break;
                case 1:
                    songNumber = 15;
                    gameLevels = gameLevels.Where(x => x.Category < 2).ToList();
                    break;
                default:
                    songNumber = 10;
                    gameLevels = gameLevels.Where(x => x.Category < 1).ToList();
                    break;
            }
            // Drawing without replacement keeps the picks distinct. The filtered list must hold at
            // least songNumber songs, because Next(0, 0) returns 0 and indexing an empty list
            // throws ArgumentOutOfRangeException.
            for (byte i = 0; i < songNumber; i++)
            {
                int rand = _rnd.Next(0, gameLevels.Count);
                randomSelection.Add(gameLevels[rand]);
                gameLevels.RemoveAt(rand);
                songIndexes.Add(rand);
            }
            return randomSelection;
        }

        /// <summary>
        /// Wrong choices come from the full playlist, ignoring the type and difficulty filters.
        /// </summary>
        private List<Song> OtherQuestions(Song currentItem, bool isArtist)
        {
            var otherSong = new List<Song>();
            otherSong.AddRange(TotalQuestion);
            // Outside artist mode, every song by the correct artist is removed, and each pick then
            // removes its own artist's songs. So the three wrong choices name three different
            // artists, none of them the correct one. In artist mode only the exact items are
            // removed by reference, so artists may repeat.
            if (!isArtist)
            {
                otherSong.RemoveAll(x => x.ArtistName == currentItem.ArtistName);
            }
            else
            {
                otherSong.Remove(currentItem);
            }
            var otherQuestions = new List<Song>();
            // The pool must still hold a song at each of the three draws, or indexing the empty
            // list throws; outside artist mode that means at least three other artists.
            for (byte i = 0; i < 3; i++)
            {
                int index = _rnd.Next(0, otherSong.Count);
                var questionItem = otherSong[index];
                otherQuestions.Add(questionItem);
                if (!isArtist)
                {
                    otherSong.RemoveAll(x => x.ArtistName == questionItem.ArtistName);
                }
                else
                {
                    otherSong.Remove(questionItem);
                }
            }
            return otherQuestions;
        }
    }
}
