/*
 * Walks Artiste, Album, song and sentence elements in turn and emits one Punchline per sentence.
 * Each Punchline carries its album, artist and song attributes, so a song with three sentences
 * gives three entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Bridenex.MBoss.V2
{
    /// <summary>
    /// Parses the lyric catalogue XML into one Punchline per sentence element.
    /// </summary>
    public class TextPlayList : IPlayList<Punchline>
    {
        public List<Punchline> GetPlayList(string dataString)
        {
            // IsFeat is true for any text other than exactly "False", so "false" gives true.
            // niveau must parse as a byte from 0 to 255.
            return (from artist in XDocument.Parse(dataString).Descendants("Artiste")
                    from album in artist.Elements("Album")
                    from song in album.Elements("song")
                    from sentence in song.Elements("sentence")
                    select new Punchline
                    {
                        // Every listed attribute is required; a missing one throws on .Value.
                        AlbumName = album.Attribute("name").Value,
                        ArtistName = artist.Attribute("name").Value,
                        FeatWith = song.Attribute("featwith").Value,
                        IsFeat = song.Attribute("isFeat").Value != "False",
                        SongName = song.Attribute("name").Value,
                        Sentence = sentence.Value,
                        ID = sentence.Attribute("uid").Value,
                        Level = byte.Parse(sentence.Attribute("niveau").Value)
                    }).ToList();
        }
    }
}
