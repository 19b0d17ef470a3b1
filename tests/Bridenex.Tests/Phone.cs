using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bridenex.Host;
using Bridenex.MBoss;
using Bridenex.MBoss.V2;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bridenex.Tests
{
    /// <summary>
    /// Starts the app on a new phone host stand-in with its own stored properties, and taps
    /// through its pages.
    /// </summary>
    static class Phone
    {
        public static PhoneHost NewHost()
        {
            CrossConnectivity.ForcedState = true;
            return new PhoneHost(NewFolder());
        }

        public static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "bridenex-tests", Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Points the preview stand-in at a new folder where only this track has a preview, and
        /// returns that preview's URL.
        /// </summary>
        public static string PreviewOnly(string trackId)
        {
            var folder = NewFolder();
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, trackId + ".mp3");
            File.WriteAllText(file, "");
            Environment.SetEnvironmentVariable("BRIDENEX_PREVIEWS", folder);
            return new Uri(file).AbsoluteUri;
        }

        /// <summary>
        /// A new player enters a name and reaches the menu.
        /// </summary>
        public static NavigationPage StartAsNewPlayer(PhoneHost host, string player)
        {
            var navigation = (NavigationPage)host.Launch().MainPage;
            var input = (InputPage)navigation.CurrentPage;
            var entry = input.FindByName<Entry>("PlayerEntry");
            entry.Text = player;
            entry.SendCompleted();
            host.Loop.RunPending();
            return navigation;
        }

        /// <summary>
        /// Selects the game with this title in the menu and presses Start.
        /// </summary>
        public static void StartGame(PhoneHost host, NavigationPage navigation, string title)
        {
            var list = navigation.CurrentPage.FindByName<ListView>("MyListView");
            list.SelectedItem = list.ItemsSource.Cast<MBDataSourceItem>().First(x => x.Title == title);
            navigation.CurrentPage.FindByName<Button>("BtnStart").SendClicked();
            host.Loop.RunPending();
        }

        /// <summary>
        /// Presses the current page's toolbar item with this text and returns the page then shown.
        /// </summary>
        public static Page PressToolbarItem(PhoneHost host, NavigationPage navigation, string item)
        {
            ((IMenuItemController)navigation.CurrentPage.ToolbarItems.Single(x => x.Text == item)).Activate();
            host.Loop.RunPending();
            return navigation.CurrentPage;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                if (child is T match)
                    yield return match;
                foreach (var inner in Find<T>(child))
                    yield return inner;
            }
        }

        public static void Tap(View view)
        {
            ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view);
        }

        /// <summary>
        /// Answers the current tab of a quiz, rightly or wrongly, and lets the alert be dismissed.
        /// </summary>
        public static Button Answer(PhoneHost host, TabbedPage quiz, bool right)
        {
            var tab = quiz.Children.IndexOf(quiz.CurrentPage);
            var question = Field<System.Collections.IList>(quiz, "_questionData")[tab];
            var lines = ((System.Collections.IEnumerable)question.GetType().GetProperty("Lines").GetValue(question)).Cast<SongBase>().ToList();
            var id = ((QuestionMB)question).ID;
            var button = Find<Button>(quiz.CurrentPage).ElementAt(lines.FindIndex(x => (x.ID == id) == right));
            button.SendClicked();
            host.Loop.RunPending();
            return button;
        }

        /// <summary>
        /// What the action prints, the analytics stand-in's lines among it.
        /// </summary>
        public static string Printed(Action action)
        {
            var standardOutput = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
            return printed.ToString();
        }

        public static List<ScoreBoardRiri> Scoreboard()
        {
            return new ScoreOnlineManager(DataManager.DefaultManager.CurrentClient.GetTable<ScoreBoardRiri>(), "MBossPop").LoadOnlineData().Result;
        }

        public static Cell Row(ListView list, int index)
        {
            return ((ITemplatedItemsView<Cell>)list).TemplatedItems[index];
        }
    }
}
