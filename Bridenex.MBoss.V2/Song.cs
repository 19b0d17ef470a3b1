/*
 * Playlist entry: Category is the difficulty tier checked against level limits, Club, Classic and
 * Recent select content types, and DeepLink must parse as an absolute URI.
 */
namespace Bridenex.MBoss.V2
{
    public class Song : SongBase
    {
        public string DisplayArtist { get; set; }
        public byte Category { get; set; }
        public string ArtistImage { get; set; }
        public string SongImage { get; set; }
        public string AlbumImage { get; set; }
        public bool IsExplicit { get; set; }
        public bool Classic { get; set; }
        public bool Club { get; set; }
        public bool Recent { get; set; }
        public string DeepLink { get; set; }
    }
}
