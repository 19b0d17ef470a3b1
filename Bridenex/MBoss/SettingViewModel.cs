using System;
using System.ComponentModel;
using Xamarin.Forms;
using Bridenex;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Bridenex.MBoss;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex.MBoss
{
	/// <summary>
	/// Backs the about/settings screen. Exposes localized title and message, author details, six
	/// display flags and lazily built commands.
	/// </summary>
	public class SettingViewModel : INotifyPropertyChanged
	{
		AppConstant _appConstant;
		/// <summary>
		/// Each flag and its "Not" partner are stored separately. Setting one never updates the
		/// other, so callers must set both to keep them opposite.
		/// </summary>
		bool _isAdRemoved;
		bool _isAdNotRemoved;
		bool _isPictureNotEnabled;
		bool _isMusicNotEnabled;
		bool _isPictureEnabled;
		bool _isMusicEnabled;
		/// <summary>
		/// Command reviewing the app
		/// </summary>
		ICommand _reviewAppNavigateCommand;
		/// <summary>
		/// Command for GotoMyWebSite
		/// </summary>
		ICommand _myWebsiteCommand;
		/// <summary>
		/// Command for GotoMyBlog
		/// </summary>
		ICommand _myBlogCommand;
		/// <summary>
		/// Command for retrieving anc launching the rules page
		/// </summary>
		ICommand _rulesPageCommand;
		/// <summary>
		/// Command for launching the other applications
		/// </summary>
		ICommand _otherAppCommand;
		/// <summary>
		/// Command for navigating to the bug email page
		/// </summary>
		ICommand _bugEmailCommand;
		/// <summary>
		/// Command removing the ad
		/// </summary>
		ICommand _removeAdCommand;
		/// <summary>
		/// Commando enabling the background music	
		/// </summary>
		ICommand _enableMusicCommand;
		/// <summary>
		/// Command enabling the background picturs
		/// </summary>
		ICommand _enablePictureCommand;

		public INavigation _currentNavigation;

		bool IsReviewed { get; set; }

		public bool IsAdRemoved {
			get {
				return _isAdRemoved;
			}
			set {
				// Only a real change reaches the helper, so bindings are not told about a value
				// that stayed the same.
				if (_isAdRemoved != value) {
					NotifyPropertyChanged(ref _isAdRemoved, value);
				}
			}
		}

		public bool IsAdNotRemoved {
			get {
				return _isAdNotRemoved;
			}
			set {
				if (_isAdNotRemoved != value) {
					NotifyPropertyChanged(ref _isAdNotRemoved, value);
				}
			}
		}

		public bool IsPictureNotEnabled {
			get {
				return _isPictureNotEnabled;
			}
			set {
				if (_isPictureNotEnabled != value) {
					NotifyPropertyChanged(ref _isPictureNotEnabled, value);
				}
			}
		}

		public bool IsMusicNotEnabled {
			get {
				return _isMusicNotEnabled;
			}
			set {
				if (_isMusicNotEnabled != value) {
					NotifyPropertyChanged(ref _isMusicNotEnabled, value);
				}
			}
		}

		public bool IsPictureEnabled {
			get {
				return _isPictureEnabled;
			}
			set {
				if (_isPictureEnabled != value) {
					NotifyPropertyChanged(ref _isPictureEnabled, value);
				}
			}
		}

		public bool IsMusicEnabled {
			get {
				return _isMusicEnabled;
			}
			set {
				if (_isMusicEnabled != value) {
					NotifyPropertyChanged(ref _isMusicEnabled, value);
				}
			}
		}

		/// <summary>
		/// Command to remove the ads
		/// </summary>
		public ICommand RemoveAdCommand {
			get {
				// Built on first read and then cached, so every binding that reads this property
				// gets the same command instance.
				if (_removeAdCommand == null) {
					// The command parameter is ignored.
					_removeAdCommand = new RelayCommand((param) => RemoveAds());
				}

				return _removeAdCommand;
			}
		}

		/// <summary>
		/// Command to enable the music
		/// </summary>
		public ICommand EnableMusicCommand {
			get {
				if (_enableMusicCommand == null) {
					_enableMusicCommand = new RelayCommand((param) => EnableMusic());
				}

				return _enableMusicCommand;
			}
		}

		/// <summary>
		/// Command to enable the pictures
		/// </summary>
		public ICommand EnablePictureCommand {
			get {
				if (_enablePictureCommand == null) {
					_enablePictureCommand = new RelayCommand((param) => EnablePicture());
				}

				return _enablePictureCommand;
			}
		}

		/// <summary>
		/// Command Navigate To Review The Application
		/// </summary>
		public ICommand Review {
			get {
				if (_reviewAppNavigateCommand == null) {
					_reviewAppNavigateCommand = new RelayCommand((param) => ReviewApp());
				}

				return _reviewAppNavigateCommand;
			}
		}

		/// <summary>
		/// Command navigating to email for bug or suggestion
		/// </summary>
		public ICommand BugEmailCommand {
			get {
				if (_bugEmailCommand == null) {
					_bugEmailCommand = new RelayCommand((param) => SendBugEmail());
				}

				return _bugEmailCommand;
			}
		}


		/// <summary>
		/// Command launching the other application
		/// </summary>
		public ICommand OtherAppCommand {
			get {
				if (_otherAppCommand == null) {
					_otherAppCommand = new RelayCommand((param) => NavigateToOtherAPP());
				}
				return _otherAppCommand;
			}
		}


		/// <summary>
		/// Command navigating to my personnal website
		/// </summary>
		public ICommand WebsiteCommand {
			get {
				if (_myWebsiteCommand == null) {
					_myWebsiteCommand = new RelayCommand((param) => GoToMyWebsite());
				}
				return _myWebsiteCommand;
			}
		}

		/// <summary>
		/// Command navigating to my personnal blog
		/// </summary>
		public ICommand BlogCommand {
			get {
				if (_myBlogCommand == null) {
					_myBlogCommand = new RelayCommand((param) => GoToMyBlog());
				}
				return _myBlogCommand;
			}
		}

		/// <summary>	/// Command navigating to rules
		/// </summary>
		public ICommand RulesPageCommand {
			get {
				if (_rulesPageCommand == null) {
					_rulesPageCommand = new RelayCommand((param) => NavigateToRules());
				}
				return _rulesPageCommand;
			}
		}

		/// <summary>
		/// Le titre de la page
		/// </summary>	
		public string Titre { get; private set; }

		/// <summary>
		/// Le message de la page
		/// </summary>	
		public string Message { get; private set; }

		/// <summary>
		/// La version de l'application
		/// </summary>	
		public string Version { get; private set; }

		/// <summary>
		/// Mon Twitter
		/// </summary>	
		public string Twitter { get; private set; }

		/// <summary>
		/// Moi même            
		/// </summary>	
		public string Author { get; private set; }

		public SettingViewModel()
		{
			Titre = AppResources.ParametreAbout;
			Message = AppResources.ParametreMessage;
			Twitter = AppConstant.TwitterName;
			Author = "Bridenex";
		}

		/// <summary>
		/// Navigate to my website
		/// </summary>
		void GoToMyWebsite()
		{
			// Hands the address to the platform to open outside the app. The Uri constructor
			// throws on a malformed string, so edited addresses must stay absolute.
			Device.OpenUri(new System.Uri("http://www.author-site.example"));
		}

		/// <summary>
		/// Navigate to my blog
		/// </summary>
		void GoToMyBlog()
		{
			Device.OpenUri(new System.Uri("http://author-blog.example/"));
		}

		void EnableMusic()
		{
		}

		void RemoveAds()
		{
		}

		void EnablePicture()
		{
		}

		async void NavigateToRules()
		{
		}

		void NavigateToOtherAPP()
		{
		}

		void SendBugEmail()
		{
		}

		void ReviewApp()
		{
		}

		#region Propriété [Notification des Erreurs]
		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(string nomPropriete)
		{
			// The event is null while nothing is subscribed; raising it unchecked would throw
			// NullReferenceException.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(nomPropriete));
		}

		/// <summary>
		/// Returns false and raises nothing when the value is unchanged. The property name comes
		/// from the calling setter, so setting IsMusicEnabled from false to true stores true and
		/// raises PropertyChanged for "IsMusicEnabled".
		/// </summary>
		bool NotifyPropertyChanged<T>(ref T variable, T valeur, [CallerMemberName] string nomPropriete = null)
		{
			// object.Equals also handles null on either side without throwing.
			if (object.Equals(variable, valeur))
				return false;

			variable = valeur;
			NotifyPropertyChanged(nomPropriete);
			return true;
		}
		#endregion
	}
}
