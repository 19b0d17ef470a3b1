/*
 * Opens each side page from the menu toolbar on a new host and checks what it shows, which URIs
 * the host records as opened, and the analytics lines printed to the console. The score test
 * writes to the shared score table before opening its page, then turns connectivity off to build a
 * second page.
 */
using System;
using System.Linq;
using Bridenex.MBoss;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

namespace Bridenex.Tests
{
    public class SidePageTests
    {
        static string Text(Page page, string name)
        {
            return page.FindByName<Label>(name).Text;
        }

        [Fact]
        public void RulesShowTheRulesAsLinesAndTrackTheView()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Kim");
            Page rules = null;
            // The press runs inside Printed so the analytics line written while the page opens is
            // captured.
            var printed = Phone.Printed(() => rules = Phone.PressToolbarItem(host, navigation, AppResources.RulesTitre));

            Assert.IsType<RulesPage>(rules);
            // The resource separates lines with a literal backslash and n; the page puts a newline
            // before the text and after each piece, so a\nb shows as newline, a, newline, b,
            // newline.
            var lines = AppResources.RulesRules.Split(new[] { "\\n" }, StringSplitOptions.None);
            Assert.True(lines.Length > 1);
            Assert.Equal(Environment.NewLine + string.Concat(lines.Select(x => x + Environment.NewLine)), Text(rules, "TxtRules"));
            Assert.Equal(AppResources.RulesWarning, Text(rules, "TxtWarning"));
            // The warning text gets a plain \n before it, not Environment.NewLine.
            Assert.Equal("\n" + AppResources.RulesWarningText, Text(rules, "TxtWarningText"));
            Assert.Equal(AppResources.ZoutNextRelease, Text(rules, "TxtNextRelease"));
            Assert.Contains("[analytics] page: Rules", printed);
        }

        [Fact]
        public void AboutShowsTheAuthorAndOpensWebsiteAndBlog()
        {
            var host = Phone.NewHost();
            var about = Phone.PressToolbarItem(host, Phone.StartAsNewPlayer(host, "Lea"), AppResources.ParametreAbout);

            Assert.IsType<SettingPage>(about);
            Assert.Equal("Bridenex", Text(about, "TxtAuthor"));
            Assert.Equal("@SampleAuthor", Text(about, "TxtTwitter"));
            Assert.Equal(AppResources.ParametreMessageXamarin, Text(about, "TxtMessage"));
            about.FindByName<Button>("BtnWebsite").SendClicked();
            about.FindByName<Button>("BtnBlog").SendClicked();
            // OpenedUris keeps the order of the clicks, website first.
            Assert.Equal(new[] { new Uri("http://www.author-site.example"), new Uri("http://author-blog.example/") }, host.OpenedUris);
        }

        [Fact]
        public void OtherAppsListTheEightAppsAndOpenTheSelectedStorePage()
        {
            var host = Phone.NewHost();
            var other = Phone.PressToolbarItem(host, Phone.StartAsNewPlayer(host, "Max"), AppResources.ParametreOtherApp);
            var list = other.FindByName<ListView>("MyListView");
            var apps = list.ItemsSource.Cast<MyAppContentXamExtended>().ToList();

            Assert.Equal(8, apps.Count);
            Assert.Equal(AppResources.OtherMBRapFr, apps[0].Description);
            Assert.Equal(AppResources.OtherMBRB, apps[7].Description);
            // Selecting the sixth app both prints the event and opens its store page, and Single
            // proves nothing else was opened before.
            Assert.Contains("[analytics] event: OtherAPP | Music Boss Pop", Phone.Printed(() => list.SelectedItem = apps[5]));
            Assert.Equal(new Uri("https://play.google.com/store/apps/details?id=com.bridenex.mbosspop"), host.OpenedUris.Single());
        }

        [Fact]
        public void ScoreShowsStoredScoreAndTheAppsScoreboardBestFirst()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Noa");
            var table = DataManager.DefaultManager.CurrentClient.GetTable<ScoreBoardRiri>();
            // Both scores are written before the page opens; the 99 under another app name must
            // not reach the board, so the page shows only MBossPop rows.
            new ScoreOnlineManager(table, "MBossPop").UpdateOnlineData(7, 10, "Android").Wait();
            new ScoreOnlineManager(table, "OtherApp").UpdateOnlineData(99, 10, "Android").Wait();
            var score = Phone.PressToolbarItem(host, navigation, "Score");

            Assert.IsType<Score>(score);
            // A new player starts with a stored score of 0.
            Assert.Equal("Noa " + string.Format(AppResources.ScoreTotal, 0), Text(score, "PlayerScore"));
            Assert.False(score.FindByName<StackLayout>("LoadingGrid").IsVisible);
            var board = score.FindByName<ListView>("ScoreBox");
            var rows = board.ItemsSource.Cast<ScoreBoardRiri>().ToList();
            Assert.DoesNotContain(rows, x => x.Score == 99);
            Assert.Equal(rows.Select(x => x.Score).OrderByDescending(x => x), rows.Select(x => x.Score));
            var mine = rows.FindIndex(x => x.UserName == "Noa");
            // Row labels read name, score and the second value, 7 and 10 from the call above.
            Assert.Equal(new[] { "Noa", "7", "10" }, Phone.Find<Label>(((ViewCell)Phone.Row(board, mine)).View).Select(x => x.Text));

            // With connectivity forced off the page is built directly; after the pending work
            // runs, its loading grid must still be hidden.
            CrossConnectivity.ForcedState = false;
            var offline = new Score();
            host.Loop.RunPending();
            Assert.False(offline.FindByName<StackLayout>("LoadingGrid").IsVisible);
        }
    }
}
