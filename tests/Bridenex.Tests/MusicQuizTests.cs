using System;
using System.Linq;
using Bridenex.MBoss;
using Bridenex.MBoss.V2;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

namespace Bridenex.Tests
{
    public class MusicQuizTests
    {
        [Fact]
        public void MenuListsGamesAndStartsOnlyAConnectedSelection()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Bob");
            var list = navigation.CurrentPage.FindByName<ListView>("MyListView");
            var games = list.ItemsSource.Cast<MBDataSourceItemExtended>().ToList();
            Assert.Equal(new[] { "Pop", "Adele", "Pop Lyrics" }, games.Select(x => x.Title));

            // Offline, starting a game brings two alerts, both with the internet message, and the
            // menu stays on top.
            CrossConnectivity.ForcedState = false;
            Phone.StartGame(host, navigation, "Pop");
            Assert.All(host.Alerts, x => Assert.Equal(AppResources.InternetMessage, x.Message));
            Assert.Equal(2, host.Alerts.Count);
            Assert.IsType<MBMenu>(navigation.CurrentPage);

            CrossConnectivity.ForcedState = true;
            Phone.StartGame(host, navigation, "Adele");
            Assert.IsType<QuestionMusicPage>(navigation.CurrentPage);
        }

        [Fact]
        public void MusicQuizPlaysPreviewsAndMovesOnAfterEachAnswer()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Carl");
            Phone.StartGame(host, navigation, "Pop");
            var quiz = (QuestionMusicPage)navigation.CurrentPage;
            var questions = Phone.Field<System.Collections.Generic.List<QuestionMBMusic>>(quiz, "_questionData");
            Assert.Equal(10, quiz.Children.Count);
            Assert.Equal(questions.Select(x => x.NameOfQuestion), quiz.Children.Select(x => Phone.Find<Label>(x).Single().Text));
            Assert.All(quiz.Children, x => Assert.Equal(4, Phone.Find<Button>(x).Count()));

            // Only the first question's track is expected to have a preview: tapping the second
            // track's play image ends in the not-available alert, which names the artist and song.
            var preview = Phone.PreviewOnly(questions[0].ID);
            var images = Phone.Find<Image>(quiz.Children[0]).ToList();
            // The play image first records a stop, then plays the preview once the loop runs the
            // finished request. The second image only stops.
            Phone.Tap(images[0]);
            host.Loop.RunPending();
            Phone.Tap(images[1]);
            Assert.Equal(new[] { "stop", "play " + preview, "stop" }, host.Audio);
            Phone.Tap(Phone.Find<Image>(quiz.Children[1]).First());
            host.Loop.RunPending();
            Assert.Equal(AppResources.QuestionPageNotAvailable + " " + questions[1].DisplayArtist + " " + questions[1].SongName, host.Alerts.Last().Message);
            // Offline, the preview request fails. This also brings the not-available alert and
            // leaves the loading indicator stopped.
            CrossConnectivity.ForcedState = false;
            Phone.Tap(images[0]);
            host.Loop.RunPending();
            CrossConnectivity.ForcedState = true;
            Assert.Equal(AppResources.QuestionPageNotAvailable + " " + questions[0].DisplayArtist + " " + questions[0].SongName, host.Alerts.Last().Message);
            Assert.False(Phone.Find<ActivityIndicator>(quiz.Children[0]).Single().IsRunning);

            // A right answer turns the pressed button green and moves on to the next question. A
            // wrong one turns it red and names the right artist and song.
            var right = Phone.Answer(host, quiz, true);
            Assert.Equal(Color.FromRgb(0, 213, 33), right.BackgroundColor);
            Assert.Equal(AppResources.QuestionPageGoodAnswer, host.Alerts.Last().Title);
            Assert.Same(quiz.Children[1], quiz.CurrentPage);
            var wrong = Phone.Answer(host, quiz, false);
            Assert.Equal(Color.FromRgb(255, 69, 56), wrong.BackgroundColor);
            Assert.Equal(AppResources.QuestionPageTheAnswerIs + " " + questions[1].DisplayArtist + " - " + questions[1].SongName, host.Alerts.Last().Message);
            // Going back to an answered question only brings the already-answered alert, and the
            // page doesn't move, so the test moves to the third question itself.
            quiz.CurrentPage = quiz.Children[1];
            Phone.Answer(host, quiz, true);
            Assert.Equal(AppResources.QuestionPageAlreadyAnswer, host.Alerts.Last().Message);
            Assert.Same(quiz.Children[1], quiz.CurrentPage);

            quiz.CurrentPage = quiz.Children[2];
            for (var i = 2; i < 10; i++)
                Phone.Answer(host, quiz, true);
            Assert.IsType<FinalPageMusic>(navigation.CurrentPage);
        }

        [Fact]
        public void UnpaidGamePlaysFreeRoundThenBuyOrCancelClosesIt()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Dana");
            foreach (var buy in new[] { true, false })
            {
                host.AcceptAlerts = buy;
                Phone.StartGame(host, navigation, "Adele");
                var quiz = (QuestionMusicPage)navigation.CurrentPage;
                Assert.Equal(3, quiz.Children.Count);
                for (var i = 0; i < 3; i++)
                    Phone.Answer(host, quiz, true);

                Assert.Equal(AppResources.QuestionMusicPageFree, host.Alerts.Last().Message);
                Assert.IsType<MBMenu>(navigation.CurrentPage);
                Assert.Equal(new[] { "adelekey" }, host.PurchaseRequests);
                Assert.False(host.IsPurchased("adelekey").Result);
                Assert.False(Application.Current.Properties.ContainsKey("Score"));
            }
        }

        [Fact]
        public void ResultsShowScoreStoreItAndPlayOrBuyEachSong()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Erin");
            Phone.StartGame(host, navigation, "Pop");
            var quiz = (QuestionMusicPage)navigation.CurrentPage;
            for (var i = 0; i < 10; i++)
                Phone.Answer(host, quiz, i < 7);

            var results = (FinalPageMusic)navigation.CurrentPage;
            Assert.Equal("Erin" + AppResources.FinalPageYourScore + " 7/10", results.FindByName<Label>("ScoreLabel").Text);
            Assert.Equal(AppResources.FinalPageGoodBooba, results.FindByName<Label>("ScoreAdvice").Text);
            var list = results.FindByName<ListView>("MyListView");
            var rows = list.ItemsSource.Cast<AnswerExtended>().ToList();
            // Seven right answers out of ten give the GoodBooba advice. In a first music game,
            // Score is the right count itself, stored as a string, and TotalQuestion is 10.
            Assert.Equal(new[] { true, true, true, true, true, true, true, false, false, false }, rows.Select(x => x.IsCorrectAnswer));
            Assert.Equal("7", Application.Current.Properties["Score"]);
            Assert.Equal(10, Application.Current.Properties["TotalQuestion"]);
            var board = Phone.Scoreboard();
            Assert.Contains(board, x => x.UserName == "Erin" && x.Score == 7 && x.TotalQuestion == 10 && x.Platform == "Android");

            var preview = Phone.PreviewOnly(rows[0].ID);
            // On a results row, image 2 plays the song's preview, image 3 stops it, and image 4
            // opens a track link built from the row's ID.
            var images = Phone.Find<Image>(((ViewCell)Phone.Row(list, 0)).View).ToList();
            host.Audio.Clear();
            Phone.Tap(images[2]);
            host.Loop.RunPending();
            Phone.Tap(images[3]);
            Phone.Tap(images[4]);
            Assert.Equal(new[] { "stop", "play " + preview, "stop" }, host.Audio);
            Assert.Equal(new Uri("https://music.example/track/" + rows[0].ID), host.OpenedUris.Single());
            CrossConnectivity.ForcedState = false;
            Phone.Tap(images[2]);
            host.Loop.RunPending();
            CrossConnectivity.ForcedState = true;
            // This alert joins artist and song with a hyphen and no spaces, unlike the alert on
            // the question page.
            Assert.Equal(AppResources.QuestionPageNotAvailable + " " + rows[0].ArtistName + "-" + rows[0].SongName, host.Alerts.Last().Message);
            Assert.False(results.FindByName<ActivityIndicator>("SongLoad").IsRunning);

            Phone.PressToolbarItem(host, navigation, AppResources.FinalAppBarHome);
            Assert.Equal(new[] { typeof(InputPage), typeof(MBMenu) }, navigation.Navigation.NavigationStack.Select(x => x.GetType()));
        }

        [Fact]
        public void BoughtGamePlaysFullFileToResults()
        {
            var host = Phone.NewHost();
            // Marking the key bought before the game starts gives the full ten questions instead
            // of the free three.
            host.MarkPurchased("adelekey");
            var navigation = Phone.StartAsNewPlayer(host, "Gus");
            Phone.StartGame(host, navigation, "Adele");
            var quiz = (QuestionMusicPage)navigation.CurrentPage;
            Assert.Equal(10, quiz.Children.Count);
            for (var i = 0; i < 10; i++)
                Phone.Answer(host, quiz, true);
            Assert.IsType<FinalPageMusic>(navigation.CurrentPage);
        }

        [Fact]
        public void ScoreAddsUpAcrossGamesAndAdviceFollowsThresholds()
        {
            var host = Phone.NewHost();
            Phone.StartAsNewPlayer(host, "Finn");
            // Building FinalPageMusic from a list of answers is enough to store the score, and
            // running the loop lets any work it posted finish first. 9 right gives Top and 6 gives
            // BadBooba, and the totals add up: 9 + 6 = 15 and 10 + 10 = 20.
            var advice = new[] { 9, 6 }.Select(right =>
            {
                var answers = Enumerable.Range(0, 10).Select(i => new Answer { ID = i.ToString(), IsAnswered = true, IsCorrectAnswer = i < right }).ToList();
                var page = new FinalPageMusic(answers);
                host.Loop.RunPending();
                return page.FindByName<Label>("ScoreAdvice").Text;
            }).ToList();

            Assert.Equal(new[] { AppResources.FinalPageTop, AppResources.FinalPageBadBooba }, advice);
            Assert.Equal("15", Application.Current.Properties["Score"]);
            Assert.Equal(20, Application.Current.Properties["TotalQuestion"]);
            var board = Phone.Scoreboard();
            // Single shows that the second game updated the player's one scoreboard row instead of
            // adding another.
            Assert.Equal(15, board.Single(x => x.UserName == "Finn").Score);
        }
    }
}
