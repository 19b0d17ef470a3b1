/*
 * Checks that a first launch asks for the player's name and that a second launch of the same host,
 * with its stored properties, goes straight to the menu.
 */
using Bridenex.MBoss;
using Xamarin.Forms;
using Xunit;

namespace Bridenex.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewPlayerGivesNameThenNextStartOpensMenu()
        {
            var host = Phone.NewHost();
            var navigation = Phone.StartAsNewPlayer(host, "Alice");

            Assert.IsType<MBMenu>(navigation.CurrentPage);
            Assert.Equal("Alice", UserManagement.GetUserName());
            var next = host.Launch();
            Assert.IsType<MBMenu>(((NavigationPage)next.MainPage).CurrentPage);
        }
    }
}
