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
            return (from one in XDocument.Parse(dataString).Descendants("Artiste")
                    from two in one.Elements("Album")
                    from thr in two.Elements("song")
                    from fou in thr.Elements("sentence")
                    select new Punchline
                    {
                        // Every listed attribute is required; a missing one throws on .Value.
                        AlbumName = two.Attribute("name").Value,
                        ArtistName = one.Attribute("name").Value,
                        FeatWith = thr.Attribute("featwith").Value,
                        IsFeat = thr.Attribute("isFeat").Value != "False",
                        SongName = thr.Attribute("name").Value,
                        Sentence = fou.Value,
                        ID = fou.Attribute("uid").Value,
                        Level = byte.Parse(fou.Attribute("niveau").Value)
                    }).ToList();
        }
    }
}
