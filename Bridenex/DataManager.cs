using System;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex
{
    /// <summary>
    /// Holds the app's one scoreboard client. Its service address is the BRIDENEX_SCOREBOARD_URL
    /// setting.
    /// </summary>
    public class DataManager
    {
        private static readonly DataManager _defaultInstance = new DataManager();

        private DataManager()
        {
            CurrentClient = new MobileServiceClient(Environment.GetEnvironmentVariable("BRIDENEX_SCOREBOARD_URL") ?? "http://localhost/");
        }

        public static DataManager DefaultManager
        {
            get { return _defaultInstance; }
        }

        public MobileServiceClient CurrentClient { get; private set; }
    }
}
