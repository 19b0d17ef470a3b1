/*
 * Sets up the rules screen: it loads the compiled XAML, logs a "Rules" page view, fills two labels
 * from resources and shows an embedded logo.
 */
using Plugin.Connectivity.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RulesPage : ContentPage
    {
        public RulesPage()
        {
            // This must run first because it creates TxtWarning, TxtNextRelease and PlinesImage,
            // which the lines below assign to.
            InitializeComponent();

            // Track page view
            GASConnect.Track_App_Page("Rules");

            // Set some text on page
            TxtWarning.Text = AppResources.RulesWarning;
            TxtNextRelease.Text = AppResources.ZoutNextRelease;

            // Set Logo
            PlinesImage.Source = ImageSource.FromResource("Bridenex.MBoss.Images.MusicBoss.png");

        }
    }
}
