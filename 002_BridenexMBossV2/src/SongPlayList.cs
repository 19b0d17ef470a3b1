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
        public List<Song> GetPlayList(string dataString)
        {
            // Every song must have all listed child elements; a missing element throws
            // NullReferenceException on .Value.
            return (from one in XDocument.Parse(dataString).Descendants("Artiste")
                    from sec in one.Elements("song")
                    select new Song
                    {
                        ArtistName = one.Attribute("name").Value,
                        SongName = sec.Element("songname").Value,
                        ID = sec.Element("songId").Value,
                        DeepLink = sec.Element("DeepLink").Value,
                        DisplayArtist = sec.Element("displayArtist").Value,
                        ArtistImage = sec.Element("ArtistImage").Value,
                        SongImage = sec.Element("songImage").Value,
                        AlbumImage = sec.Element("albumImage").Value,
                        Category = byte.Parse(sec.Element("Category").Value),
                        IsExplicit = sec.Element("isExplicit").Value == "True",
                        Classic = byte.Parse(sec.Element("Classic").Value) == 1,
                        Club = byte.Parse(sec.Element("Clubbin").Value) == 1,
                        Recent = byte.Parse(sec.Element("Hard").Value) == 1
                    }).ToList();
        }
    }
}
