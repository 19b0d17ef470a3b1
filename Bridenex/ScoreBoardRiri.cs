namespace Bridenex
{
    /// <summary>
    /// One row of the online scoreboard: a player's score in one app.
    /// </summary>
    public class ScoreBoardRiri
    {
        public string Id { get; set; }
        public string AppKey { get; set; }
        public string UserName { get; set; }
        public int Score { get; set; }
        public int TotalQuestion { get; set; }
        public string Platform { get; set; }
    }
}
