using System;
using Bridenex;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Other : ContentPage
    {
        public Other()
        {
            InitializeComponent();
            Title = AppResources.ParametreOtherApp;
            MyAppContentXamProcess appList = new MyAppContentXamProcess(AppResources.OtherMBAfro, AppResources.OtherMBPop, AppResources.OtherMBRapFr, AppResources.OtherMBRapUs, AppResources.OtherMBRB, AppResources.OtherMBVariet, AppResources.OtherPLBooba, AppResources.OtherPlMJJ);
            // Rows bind to ImageData, AppName and Description on each item.
            MyListView.ItemsSource = appList.RealAppList;
        }

        /// <summary>
        /// Runs on every ItemSelected change, including when the selection is cleared; the null
        /// check skips that case. The selection is cleared after each pick, so the same row can be
        /// picked again.
        /// </summary>
        private void OnItemSelected(object sender, EventArgs e)
        {
            MyAppContentXamExtended selectedApp = MyListView.SelectedItem as MyAppContentXamExtended;
            if (selectedApp != null)
            {
                string appUrl = selectedApp.AppUrl;
                GASConnect.Track_App_Event("OtherAPP", selectedApp.AppName);
                // The event is tracked even when there is no link; an empty or null URL only skips
                // opening it.
                if (!string.IsNullOrEmpty(appUrl))
                {
                    Device.OpenUri(new Uri(appUrl));
                }
                MyListView.SelectedItem = null;
            }
        }
    }
}
