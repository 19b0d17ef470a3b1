/*
 * Builds the game-selection menu: the constructor reads the game list from GameInfo.xml, turns
 * each entry into a displayable item with an embedded image and binds the list to the view.
 * Choosing a row stores it in _result only while a network connection is reported. The start
 * button then opens the music quiz or the lyric quiz for that stored game. Toolbar items and the
 * rules and about buttons each push another page onto the navigation stack.
 */
using Microsoft.Groove.Api.Client;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MBMenu : ContentPage
    {
        private const string _backgroundImage = "bg1.jpg";
        /// <summary>
        /// Last game picked while online; the start button reads it, and it stays null until a row
        /// is picked with a connection.
        /// </summary>
        private MBDataSourceItemExtended _result; 

        public MBMenu()
        {
            InitializeComponent();

            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
            // only Android gets the background image.
            BackgroundImage = Device.OnPlatform(null, _backgroundImage, null);
            SetValue(NavigationPage.BarBackgroundColorProperty, Color.Black);
            LblSelectGame.Text = AppResources.MainMenuSelectGame;
            NavigationPage.SetHasBackButton(this, false);
            BtnStart.Text = AppResources.MainMenuStart;
            BarAbout.Text = AppResources.ParametreAbout;
            BarRule.Text = AppResources.RulesTitre;

            var otherAppItem = new ToolbarItem
            {
                Order = ToolbarItemOrder.Primary,
                Text = AppResources.ParametreOtherApp
            };
            otherAppItem.Clicked += OnOtherClicked;

            ToolbarItems.Add(otherAppItem);
           

            var scoreItem = new ToolbarItem
            {
                Order = ToolbarItemOrder.Secondary,
                Text = "Score"
            };
            scoreItem.Clicked += OnScoreClicked;

            ToolbarItems.Add(scoreItem);

            Title = "Music Boss";
            // Entries come back in file order, and the list view shows them in that same order.
            var readerInfos = new ReadMBDataSourceItem(new MBTextReader().ReadText("GameInfo.xml"));
            var mySources = readerInfos.Data;
            List<MBDataSourceItemExtended> newSources = new List<MBDataSourceItemExtended>();
            foreach (var item in mySources)
            {
                // Each raw entry is copied field by field into a type that can carry an
                // ImageSource for the row template.
                MBDataSourceItemExtended newitem = new MBDataSourceItemExtended(item.IsBuyMusic);
                newitem.Title = item.Title;
                // Images are embedded resources, so a path of "cover.png" resolves to
                // "Bridenex.MBoss.Images.cover.png".
                newitem.ImageData = ImageSource.FromResource("Bridenex.MBoss.Images." + item.ImageMusicPath);
                newitem.IsMusic = item.IsMusic;
                newitem.IsBuyMusic = item.IsBuyMusic;
                newitem.IsText = item.IsText;
                newitem.IsArtist =  item.IsArtist;
                newitem.FileName= item.FileName;
                newitem.FreeFileName = item.FreeFileName;
                newitem.TextFileName = item.TextFileName;
                newSources.Add(newitem);
            }

            MyListView.ItemsSource = newSources;
        }


        private async void OnItemSelected(object sender, EventArgs e)
        {
            // When offline the selection is not stored, so _result keeps whatever game was picked
            // earlier, or null.
            if (CrossConnectivity.Current.IsConnected)
            {
                _result = MyListView.SelectedItem as MBDataSourceItemExtended;
            }
            else
            {
                DisplayAlert(AppResources.RulesWarning, AppResources.InternetMessage, "Ok").ContinueWith(
                      t => t, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }


        private async void Button_OnClicked(object sender, EventArgs e)
        {
            // On iOS the quiz opens without a connectivity check; on Android it needs a
            // connection; on any other platform the button does nothing.
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                // Nothing happens if no game is selected; a music game opens the music quiz, a
                // text game the lyric quiz.
                if (_result != null && _result.IsMusic)
                {
                    await Navigation.PushAsync(new QuestionMusicPage(_result));
                }
                else if (_result != null && _result.IsText)
                {
                    await Navigation.PushAsync(new QuestionPage(_result));
                }
            }
            else if (Device.RuntimePlatform.Equals("Android"))
            {
                // An offline tap shows the internet warning instead of opening a quiz, even when a
                // game was already chosen.
                if (CrossConnectivity.Current.IsConnected)
                {
                    // A game flagged both as music and as text opens only the music quiz, because
                    // the music check comes first.
                    if (_result != null && _result.IsMusic)
                    {
                        await Navigation.PushAsync(new QuestionMusicPage(_result));
                    }
                    else if (_result != null && _result.IsText)
                    {
                        await Navigation.PushAsync(new QuestionPage(_result));
                    }
                }
                else
                {
                    DisplayAlert(AppResources.RulesWarning, AppResources.InternetMessage, "Ok").ContinueWith(
                      t => t, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
            
        }

        /// <summary>
        /// Rules and about are wired to named buttons, while other apps and score come from toolbar
        /// items added in the constructor.
        /// </summary>
        async void OnRulesClicked(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new RulesPage());
        }

        async void OnAboutClicked(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new SettingPage());
        }


        async void OnOtherClicked(object sender, EventArgs args)
        {
            // Pushes a new page on every click, so repeated taps stack several copies.
            await Navigation.PushAsync(new Other());
        }


        async void OnScoreClicked(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new Score());
        }


    }
}
