using System;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    public partial class Score : ContentPage
    {
        private MobileServiceClient client;
        private MobileServiceCollection<ScoreBoardRiri, ScoreBoardRiri> items;
        private IMobileServiceTable<ScoreBoardRiri> ScoreBoard;

        public Score()
        {
            InitializeComponent();
            GASConnect.Track_App_Page("Score");
            PlinesImage.Source = ImageSource.FromResource("Bridenex.MBoss.Images.MusicBoss.png");
            TotalQuestion.Text = AppResources.ScoreQuestionName;
            PlayerName.Text = AppResources.ScorePlayerName;
            string score = "0";
            // When no score has been saved yet, zero is shown.
            if (App.Current.Properties.ContainsKey("Score"))
            {
                score = App.Current.Properties["Score"].ToString();
            }
            PlayerScore.Text = UserManagement.GetUserName() + " " + string.Format(AppResources.ScoreTotal, score);
            Title = "Score";
            client = DataManager.DefaultManager.CurrentClient;
            // Runs as async void from the constructor, so the page shows before the table loads; a
            // failed load leaves the board empty.
            GetData();
        }

        public async void GetData()
        {
            ScoreBoard = client.GetTable<ScoreBoardRiri>();
            // Only entries under the "MBossPop" key are loaded.
            var scoreOnlineManager = new ScoreOnlineManager(ScoreBoard, AppConstant.Online_appId);
            var scoreList = new List<ScoreBoardRiri>();
            try
            {
                scoreList = await scoreOnlineManager.LoadOnlineData();
            }
            catch (Exception)
            {
                // The query fails with no network, for one.
            }
            // The loading row is hidden only after the query ends, so it stays on screen while
            // the query is pending.
            LoadingGrid.IsEnabled= false;
            LoadingGrid.IsVisible = false;
            ScoreBox.ItemsSource = scoreList;
        }
    }
}
