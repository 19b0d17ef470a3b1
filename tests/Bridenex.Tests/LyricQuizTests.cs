using System.Collections.Generic;
using System.Linq;
using Bridenex.Host;
using Bridenex.MBoss;
using Bridenex.MBoss.V2;
using Xamarin.Forms;
using Xunit;

namespace Bridenex.Tests
{
    public class LyricQuizTests
    {
        static FinalPageText Play(PhoneHost host, NavigationPage navigation, int right)
        {
            Phone.StartGame(host, navigation, "Pop Lyrics");
            var quiz = (QuestionPage)navigation.CurrentPage;
            for (var i = 0; i < 10; i++)
                Phone.Answer(host, quiz, i < right);
            return (FinalPageText)navigation.CurrentPage;
        }

        [Fact]
        public void LyricQuizAsksEachLineThenShowsAndStoresTheScore()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Hana");
            Phone.StartGame(host, navigation, "Pop Lyrics");
            var quiz = (QuestionPage)navigation.CurrentPage;
            var questions = Phone.Field<List<QuestionMBText>>(quiz, "_questionData");
            Assert.Equal(10, quiz.Children.Count);
            // Each sentence is wrapped in double quotes, and each question page shows the sentence
            // and the question-type text as labels, then one button per answer line.
            Assert.All(questions, x => Assert.Matches("^\"[^\"]+\"$", x.Sentence));
            Assert.Equal(questions.Select(x => new[] { x.Sentence, AppResources.QuestionPageTypeOFQ3 }.Concat(x.AnswerLine)),
                quiz.Children.Select(x => Phone.Find<Label>(x).Select(y => y.Text).Concat(Phone.Find<Button>(x).Select(y => y.Text))));

            Phone.Answer(host, quiz, true);
            Assert.Equal(AppResources.QuestionPageGoodAnswer, host.Alerts.Last().Title);
            Phone.Answer(host, quiz, false);
            Assert.Equal(AppResources.QuestionPageTheAnswerIs + " " + questions[1].Answer, host.Alerts.Last().Message);
            // Answering moves on to the next question, so the test steps back to re-answer the
            // second one, which only brings the already-answered alert. It then moves forward to
            // the third question itself.
            quiz.CurrentPage = quiz.Children[1];
            Phone.Answer(host, quiz, true);
            Assert.Equal(AppResources.QuestionPageAlreadyAnswer, host.Alerts.Last().Message);
            quiz.CurrentPage = quiz.Children[2];
            for (var i = 2; i < 10; i++)
                Phone.Answer(host, quiz, true);

            var results = (FinalPageText)navigation.CurrentPage;
            Assert.Equal("Hana" + AppResources.FinalPageYourScore + " 9/10", results.FindByName<Label>("ScoreLabel").Text);
            Assert.Equal(AppResources.FinalPageTop, results.FindByName<Label>("ScoreAdvice").Text);
            var list = results.FindByName<ListView>("MyListView");
            Assert.Equal(10, list.ItemsSource.Cast<Answer>().Count());
            Assert.Equal(questions[0].ID, Phone.Find<Label>(((ViewCell)Phone.Row(list, 0)).View).First().Text);
            // A first lyric game stores five points per right answer, as a string: 9 right gives
            // "45".
            Assert.Equal("45", Application.Current.Properties["Score"]);
            var board = Phone.Scoreboard();
            Assert.Contains(board, x => x.UserName == "Hana" && x.Score == 45 && x.TotalQuestion == 10);

            Phone.PressToolbarItem(host, navigation, AppResources.FinalAppBarHome);
            // The home toolbar item leaves only the name-input page and the menu on the stack.
            Assert.Equal(new[] { typeof(InputPage), typeof(MBMenu) }, navigation.Navigation.NavigationStack.Select(x => x.GetType()));
        }

        [Fact]
        public void LaterLyricGameAddsOnePointPerRightAnswer()
        {
            var host = Phone.NewHost();
            Play(host, Phone.StartAsNewPlayer(host, "Ivo"), 4);
            Assert.Equal("20", Application.Current.Properties["Score"]);

            // Launch starts a new App on the same host, so the properties are read back from its
            // file. The later game adds one point per right answer (20 + 3 = 23), and
            // TotalQuestion stays at 10.
            Play(host, (NavigationPage)host.Launch().MainPage, 3);
            Assert.Equal("23", Application.Current.Properties["Score"]);
            Assert.Equal(10, Application.Current.Properties["TotalQuestion"]);
        }
    }
}
