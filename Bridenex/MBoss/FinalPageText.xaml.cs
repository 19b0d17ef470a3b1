/*
 * Builds a results page from a finished list of answers: it counts the correct ones, chooses a
 * verdict text from their share, shows the user name with the score and binds every answer to the
 * list view. Home and hardware back both pop the page without animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bridenex.MBoss.V2;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;

namespace Bridenex.MBoss
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FinalPageText : ContentPage
	{
		public FinalPageText(List<Answer> currentAnswers)
		{			
			InitializeComponent ();

			BackgroundImage = "bg3.jpg";

			Title = AppResources.FinalPageName;

			int correctAnswers = currentAnswers.Count (x => x.IsCorrectAnswer);
			int iterationsCount = currentAnswers.Count;

			string endMessage = string.Empty;
			// The correct count is cast so the ratio is fractional; 7 of 10 gives 0.7. An empty list
			// gives 0/0, which is NaN for float, fails both comparisons and falls through to the
			// low verdict.
			float realPercentage = (float)correctAnswers / iterationsCount;

			// Both bounds are strict: exactly 0.85 falls to the middle verdict, 7 of 10 (0.7) also
			// lands there, and exactly 0.69 gets the low one.
			if (realPercentage > 0.85f) {
				endMessage = AppResources.FinalPageTop;
			} else if (realPercentage > 0.69f) {
				endMessage = AppResources.FinalPageGoodBooba;
			} else {
				endMessage = AppResources.FinalPageBadBooba;
			}	

			UserManagement management = new UserManagement ();
			// The name and the resource text are joined with no separator added, and the count
			// part reads like " 7/10".
			string endScore = management.UserName + AppResources.FinalPageYourScore + string.Format(" {0}/{1}", correctAnswers, iterationsCount);

			this.ScoreLabel.FontSize = (Device.GetNamedSize (NamedSize.Large, typeof(Label)));			
			// Only Android and Windows Phone override the advice size; other platforms keep
			// whatever the markup sets.
			if (Device.OS == TargetPlatform.Android){
				this.ScoreAdvice.FontSize = (Device.GetNamedSize (NamedSize.Large, typeof(Label)));
			} else if (Device.OS == TargetPlatform.WinPhone) {
				this.ScoreAdvice.FontSize = (Device.GetNamedSize (NamedSize.Medium, typeof(Label)));
			}

			this.ScoreLabel.Text = endScore;
			this.ScoreAdvice.Text = endMessage;
			this.MyListView.ItemsSource = currentAnswers;
			PicPunchline.Source = ImageSource.FromResource("Bridenex.MBoss.Images.MusicBoss.png");
			NavigationPage.SetHasBackButton(this, false);

			this.BarHome.Text = AppResources.FinalAppBarHome;
		}

		private void OnHomeClicked(object sender, EventArgs args)
		{			
			Navigation.PopAsync(false).ConfigureAwait(false);
			OnBackButtonPressed();
		}

		protected override bool OnBackButtonPressed()
		{
			this.Navigation.PopAsync(false);

			return base.OnBackButtonPressed();
		}
	}
}
