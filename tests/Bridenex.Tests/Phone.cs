using System;
using System.IO;
using Bridenex.MBoss;
using Bridenex.Host;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bridenex.Tests
{
    /// <summary>
    /// Starts the app on a new phone host stand-in with its own stored properties.
    /// </summary>
    static class Phone
    {
        public static PhoneHost NewHost()
        {
            return new PhoneHost(Path.Combine(Path.GetTempPath(), "bridenex-tests", Guid.NewGuid().ToString("N")));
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
    }
}
