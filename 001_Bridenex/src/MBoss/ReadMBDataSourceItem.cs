using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Bridenex.MBoss
{
    /// <summary>
    /// Read descriptor file.
    /// </summary>
    public class ReadMBDataSourceItem
    {
        public ReadMBDataSourceItem(string filedata)
        {
            // Each Game element becomes one item. Element(...).Value throws if any listed child is
            // missing, so a single incomplete Game makes parsing fail.
            var xmlDataGame = XDocument.Parse(filedata).Descendants("Game");
              var res = from one in xmlDataGame
                            select new MBDataSourceItem()
                            {
                                Title = one.Element("Title").Value,
                                FileName = one.Element("FileName").Value,
                                FreeFileName = one.Element("FreeFileName").Value,                              
                                TextFileName = one.Element("TextFileName").Value,
                                ImageMusicPath = one.Element("ImageMusicPath").Value,
                                IsArtist = one.Element("IsArtist").Value == "1",
                                IsBuyMusic = one.Element("IsBuyMusic").Value == "1",
                                IsMusic = one.Element("IsMusic").Value == "1",
                                IsText = one.Element("IsText").Value == "1"
                            };

            // ToList runs the query now, so parse errors come from the constructor rather than
            // later.
            Data = res.ToList();
        }

        public List<MBDataSourceItem> Data { get; private set; }
        
    }
}
