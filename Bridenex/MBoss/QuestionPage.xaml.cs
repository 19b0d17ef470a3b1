/*
 * Builds a multiple-choice quiz as a tabbed page, with one tab per question, from the text file
 * named by the game item, and then scores the answers. The constructor reads that file, gets the
 * question list and a matching answer list from QuestionDisplayManagement, and wires four answer
 * buttons per tab to Btn_Clicked. Btn_Clicked records the first pick for a question in _answers
 * and, after its alert is dismissed, calls Completed on the UI context. Completed moves to the
 * next tab. Once every answer is recorded, it saves the score (locally and online, on Android
 * only) and pushes the final page with the answer list.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;
using Bridenex.MBoss.V2;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;
using Grid = Xamarin.Forms.Grid;
using Page = Xamarin.Forms.Page;
using ScrollView = Xamarin.Forms.ScrollView;
using StackLayout = Xamarin.Forms.StackLayout;

#endregion

namespace Bridenex.MBoss
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionPage : TabbedPage
    {
        /// <summary>
        /// Filled by the constructor through the out argument. Each entry is found by its
        /// QuestionIndex and holds the answered and correct flags that Completed counts and
        /// FinalPageText receives.
        /// </summary>
        List<Answer> _answers;
        /// <summary>
        /// One entry per tab, in tab order. Btn_Clicked indexes this list by QuestionId, so a
        /// question's id must equal its position here.
        /// </summary>
        List<QuestionMBText> _questionData;

        /// <summary>
        /// Only ever false in the code shown; it is passed unchanged to TextQuestions.
        /// </summary>
        private bool _isArtist;

        public QuestionPage(MBDataSourceItemExtended currentGame)
        {
            InitializeComponent();
            // The navigation bar is hidden only on iOS; other platforms keep it.
            if (Device.OS == TargetPlatform.iOS)
            {
                NavigationPage.SetHasNavigationBar(this, false);
            }
            _isArtist = false;

            V2.IMBTextReader reader = new MBTextReader();
            var songsText = currentGame.TextFileName;
            // The reader must have read the file before TextQuestions is given the reader.
            reader.ReadText(songsText);

            var type1 = AppResources.QuestionPageTypeOFQ1;
            var type2 = AppResources.QuestionPageTypeOFQ2;
            var instruction = AppResources.QuestionPageTypeOFQ3;
            var questionWord = AppResources.QuestionPageQuestionWord;

            // _answers is filled through out here, and Btn_Clicked and Completed both read it
            // afterwards.
            _questionData = V2.QuestionDisplayManagement.TextQuestions(reader, songsText, _isArtist, 0, 0, questionWord, type1, type2,
                instruction, out _answers);

            Title = AppResources.QuestionPageQuestionWord;

            // Each question becomes a ContentPage added in list order, so tab i shows
            // _questionData[i]; Completed relies on this order to step to the next tab.
            foreach (var question in _questionData)
            {
                // Each question needs at least four AnswerLine and four Lines entries, because
                // indexes 0 to 3 are read for the four buttons.
                var btn1 = new Button
                {
                    Text = question.AnswerLine[0],
                    BorderWidth = 2,
                    BorderRadius = 1,
                    BorderColor = Color.White,
                    BackgroundColor = Color.FromHex("998A8B8D"),
                    HeightRequest = 50,
                    VerticalOptions = LayoutOptions.Start
                };
                // Each button passes the ID of the line it stands for, together with the
                // question's id. Btn_Clicked compares that line ID with the question's own ID to
                // decide whether the pick is correct.
                btn1.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[0].ID, question.QuestionId); };

                var btn2 = new Button
                {
                    Text = question.AnswerLine[1],
                    BorderWidth = 2,
                    BorderRadius = 1,
                    BorderColor = Color.White,
                    BackgroundColor = Color.FromHex("998A8B8D")
                };
                btn2.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[1].ID, question.QuestionId); };
                btn2.HeightRequest = 50;
                btn2.VerticalOptions = LayoutOptions.Start;

                var btn3 = new Button
                {
                    Text = question.AnswerLine[2],
                    BorderWidth = 2,
                    BorderRadius = 1,
                    BorderColor = Color.White,
                    BackgroundColor = Color.FromHex("998A8B8D")
                };
                btn3.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[2].ID, question.QuestionId); };
                btn3.HeightRequest = 50;
                btn3.VerticalOptions = LayoutOptions.Start;

                var btn4 = new Button
                {
                    Text = question.AnswerLine[3],
                    BorderWidth = 2,
                    BorderRadius = 1,
                    BorderColor = Color.White,
                    BackgroundColor = Color.FromHex("998A8B8D")
                };
                btn4.Clicked += (sender, e) => { Btn_Clicked(sender, e, question.Lines[3].ID, question.QuestionId); };
                btn4.HeightRequest = 50;
                btn4.VerticalOptions = LayoutOptions.Start;

                // Four rows: the sentence gets a 0.5 star share, the instruction its natural
                // height and the answers a 1 star share, twice the sentence row. The banner gets a
                // fixed 50 units.
                var container = new Grid
                {
                    VerticalOptions = LayoutOptions.Fill,
                    RowDefinitions =
                        {
                            new RowDefinition {Height = new GridLength(0.5, GridUnitType.Star)},
                            new RowDefinition {Height = GridLength.Auto},
                            new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                            new RowDefinition {Height = new GridLength(50, GridUnitType.Absolute)}
                        }
                };

                // Four equal star rows give each button a quarter of the answer area. This grid is
                // placed in the container only in the Android branch.
                var containerForButton = new Grid
                {
                    Padding = new Thickness(12, 0),
                    VerticalOptions = LayoutOptions.Fill,
                    RowDefinitions =
                       {
                           new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                           new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                           new RowDefinition {Height = new GridLength(1, GridUnitType.Star)},
                           new RowDefinition {Height = new GridLength(1, GridUnitType.Star)}}
                };

                containerForButton.Children.Add(btn1, 0, 0);
                containerForButton.Children.Add(btn2, 0, 1);
                containerForButton.Children.Add(btn3, 0, 2);
                containerForButton.Children.Add(btn4, 0, 3);

                // The sentence sits in a ScrollView, so text taller than row 0 scrolls inside that
                // row instead of growing it.
                if (Device.OS == TargetPlatform.Android)
                {
                    var scroll = new ScrollView
                    {
                        Padding = new Thickness(12, 0),
                        Content = new Label
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            Text = question.Sentence
                        }
                    };
                    container.Children.Add(scroll, 0, 0);
                    container.Children.Add(new StackLayout
                    {
                        Padding = new Thickness(12, 0, 12, 0),
                        Children = { new Label { Text = AppResources.QuestionPageTypeOFQ3 } }
                    }, 0, 1);
                    container.Children.Add(containerForButton, 0, 2);

                }
                else if (Device.OS == TargetPlatform.iOS)
                {
                    // On iOS the answers are stacked with 8 units of spacing instead of the
                    // equal-row grid, and the instruction uses the small named font size.
                    var scroll = new ScrollView
                    {
                        Padding = new Thickness(6, 30, 6, 0),
                        Content = new Label
                        {
                            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                            Text = question.Sentence,
                            VerticalOptions = LayoutOptions.Fill,
                            HorizontalOptions = LayoutOptions.Fill,
                            VerticalTextAlignment = TextAlignment.Start
                        },
                        VerticalOptions = LayoutOptions.Fill,
                        HorizontalOptions = LayoutOptions.Fill
                    };

                        container.Children.Add(scroll, 0, 0);

                        container.Children.Add(new StackLayout
                        {
                            Padding = new Thickness(12, 0, 12, 0),
                            Children =
                                {
                                    new Label
                                        {
                                            FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                                            Text = AppResources.QuestionPageTypeOFQ3
                                        }
                                }
                        }, 0, 1);
                        container.Children.Add(new StackLayout
                        {
                            Padding = new Thickness(12, 12, 12, 0),
                            Spacing = 8,
                            Children = { btn1, btn2, btn3, btn4 }
                        }, 0, 2);
               
                }
               
                // The banner fills the fixed 50-unit bottom row on every platform. On platforms
                // other than Android and iOS, it is the only row that gets content.
                container.Children.Add(new AdBanner { WidthRequest = 320, HeightRequest = 50 }, 0, 3);

                Children.Add(new ContentPage { Title = question.Name, Content = container });
            }
        }

        /// <summary>
        /// sentenceId is the ID of the line on the tapped button, and questionId is the id of the
        /// question its tab shows.
        /// </summary>
        private void Btn_Clicked(object sender, EventArgs e, string sentenceId, short questionId)
        {
            var btnSender = sender as Button;
            // First throws if no answer entry has this index.
            var question = _answers.First(x => x.QuestionIndex == questionId);

            var currentId = _questionData[questionId].ID;

            // Only the first pick counts. A later tap on any button of the same tab only shows a
            // warning and leaves the flags and colours as they were.
            if (question.IsAnswered)
            {
                DisplayAlert(AppResources.RulesWarning, AppResources.QuestionPageAlreadyAnswer, "Ok");
                return;
            }

            question.IsAnswered = true;
            // Example: if the question's ID is "12" and the tapped button's line ID is "12", the
            // pick is correct; any other line ID marks it wrong.
            question.IsCorrectAnswer = currentId.Equals(sentenceId);

            if (question.IsCorrectAnswer)
            {
                if (btnSender != null) btnSender.BackgroundColor = Color.FromRgb(0, 213, 33);
                // ContinueWith runs Completed only after the alert is dismissed, and on the
                // captured UI context, because Completed changes CurrentPage and navigates.
                DisplayAlert(AppResources.QuestionPageGoodAnswer, "", "Ok").ContinueWith(t => Completed(),
                	TaskScheduler.FromCurrentSynchronizationContext());

            }
            else
            {
                if (btnSender != null) btnSender.BackgroundColor = Color.FromRgb(255, 69, 56);
                // The wrong-answer alert names the correct song, taken from the answer entry.
                DisplayAlert(AppResources.QuestionPageBadAnswer,
                    AppResources.QuestionPageTheAnswerIs + " " + question.SongName, "Ok").ContinueWith(t => Completed(),
                	TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private async void Completed()
        {
            var questions = _questionData;
            //Next Page
            var index = Children.IndexOf(CurrentPage);
            // On the last tab index + 1 equals Count, so the current page stays where it is.
            if (index + 1 < questions.Count)
            {
                CurrentPage = Children[index + 1];
            }

            //Complete
            var answeredCount = _answers.Count(x => x.IsAnswered);
            var total = questions.Count;

            // Each question can be answered only once, so this holds only after the last
            // unanswered question gets its pick.
            if (answeredCount == total)
            {
                var correctAnswers = _answers.Count(x => x.IsCorrectAnswer);
                int scoreToSave = 0;

                // Only Android saves and uploads the score. Every platform still goes on to the
                // final page below.
                if (Device.OS == TargetPlatform.Android)
                {
                    var scoreOnlineManager = new ScoreOnlineManager(
                        DataManager.DefaultManager.CurrentClient.GetTable<ScoreBoardRiri>(), AppConstant.Online_appId);

                    var properties = Application.Current.Properties;
                    // The first finished quiz saves five points per correct answer; later quizzes
                    // add one point per correct answer to the stored total. Example: 4 correct the
                    // first time saves 20, and 4 correct the next time saves 24.
                    if (!properties.ContainsKey("Score"))
                    {
                        scoreToSave = 5 * correctAnswers;
                    }
                    else
                    {
                        // The score is stored as a string, so it is parsed back to an int before
                        // the new points are added.
                        var previousScore = int.Parse(properties["Score"].ToString());
                        scoreToSave = previousScore + correctAnswers;
                    }
                    properties["Score"] = scoreToSave.ToString();
                    // TotalQuestion holds only this quiz's question count and replaces any earlier
                    // value.
                    properties["TotalQuestion"] = total;

                    // The properties are persisted before the upload, so a failed upload below
                    // does not undo the local score.
                    await Application.Current.SavePropertiesAsync();

                    try
                    {
                        try
                        {
                            var platform = "Unknown";
                            if (Device.OS == TargetPlatform.Android)
                            {
                                platform = AppConstant.Online_Os_Android;
                            }
                            else if (Device.OS == TargetPlatform.iOS)
                            {
                                platform = AppConstant.Online_Os_IOS;
                            }
                            // Sends the accumulated stored score, not just this quiz's correct
                            // count, together with this quiz's total.
                            await scoreOnlineManager.UpdateOnlineData(scoreToSave, total, platform);
                        }
                        catch (MobileServiceInvalidOperationException exception)
                        {
                            // Upload failures are reported to GASConnect and swallowed, so
                            // navigation to the final page still happens.
                            GASConnect.Track_App_Exception(exception.Message, true);
                        }
                        catch (Exception ex)
                        {
                            GASConnect.Track_App_Exception(ex.Message, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        GASConnect.Track_App_Exception(ex.Message, true);
                    }
                }

                // The final page gets the same answer list, with its answered and correct flags as
                // set by Btn_Clicked.
                await Navigation.PushAsync(new FinalPageText(_answers));
            }
        }

       
    }
}
