/*
 * Sets a platform-specific page title and shows an input prompt. When the player finishes typing
 * in the entry, it passes the text to a new UserManagement and then opens the MBMenu page.
 */
using Bridenex;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InputPage : ContentPage
    {

        public InputPage()
        {
            InitializeComponent();

            // Only Android and iOS get a title here; on other platforms the title stays as set in
            // XAML.
            if (Device.RuntimePlatform.Equals("Android"))
            {
                Title = AppResources.ApplicationTitle;
            }
            else if (Device.RuntimePlatform.Equals("iOS"))
            {
                Title = "Music Boss";
            }

            PlayerText.Text = AppResources.MainMenuInputMessage;

            // This subscription must follow InitializeComponent, which creates PlayerEntry.
            PlayerEntry.Completed += PlayerEntry_Completed;
        }

        private async void PlayerEntry_Completed(object sender, EventArgs e)
        {
            new UserManagement().GetUserText(PlayerEntry.Text);
            // PushAsync keeps this page on the navigation stack beneath MBMenu.
            await Navigation.PushAsync(new MBMenu());

        }
    }
}
