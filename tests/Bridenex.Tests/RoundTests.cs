using System;
using System.Linq;
using Bridenex.MBoss.V2;
using Xunit;

namespace Bridenex.Tests
{
    public class RoundTests
    {
        /// <summary>
        /// Returns the same Text for any file name, so one catalogue answers every read.
        /// </summary>
        class Catalogue : IMBTextReader
        {
            public string Text;

            public string ReadText(string fileName)
            {
                return Text;
            }
        }

        /// <summary>
        /// Song i is by artist i % 12, of Category i % 4, club when i % 3 is 0, classic when 1,
        /// recent when 2.
        /// </summary>
        static Catalogue Songs(int count)
        {
            return new Catalogue
            {
                Text = "<Artistes>" + string.Concat(Enumerable.Range(0, count).Select(i =>
                    $"<Artiste name=\"A{i % 12}\"><song><songname>S{i}</songname><songId>{i}</songId>" +
                    $"<DeepLink>https://music.example/{i}</DeepLink><displayArtist>D{i % 12}</displayArtist>" +
                    "<ArtistImage/><songImage/><albumImage/>" +
                    $"<Category>{i % 4}</Category><isExplicit>False</isExplicit><Classic>{(i % 3 == 1 ? 1 : 0)}</Classic>" +
                    $"<Clubbin>{(i % 3 == 0 ? 1 : 0)}</Clubbin><Hard>{(i % 3 == 2 ? 1 : 0)}</Hard></song></Artiste>")) + "</Artistes>"
            };
        }

        [Theory]
        [InlineData(0, 10, 1)]
        [InlineData(1, 15, 2)]
        [InlineData(2, 20, 3)]
        [InlineData(3, 25, 3)]
        [InlineData(4, 3, 1)]
        public void LevelSetsRoundSizeAndHighestCategory(byte level, int size, int categoryBelow)
        {
            // Size is counted in distinct IDs; each of the 4 categories holds 30 of the 120 songs.
            var round = new QuestionManagementMusic(Songs(120), "", level, 0).QuestionDisplay(false);

            Assert.Equal(size, round.Select(x => x.ID).Distinct().Count());
            // Category is i % 4, so ID % 4 recovers it; at level 2 only categories 0 to 2 may
            // appear.
            Assert.All(round, x => Assert.True(int.Parse(x.ID) % 4 < categoryBelow));
        }

        [Theory]
        [InlineData(1, 2)]
        [InlineData(2, 0)]
        [InlineData(3, 1)]
        public void GenreKeepsOnlyItsSongs(byte typeSelected, int remainder)
        {
            // Level 0 keeps only category 0, so 12 of the 144 songs remain per genre, e.g. i % 12
            // == 8 for recent ones, which is enough for 10.
            var round = new QuestionManagementMusic(Songs(144), "", 0, typeSelected).QuestionDisplay(false);

            Assert.Equal(10, round.Count);
            // typeSelected 1 keeps recent songs, 2 club songs and 3 classic ones, hence remainders
            // 2, 0 and 1.
            Assert.All(round, x => Assert.Equal(remainder, int.Parse(x.ID) % 3));
        }

        [Fact]
        public void DecoysComeFromOtherArtistsOrOtherSongsAndChoicesFollowTheQuestionType()
        {
            foreach (var isArtist in new[] { false, true })
            {
                var round = QuestionDisplayManagement.MusicQuestions(Songs(40), "", isArtist, true, 0, 0, "Q", "Title", "Artist", "Line", out var answers);
                foreach (var question in round)
                {
                    // Each question holds its answer plus three other songs: distinct songs for
                    // artist questions, otherwise songs by three artists other than the answer's.
                    var decoys = question.Lines.Where(x => x.ID != question.ID).ToList();
                    Assert.Equal(3, decoys.Count);
                    if (isArtist)
                        Assert.Equal(3, decoys.Select(x => x.ID).Distinct().Count());
                    else
                        Assert.Equal(3, decoys.Select(x => x.ArtistName).Where(x => x != question.ArtistName).Distinct().Count());
                    // Only a song question of TypeOfQuestion 1 asks for the artist; its choices
                    // show displayArtist instead of the song name, and its caption is the Artist
                    // string passed in.
                    var byArtist = !isArtist && question.TypeOfQuestion == 1;
                    Assert.Equal(question.Lines.Select(x => byArtist ? x.DisplayArtist : x.SongName), question.AnswerLine);
                    Assert.Equal(byArtist ? "Artist" : "Title", question.NameOfQuestion);
                }
                Assert.Equal(round.Select(x => x.ID), answers.Select(x => x.ID));
            }
        }

        [Fact]
        public void SongWithoutAnElementIsRejected()
        {
            // Song 0 is a club song, so this removes its Hard element.
            var text = Songs(1).Text.Replace("<Hard>0</Hard>", "");

            Assert.Throws<NullReferenceException>(() => new SongPlayList().GetPlayList(text));
        }

        /// <summary>
        /// Sentence i is line L{i} of song S{i} by artist A{i % 8}, at niveau 0.
        /// </summary>
        static Catalogue Lines(int count)
        {
            return new Catalogue
            {
                Text = "<Artistes>" + string.Concat(Enumerable.Range(0, count).Select(i =>
                    $"<Artiste name=\"A{i % 8}\"><Album name=\"B\"><song name=\"S{i}\" isFeat=\"False\" featwith=\"\">" +
                    $"<sentence uid=\"{i}\" niveau=\"0\">L{i}</sentence></song></Album></Artiste>")) + "</Artistes>"
            };
        }

        [Fact]
        public void TextCaptionsAndChoicesFollowTheQuestionType()
        {
            foreach (var isArtist in new[] { false, true })
            {
                var round = QuestionDisplayManagement.TextQuestions(Lines(40), "", isArtist, 0, 0, "Q", "Title", "Artist", "Line", out var answers);
                Assert.Equal(10, round.Count);
                foreach (var question in round)
                {
                    var byArtist = !isArtist && question.TypeOfQuestion == 1;
                    // Title and artist captions gain a space and a question mark; the line caption
                    // is used as given.
                    Assert.Equal(isArtist ? "Line" : byArtist ? "Artist ?" : "Title ?", question.NameOfQuestion);
                    // Text entries have no displayArtist, so artist choices show ArtistName.
                    Assert.Equal(question.Lines.Select(x => byArtist ? x.ArtistName : x.SongName), question.AnswerLine);
                }
                Assert.Equal(round.Select(x => x.Answer), answers.Select(x => x.SongName));
            }
        }

        [Fact]
        public void SentenceWithoutItsAttributesIsRejected()
        {
            // uid and niveau are removed in turn from the only sentence; either loss must throw.
            foreach (var attribute in new[] { " uid=\"0\"", " niveau=\"0\"" })
            {
                var text = Lines(1).Text.Replace(attribute, "");
                Assert.Throws<NullReferenceException>(() => new TextPlayList().GetPlayList(text));
            }
        }
    }
}
