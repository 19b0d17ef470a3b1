using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex
{
    /// <summary>
    /// Reads and writes the scoreboard rows of one app, one row per player.
    /// </summary>
    public class ScoreOnlineManager
    {
        private IMobileServiceTable<ScoreBoardRiri> _table;
        private string _appKey;

        public ScoreOnlineManager(IMobileServiceTable<ScoreBoardRiri> table, string appKey)
        {
            _table = table;
            _appKey = appKey;
        }

        /// <summary>
        /// The app's rows, best score first.
        /// </summary>
        public Task<List<ScoreBoardRiri>> LoadOnlineData()
        {
            return _table.Where(x => x.AppKey == _appKey).OrderByDescending(x => x.Score).ToListAsync();
        }

        /// <summary>
        /// Inserts the player's row the first time, and updates it afterwards.
        /// </summary>
        public async Task UpdateOnlineData(int score, int totalQuestion, string platform)
        {
            var userName = UserManagement.GetUserName();
            var rows = await _table.Where(x => x.AppKey == _appKey && x.UserName == userName).ToListAsync();
            var row = rows.FirstOrDefault();
            if (row == null)
            {
                await _table.InsertAsync(new ScoreBoardRiri { AppKey = _appKey, UserName = userName, Score = score, TotalQuestion = totalQuestion, Platform = platform });
            }
            else
            {
                row.Score = score;
                row.TotalQuestion = totalQuestion;
                row.Platform = platform;
                await _table.UpdateAsync(row);
            }
        }
    }
}
