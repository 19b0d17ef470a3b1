using Xamarin.Forms;

namespace Bridenex
{
    /// <summary>
    /// The player's name, kept in the saved application properties so the next start finds it.
    /// </summary>
    public class UserManagement
    {
        private const string UserNameKey = "UserName";

        public bool IsUserRecorded
        {
            get { return Application.Current.Properties.ContainsKey(UserNameKey); }
        }

        public string UserName
        {
            get { return GetUserName(); }
        }

        /// <summary>
        /// Records the name the player entered and saves it.
        /// </summary>
        public void GetUserText(string name)
        {
            Application.Current.Properties[UserNameKey] = name;
            Application.Current.SavePropertiesAsync();
        }

        public static string GetUserName()
        {
            object name;
            return Application.Current.Properties.TryGetValue(UserNameKey, out name) ? name.ToString() : string.Empty;
        }
    }
}
