using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

			// Players with no recorded user start at InputPage, others at the menu. Both get a
			// NavigationPage, which the bar styling below needs.
			Bridenex.UserManagement um = new Bridenex.UserManagement();
			if (!um.IsUserRecorded)
				MainPage = new NavigationPage(new InputPage());
			else
			{
                MainPage = new NavigationPage(new MBMenu () );
			}

			//application style 
			MainPage.SetValue (NavigationPage.BarBackgroundColorProperty, Color.DimGray);
			MainPage.SetValue (NavigationPage.BarTextColorProperty, Color.White);

        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }
        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }
        protected override void OnResume()
        {
            // Handle when your app resumes
        }


    }
}
