namespace Bridenex.MBoss
{
    /// <summary>
    /// Plays song previews; the platform implements it.
    /// </summary>
    public interface IAudio
    {
        void PlayStream(string url);
        void Stop();
    }
}
