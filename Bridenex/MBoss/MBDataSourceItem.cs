/*
 * Describes one menu entry read from a descriptor file: the paid, free and text file names, an
 * image path and flags for its kind. The extended form adds embedded icons, which its constructor
 * loads.
 */
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    public class MBDataSourceItem
    {
        public string Title { get; set; }

        public string FileName { get; set; }
        public string FreeFileName { get; set; }
        public string TextFileName { get; set; }

        public string ImageMusicPath { get; set; }

        public bool IsMusic { get; set; }
        public bool IsText { get; set; }
        public bool IsArtist { get; set; }

        public bool IsBuyMusic { get; set; }
    }

    public class MBDataSourceItemExtended : MBDataSourceItem
    {
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public ImageSource ImageData { get; set; }
        public ImageSource ImageMusic { get; set; }

        public ImageSource ImageText { get; set; }

        public ImageSource ImageBuy { get; set; }

        /// <summary>
        /// The buy icon depends only on this argument, not on the inherited IsBuyMusic property, so
        /// the caller must pass the same value for the two to agree.
        /// </summary>
        public MBDataSourceItemExtended(bool isBuyMusic)
        {
            this.ImageMusic = ImageSource.FromResource("Bridenex.MBoss.Images.Mainmusic.png");
            this.ImageText = ImageSource.FromResource("Bridenex.MBoss.Images.Mainbook.png");

            if(isBuyMusic)
            this.ImageBuy = ImageSource.FromResource("Bridenex.MBoss.Images.dollar.png");
            else
            this.ImageBuy = ImageSource.FromResource("Bridenex.MBoss.Images.dollar-free.png");
            
        }
            }
}
