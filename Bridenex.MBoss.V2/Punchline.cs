/*
 * Lyric line extending SongBase with album, feature artist, path, sentence and a byte level.
 */
namespace Bridenex.MBoss.V2
{
    public class Punchline : SongBase
    {
        public bool IsFeat { get; set; }
        public string AlbumName { get; set; }
        public string Path { get; set; }
        public string Sentence { get; set; }
        public string FeatWith { get; set; }
        public byte Level { get; set; }
    }
}
