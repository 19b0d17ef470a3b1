/*
 * Flattens each Artiste element's song children into Song records, copying the parent's name
 * attribute into every song. QuestionManagementMusic filters these records by the Club, Classic,
 * Recent and Category values set here.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace Bridenex.MBoss.V2
{
    /// <summary>
    /// Parses the song catalogue XML into a flat list of songs.
    /// </summary>
    public class SongPlayList : IPlayList<Song>
    {
        /// <summary>
        /// byte.Parse throws on non-numeric text or on values above 255. A flag is true only for
        /// exactly 1, so 2 reads as false. IsExplicit compares case-sensitively, so "true" gives
        /// false.
        /// </summary>
        public List<Song> GetPlayList(string dataString)
        {
            // Every song must have all listed child elements; a missing element throws
            // NullReferenceException on .Value.
            return (from artist in XDocument.Parse(dataString).Descendants("Artiste")
                    from song in artist.Elements("song")
                    select new Song
                    {
                        // Descendants matches Artiste elements at any depth in the document.
                        ArtistName = artist.Attribute("name").Value,
                        SongName = song.Element("songname").Value,
                        ID = song.Element("songId").Value,
                        DeepLink = song.Element("DeepLink").Value,
                        DisplayArtist = song.Element("displayArtist").Value,
                        ArtistImage = song.Element("ArtistImage").Value,
                        SongImage = song.Element("songImage").Value,
                        AlbumImage = song.Element("albumImage").Value,
                        Category = byte.Parse(song.Element("Category").Value),
                        IsExplicit = song.Element("isExplicit").Value == "True",
                        Classic = byte.Parse(song.Element("Classic").Value) == 1,
                        Club = byte.Parse(song.Element("Clubbin").Value) == 1,
                        Recent = byte.Parse(song.Element("Hard").Value) == 1
                    }).ToList();
        }
    }
}
