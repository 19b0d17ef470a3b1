/*
 * Artist, title and identifier shared by Song and Punchline.
 */
namespace Bridenex.MBoss.V2
{
    public class SongBase
    {
        public string ArtistName { get; set; }
        public string SongName { get; set; }
        public string ID { get; set; }
    }
}
