/*
 * Sets up the settings screen: logs a "Settings" page view, then shows an embedded image and a
 * message from AppResources.
 */
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    public partial class SettingPage : ContentPage
    {
        public SettingPage()
        {
            // Loads the XAML elements that the lines below set, so it must run first.
            InitializeComponent();

            GASConnect.Track_App_Page("Settings");

            PlinesImage.Source = ImageSource.FromResource("Bridenex.MBoss.Images.MusicBoss.png");
            TxtMessage.Text = AppResources.ParametreMessageXamarin;
        }
    }
}
