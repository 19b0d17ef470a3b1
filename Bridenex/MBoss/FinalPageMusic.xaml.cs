/*
 * Shows a finished quiz's result: it counts correct answers, picks a punchline from the share
 * correct, lists every answer with preview and buy actions, and saves the score. The constructor
 * does all the setup, then starts SaveScoreToDb without awaiting it. That method adds this round
 * to running totals in the app's property store before sending them online. The play and buy
 * handlers read a song ID from the tapped image's first tap recognizer and look up the matching
 * answer in _currentAnswers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Groove.Api.Client;
using Bridenex.MBoss.V2;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Microsoft.Groove.Api.DataContract;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex.MBoss {
	public partial class FinalPageMusic : ContentPage {
		const string _backgroundImage = "bg3.jpg";
		int _score;
		int _total;
		IGrooveClient _grooveClient;
		/// <summary>
		/// Kept so that the tap handlers can find an answer's artist, song name and deeplink by ID.
		/// </summary>
		List<Answer> _currentAnswers;

		public FinalPageMusic(List<Answer> currentAnswers) {

			InitializeComponent();

			_grooveClient = GrooveClientFactory.CreateGrooveClient("YOUR_GROOVE_CLIENT_ID", "YOUR_GROOVE_CLIENT_SECRET");

			BackgroundImage = Device.OnPlatform(
				null,
				_backgroundImage, 
				null);

			Title = AppResources.FinalPageName;
			PicPunchline.Source = ImageSource.FromResource("Bridenex.MBoss.Images.MusicBoss.png");
			int score = currentAnswers.Count(x => x.IsCorrectAnswer);
			int total = currentAnswers.Count;

			_currentAnswers = currentAnswers;
			_score = score;
			_total = total;


			//Punchline
			string punchline = string.Empty;
			// A total of zero gives 0/0, which is NaN in float division; NaN fails both
			// comparisons, so the bad punchline is chosen. With 6 of 7 correct the share is 0.857,
			// which is above 0.85, so the top punchline is shown; 5 of 7 gives 0.714, which picks
			// the good one.
			var scorePercentage = (float)score / total;
			if (scorePercentage > 0.85)
				punchline = AppResources.FinalPageTop;
			else if (scorePercentage > 0.69)
				punchline = AppResources.FinalPageGoodBooba;
			else
				punchline = AppResources.FinalPageBadBooba;

			string scoreText = new Bridenex.UserManagement().UserName + AppResources.FinalPageYourScore + string.Format(" {0}/{1}", score, total);
			ScoreLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			ScoreAdvice.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
			ScoreLabel.Text = scoreText;
			ScoreAdvice.Text = punchline;

			// The list view is bound to AnswerExtended copies, so later changes to the original
			// answers do not reach it.
			var listAnswers = new List<AnswerExtended>();
			foreach (var question in currentAnswers) {
				var answerExtended = new AnswerExtended();
				answerExtended.ArtistName = question.ArtistName;
				answerExtended.DisplayArtist = question.DisplayArtist;
				answerExtended.IsAnswered = question.IsAnswered;
				answerExtended.IsCorrectAnswer = question.IsCorrectAnswer;
				answerExtended.QuestionIndex = question.QuestionIndex;
				answerExtended.ID = question.ID;
				answerExtended.SongImageUri = question.SongImageUri;
				answerExtended.SongName = question.SongName;

				listAnswers.Add(answerExtended);
			}
			MyListView.ItemsSource = listAnswers;
			NavigationPage.SetHasBackButton(this, false);
			BarHome.Text = AppResources.FinalAppBarHome;

			// The call is not awaited, so the page appears while saving runs in the background.
			SaveScoreToDb();

		}

		async void SaveScoreToDb() {
			var scoreToSave = 0;
			ScoreOnlineManager scoreOnlineManager = new ScoreOnlineManager(DataManager.DefaultManager.CurrentClient.GetTable<Bridenex.ScoreBoardRiri>(), AppConstant.Online_appId);

			if (!App.Current.Properties.ContainsKey("Score")) {
				scoreToSave = _score;
			} else {
				// Score is stored as a string and TotalQuestion as an int, and both are read back
				// through ToString and int.Parse. For example, a stored "12" plus 5 this round
				// saves "17".
				var previousScore = int.Parse(App.Current.Properties["Score"].ToString());
				scoreToSave = _score + previousScore;
			}
			App.Current.Properties["Score"] = scoreToSave.ToString();
			if (!App.Current.Properties.ContainsKey("TotalQuestion")) {
				App.Current.Properties["TotalQuestion"] = _total;
			} else {
				var previousTotal = int.Parse(App.Current.Properties["TotalQuestion"].ToString());
				var totalNow = _total + previousTotal;
				App.Current.Properties["TotalQuestion"] = totalNow;
			}
			// The local totals are saved before the online call, so they are kept even if the
			// upload fails.
			await App.Current.SavePropertiesAsync();

			try {
				//Save score online

				try {
					string theOs = "Unknown";
					// Any platform other than Android or iOS sends "Unknown".
					if (Device.OS == TargetPlatform.Android)
						theOs = AppConstant.Online_Os_Android;
					else if (Device.OS == TargetPlatform.iOS)
						theOs = AppConstant.Online_Os_IOS;

					await scoreOnlineManager.UpdateOnlineData(scoreToSave, _total, theOs);
				} catch (MobileServiceInvalidOperationException mbEx) {
					;
				} catch (Exception ex) {
					;
				}


			} catch (Exception ex) {
				;
			}
		}

		void OnHomeClicked(object sender, EventArgs args) {
			// The page is popped, then OnBackButtonPressed stops the audio and calls PopAsync
			// again.
			Navigation.PopAsync(false).ConfigureAwait(false);
			OnBackButtonPressed();
		}

		protected override bool OnBackButtonPressed() {
			DependencyService.Get<IAudio>().Stop();
			Navigation.PopAsync(false);
			return base.OnBackButtonPressed();
		}



		async void OnPlayClicked(object sender, EventArgs args) {

			SongLoad.IsRunning = true;
			var img = (Image)sender;
			var recognizers = img.GestureRecognizers;
			if (recognizers.Count == 0)
				return;

			var recognizer = (TapGestureRecognizer)recognizers[0];
			var id = recognizer.CommandParameter.ToString();

			if (string.IsNullOrEmpty(id))
				return;

			// Any preview already playing is stopped before the next one is requested.
			DependencyService.Get<IAudio>().Stop();
			// A failed request (no network, for one) leaves no URL, so the song is reported unavailable.
			StreamResponse albumResponse = new StreamResponse();
			try {
				albumResponse = await _grooveClient.PreviewAsync(id, "YOUR_GROOVE_APP_ID", null);
			} catch (Exception ex) {
				;
			}
			if (albumResponse.Url != null)
				DependencyService.Get<IAudio>().PlayStream(albumResponse.Url);
			else {
				// First throws if no answer has this ID.
				var thequestion = _currentAnswers.First(x => x.ID == id);
				// The alert is not awaited, so the spinner is turned off while the alert is still
				// showing.
				DisplayAlert(AppResources.RulesWarning, AppResources.QuestionPageNotAvailable + " " + thequestion.ArtistName + "-" + thequestion.SongName, "Ok").ContinueWith(t => t, TaskScheduler.FromCurrentSynchronizationContext());
				GASConnect.Track_App_Event("No Sound", thequestion.ArtistName + "-" + thequestion.SongName);
			}
			SongLoad.IsRunning = false;

		}

		void OnStopClicked(object sender, EventArgs e) {
			DependencyService.Get<IAudio>().Stop();
		}

		void OnBuyItem(object sender, EventArgs args) {
			var img = (Image)sender;
			var recognizers = img.GestureRecognizers;
			if (recognizers.Count == 0)
				return;

			var recognizer = (TapGestureRecognizer)recognizers[0];
			var id = recognizer.CommandParameter.ToString();

			if (string.IsNullOrEmpty(id))
				return;

			// Unlike in the play handler, the ID is trimmed before matching, and the answer's
			// deeplink is opened as a URI.
			var thequestion = _currentAnswers.First(x => x.ID == id.Trim());
			GASConnect.Track_App_Event("Buy song", thequestion.ArtistName + "-" + thequestion.SongName);
			Device.OpenUri(thequestion.Deeplink);
		}


	}
}
