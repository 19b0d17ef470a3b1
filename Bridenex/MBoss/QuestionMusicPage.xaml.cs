/*
 * Builds a tabbed music quiz for one game. The constructor maps the game title to a music
 * selection, derives a purchase key from it and checks ownership. Process then reads the paid or
 * free question file and adds one tab per question, each with play, stop and four answer buttons.
 * Play fetches a song preview through the Groove client and streams it through the platform IAudio
 * service. An answer tap scores its question once in _answers and calls Completed, which moves to
 * the next tab and, once every question is answered, offers the purchase or opens the results
 * page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bridenex.MBoss.V2;
using Microsoft.Groove.Api.Client;
using Microsoft.Groove.Api.DataContract;



namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionMusicPage : TabbedPage
    {
        private IGrooveClient _grooveClient;
        /// <summary>
        /// Per-question answer records, filled by QuestionDisplayManagement together with
        /// _questionData; they are matched by QuestionIndex, not by list position.
        /// </summary>
        private List<Answer> _answers;
        /// <summary>
        /// Questions in tab order; Btn_Clicked indexes this list directly with a question's
        /// QuestionId, and Completed compares tab positions against its count.
        /// </summary>
        private List<QuestionMBMusic> _questionData;
        /// <summary>
        /// True when the game needs no purchase key or the store reports it as bought; it picks the
        /// full or the free question file and decides whether Completed offers a purchase.
        /// </summary>
        private bool _isPayed;
        /// <summary>
        /// Taken from the game's IsBuyMusic flag; a game that is not payable always goes straight
        /// to the results page when finished.
        /// </summary>
        private bool _isPayable;
        private bool _isArtist;
        MBDataSourceItemExtended _currentGame;

        /// <summary>
        /// Set by the title switch in the constructor and read by GetAppBuyingKey, so it must be
        /// assigned before any key is requested.
        /// </summary>
        public AppConstant.MusicSelection _musicSel;

        public QuestionMusicPage(MBDataSourceItemExtended currentGame)
        {
            InitializeComponent();
            _grooveClient = GrooveClientFactory.CreateGrooveClient("YOUR_GROOVE_CLIENT_ID", "YOUR_GROOVE_CLIENT_SECRET");

            var gameTitle = currentGame.Title.Trim();

            // "Pop" shares the default branch, so any title not listed here also becomes the Pop
            // selection; the title is trimmed first so stray spaces still match.
            switch (gameTitle)
            {
                case "Pop":
                default: _musicSel = AppConstant.MusicSelection.Pop; break;
                case "90's": _musicSel = AppConstant.MusicSelection.Pop90; break;
                case "2000's": _musicSel = AppConstant.MusicSelection.Pop2000; break;
                case "Adele": _musicSel = AppConstant.MusicSelection.Adele; break;
                case "Madonna": _musicSel = AppConstant.MusicSelection.Madonna; break;
                case "Justin Bieber": _musicSel = AppConstant.MusicSelection.JustinBieber; break;
            }
            _currentGame = currentGame;
            _isPayable = currentGame.IsBuyMusic;
            // The key comes from _musicSel, which the switch above has just set; Pop yields an
            // empty key and is treated as already owned.
            var key = GetAppBuyingKey(currentGame.Title);
            if (string.IsNullOrEmpty(key))
            {
                _isPayed = true;
            }
            else
            {
                // GetPayed is async void, so the constructor continues without waiting for the
                // store's answer.
                GetPayed(key);
            }
            _isArtist = currentGame.IsArtist;
            // Owners get the game's full question file, everyone else its free file.
            var filename = _isPayed ? currentGame.FileName : currentGame.FreeFileName;
            Process(filename);
        }

        /// <summary>
        /// Asks the platform in-app purchase service whether the key is owned and stores the answer
        /// in _isPayed once the check completes.
        /// </summary>
        private async void GetPayed(string appkey)
        {
            var service = DependencyService.Get<IIAPService>();
            var isp = _isPayed;
            isp = await service.IsPurchased(appkey);
            _isPayed = isp;
        }

        private void Process(string filename)
        {
            if (Device.RuntimePlatform.Equals("iOS"))
            {
                NavigationPage.SetHasNavigationBar(this, false);
            }


            var reader = new MBTextReader();
            reader.ReadText(filename);
            var questionKeyWord = AppResources.QuestionPageTypeOFQ1;
            var questionAlbumKeyWord = AppResources.QuestionPageTypeOFQ2;
            var questionLyricsKeyword = AppResources.QuestionPageTypeOFQ3;
            byte paymentIntervalQuestion = 0;
            // Only a payable game that is not owned gets an interval of 4; owned or free games
            // pass 0 to MusicQuestions.
            if (_isPayable & !_isPayed)
            {
                paymentIntervalQuestion = 4;
            }

            // _answers is filled through out here. Btn_Clicked and Completed look answers up in it
            // by QuestionIndex.
            _questionData = QuestionDisplayManagement.MusicQuestions(reader, filename, _isArtist,
                _isPayed, paymentIntervalQuestion, 0, AppResources.QuestionPageQuestionWord, questionKeyWord, questionAlbumKeyWord, questionLyricsKeyword, out _answers);
            Title = AppResources.QuestionPageQuestionWord;

            // Each question becomes one tab page, added in list order, so tab position i shows
            // _questionData[i]. The lambdas capture the loop variable, which C# gives each
            // iteration its own copy of, so every tab's handlers see their own question.
            foreach (var question in _questionData)
            {
                ActivityIndicator indicator = new ActivityIndicator();
                var imgPlay = new Image
                {
                    Source = ImageSource.FromResource("Bridenex.MBoss.Images.play-96.png")
                };

                var imgStop = new Image
                {
                    Source = ImageSource.FromResource("Bridenex.MBoss.Images.stop-96.png")
                };
                var tapPlay = new TapGestureRecognizer();
                // Play passes the question's own ID as the song to preview, together with this
                // tab's indicator so only that tab shows the spinner.
                tapPlay.Tapped += (sender, e) => { btnPlay_Clicked(sender, e, question.ID, indicator); };
                imgPlay.GestureRecognizers.Add(tapPlay);

                var tapStop = new TapGestureRecognizer();
                tapStop.Tapped += btnStop_Clicked;
                imgStop.GestureRecognizers.Add(tapStop);
                var imgInfo = new Image
                {
                    Source = ImageSource.FromResource("Bridenex.MBoss.Images.parental.jpg")
                };

                // The four answer buttons take their text from AnswerLine[0..3] and their reported
                // ID from Lines[0..3], so each question needs at least four entries in both lists.
                var btn = new Button();
                btn.Text = question.AnswerLine[0];
                btn.BorderWidth = 2;
                btn.BorderRadius = 1;
                btn.BorderColor = Color.White;
                btn.BackgroundColor = Color.FromHex("998A8B8D");
                // The chosen line's ID is compared later with the question's ID; the button whose
                // line ID matches is the correct answer.
                btn.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[0].ID, question.QuestionId); };
                btn.HeightRequest = 50;
                btn.VerticalOptions = LayoutOptions.Start;
                btn.TextColor = Color.White;

                var btn2 = new Button();
                btn2.Text = question.AnswerLine[1];
                btn2.BorderWidth = 2;
                btn2.BorderRadius = 1;
                btn2.BorderColor = Color.White;
                btn2.BackgroundColor = Color.FromHex("998A8B8D");
                btn2.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[1].ID, question.QuestionId); };
                btn2.HeightRequest = 50;
                btn2.VerticalOptions = LayoutOptions.Start;
                btn2.TextColor = Color.White;

                var btn3 = new Button();
                btn3.Text = question.AnswerLine[2];
                btn3.BorderWidth = 2;
                btn3.BorderRadius = 1;
                btn3.BorderColor = Color.White;
                btn3.BackgroundColor = Color.FromHex("998A8B8D");
                btn3.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[2].ID, question.QuestionId); };
                btn3.HeightRequest = 50;
                btn3.VerticalOptions = LayoutOptions.Start;
                btn3.TextColor = Color.White;

                var btn4 = new Button();
                btn4.Text = question.AnswerLine[3];
                btn4.BorderWidth = 2;
                btn4.BorderRadius = 1;
                btn4.BorderColor = Color.White;
                btn4.BackgroundColor = Color.FromHex("998A8B8D");
                btn4.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[3].ID, question.QuestionId); };
                btn4.HeightRequest = 50;
                btn4.VerticalOptions = LayoutOptions.Start;
                btn4.TextColor = Color.White;

                var iosPadding = 0;
                if (Device.RuntimePlatform.Equals("iOS"))
                    iosPadding = 65;

                // Rows from top to bottom hold the loading indicator, the play/stop/info strip,
                // the question label (Auto height), the answer buttons and a fixed 50-unit row
                // sized for the ad banner added below.
                var grid1 = new Grid
                    {
                        //navigation padding
                        Padding = new Thickness(0, iosPadding,0, 0),
                        VerticalOptions = LayoutOptions.Fill,
                        RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(.1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(.3, GridUnitType.Star) },
						new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }, 
                         new RowDefinition { Height = new GridLength( 50, GridUnitType.Absolute) }
                        
                    }
                    };

                //main buttons
                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.Fill,
                    Padding = new Thickness(12, 0),
                    RowDefinitions = {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                        ,
                    }
                };
                grid.Children.Add(btn, 0, 0);
                grid.Children.Add(btn2, 0, 1);
                grid.Children.Add(btn3, 0, 2);
                grid.Children.Add(btn4, 0, 3);



                // Columns are weighted 1 : 0.4 : 1.5 : 0.6; images fill the first three and the
                // last stays empty as right-hand spacing.
                var grid2 = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0, 0, 12, 0),
                    ColumnDefinitions = { 
                        new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                        new ColumnDefinition{Width = new GridLength(.4, GridUnitType.Star)},
                        new ColumnDefinition{Width = new GridLength(1.5, GridUnitType.Star)},
                        new ColumnDefinition{Width = new GridLength(.6, GridUnitType.Star)},
                    }
                };
                // Android and iOS lay out the same rows; on iOS the strip is wrapped in a padded
                // StackLayout and the label keeps its default colour. On any other platform only
                // the ad banner is placed in the tab.
                if (Device.RuntimePlatform.Equals("Android"))
                {
                    grid2.Children.Add(imgPlay, 0, 0);
                    grid2.Children.Add(imgStop, 1, 0);
                    grid2.Children.Add(imgInfo, 2, 0);
                    

                    grid1.Children.Add(indicator, 0, 0);
                    grid1.Children.Add(grid2, 0, 1);
                    grid1.Children.Add(new StackLayout { Padding = new Thickness(12, 0), Children = { new Label { Text = question.NameOfQuestion, TextColor = Color.White } } }, 0, 2);
                    grid1.Children.Add(grid, 0, 3);
                }
                else if (Device.RuntimePlatform.Equals("iOS"))
                {
												
                    grid2.Children.Add (imgPlay, 0, 0);
					grid2.Children.Add (imgStop, 1, 0);
					grid2.Children.Add (imgInfo, 2, 0);


					grid1.Children.Add (indicator, 0, 0);
					grid1.Children.Add (new StackLayout { Padding = new Thickness (12, 0, 12, 0), Children = { grid2 } }, 0, 1);
					grid1.Children.Add (new StackLayout { Padding = new Thickness (12, 0, 12, 0), Children = {
							new Label {
								Text = question.NameOfQuestion
							}
						}
					}, 0, 2);
					grid1.Children.Add (grid, 0, 3);
                }

                grid1.Children.Add(new AdBanner { WidthRequest = 320, HeightRequest = 50 }, 0, 4);

                string bgImage = null;
                string tabName = null;
                if (Device.RuntimePlatform.Equals("Android"))
                {
                    bgImage = "bg2.jpg";
                    // Android tabs show a 1-based number: QuestionId 0 gives the tab title "1".
                    tabName = (question.QuestionId + 1).ToString();
                }
                else if (Device.RuntimePlatform.Equals("iOS"))
                {
                    bgImage = null;
                    tabName = question.Name;
                }

                Children.Add(new ContentPage { Title = tabName, Content = grid1, BackgroundImage = bgImage });
            }
        }

        async void btnPlay_Clicked(object sender, EventArgs e, string songId, ActivityIndicator indicator)
        {
            // Any preview already playing is stopped first, so only one song plays at a time.
            DependencyService.Get<IAudio>().Stop();
            indicator.IsRunning = true;
            var preview = new StreamResponse();
            try
            {
                // Any exception from the request is swallowed, leaving the empty StreamResponse
                // created above in place.
                preview = await _grooveClient.PreviewAsync(songId, "YOUR_STORE_APP_ID", null);
            }
            catch (Exception)
            {
            }
            // With no preview URL, a failed request among them, the user is told which song is
            // unavailable and the miss is tracked. The indicator is cleared in both cases.
            if (preview.Url != null)
            {
                DependencyService.Get<IAudio>().PlayStream(preview.Url);
            }
            else
            {
                // songId is the question's own ID, so this lookup finds that question.
                var problematicQ = _questionData.First(x => x.ID == songId);
                // The alert is not awaited, so the event is tracked and the indicator cleared
                // while the alert is still open.
                DisplayAlert(AppResources.RulesWarning, AppResources.QuestionPageNotAvailable + " " + problematicQ.DisplayArtist + " " + problematicQ.SongName, "Ok").ContinueWith<Task>(t =>
                    {
                        return t;

                    }, TaskScheduler.FromCurrentSynchronizationContext());
                GASConnect.Track_App_Event("No Sound", problematicQ.ArtistName + "-" + problematicQ.SongName);
            }
            indicator.IsRunning = false;

        }

        void btnStop_Clicked(object sender, EventArgs e)
        {
            DependencyService.Get<IAudio>().Stop();
        }

        /// <summary>
        /// songId here is the ID of the tapped answer line, and questionId must equal the
        /// question's position in _questionData because it is used as a list index.
        /// </summary>
        async void Btn_Clicked(object sender, EventArgs e, string songId, short questionId)
        {
            var btn = sender as Button;
            // First throws if no answer record carries this QuestionIndex.
            var curAnswer = _answers.First(x => x.QuestionIndex == questionId);
            var correctId = _questionData[questionId].ID;

            // Each question can be scored only once; later taps on any of its buttons just show a
            // warning.
            if (curAnswer.IsAnswered)
            {
                DisplayAlert(AppResources.RulesWarning, AppResources.QuestionPageAlreadyAnswer, "Ok");
                return;
            }
            // The flag is set before the alert opens, so a second tap while the alert is showing
            // is already rejected.
            curAnswer.IsAnswered = true;
            // Example: on question 2, the tap is correct only when the button's line ID equals
            // _questionData[2].ID.
            curAnswer.IsCorrectAnswer = correctId.Equals(songId);
            if (curAnswer.IsCorrectAnswer)
            {
                btn.BackgroundColor = Color.FromRgb(0, 213, 33);
                // Completed runs only after the alert is dismissed, on the UI context, so paging
                // happens after the user has read the result.
                DisplayAlert(AppResources.QuestionPageGoodAnswer, "", "Ok").ContinueWith(t =>
                {
                    Completed();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                btn.BackgroundColor = Color.FromRgb(255, 69, 56);
                // Wrong answers also show the correct artist and song, read from the answer
                // record.
                var answerText = AppResources.QuestionPageTheAnswerIs + " " + curAnswer.DisplayArtist + " - " + curAnswer.SongName;
                DisplayAlert(AppResources.QuestionPageBadAnswer, answerText, "Ok").ContinueWith(t =>
                {
                    Completed();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private async void Completed()
        {
            var questions = _questionData;
            // The next tab is chosen from the tab currently shown, not from the next unanswered
            // question; on the last tab the page stays where it is.
            var cpIndex = Children.IndexOf(CurrentPage);
            if (cpIndex + 1 < questions.Count)
            {

                DependencyService.Get<IAudio>().Stop();
                CurrentPage = Children[cpIndex + 1];
            }

            // The quiz ends only when every answer record is marked answered, whatever order the
            // tabs were answered in.
            var counterAnswer = _answers.Count(x => x.IsAnswered);
            var counterQuestion = questions.Count;

            if (counterAnswer == counterQuestion)
            {
                DependencyService.Get<IAudio>().Stop();
                if (_isPayable && !_isPayed)
                {
                    // ContinueWith wraps the Task<bool> from the two-button alert in a further
                    // task, hence the double await to reach the user's choice: true for the buy
                    // button, false for cancel.
                    bool x = await await DisplayAlert("", AppResources.QuestionMusicPageFree, AppResources.AppBarBuy, AppResources.QuestionPageBuyCancel).ContinueWith(t =>
                    {
                        return t;
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                    DialogReponse(x);


                }
                else if (_isPayable && _isPayed)
                {
                    // These two branches cover every case except a payable game that is not owned,
                    // so every finished quiz reaches either the purchase prompt or the results
                    // page.
                    await Navigation.PushAsync(new FinalPageMusic(_answers));

                }
                else if (!_isPayable)
                {
                    await Navigation.PushAsync(new FinalPageMusic(_answers));

                }
            }

        }

        /// <summary>
        /// Maps the current music selection to its store purchase key; the result depends only on
        /// _musicSel. Pop and any unlisted selection return an empty string, which the constructor
        /// treats as free.
        /// </summary>
        private string GetAppBuyingKey(string gameTitle)
        {
            var key = string.Empty;

            switch (_musicSel)
            {
                case AppConstant.MusicSelection.Adele: key = "adelekey"; break;
                case AppConstant.MusicSelection.Pop90: key = "pop90"; break;
                case AppConstant.MusicSelection.Pop2000: key = "pop2000"; break;
                case AppConstant.MusicSelection.Madonna: key = "madonnakey"; break;
                case AppConstant.MusicSelection.JustinBieber: key = "justinkey"; break;
                default: key = string.Empty; break;
            }

            return key;
        }


        /// <summary>
        /// Accepting starts the purchase for this game's key; in both cases the quiz page is then
        /// popped, returning to the previous page.
        /// </summary>
        async void DialogReponse(bool reponse)
        {
            if (reponse)
            {
                var service = DependencyService.Get<IIAPService>();
                var key = GetAppBuyingKey(_currentGame.Title);
                service.Purchase(key);
                await Navigation.PopAsync(true);
            }
            else
            {
                await Navigation.PopAsync(true);
            }
        }
    }


}
