/*
 * Parses descriptor XML into a list of MBDataSourceItem. Every Game element anywhere in the
 * document becomes one item; the constructor reads them all at once and exposes them through Data.
 */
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
            var xmlDataGame = XDocument.Parse(filedata).Descendants("Game");
              var res = from game in xmlDataGame
                            select new MBDataSourceItem()
                            {
                                // Every listed child element must be present; a missing one makes
                                // Element return null, reading Value then throws, and the whole
                                // constructor fails.
                                Title = game.Element("Title").Value,
                                FileName = game.Element("FileName").Value,
                                FreeFileName = game.Element("FreeFileName").Value,                              
                                TextFileName = game.Element("TextFileName").Value,
                                ImageMusicPath = game.Element("ImageMusicPath").Value,
                                IsArtist = game.Element("IsArtist").Value == "1",
                                IsBuyMusic = game.Element("IsBuyMusic").Value == "1",
                                IsMusic = game.Element("IsMusic").Value == "1",
                                IsText = game.Element("IsText").Value == "1"
                            };

            // ToList runs the deferred query here, so any parse or missing-element error surfaces
            // in the constructor rather than when Data is first read.
            Data = res.ToList();
        }

        public List<MBDataSourceItem> Data { get; private set; }
        
    }
}
