/*
 * Holds constants for the music catalogues. It defines the selectable catalogues, the XML data
 * file names for each artist or era with paid and free variants, an app identifier with two OS
 * labels, and one key string for several of the catalogues.
 */
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    public class AppConstant: AppConstantBase
    {
        /// <summary>
        /// The members are numbered explicitly from 0 to 6, so stored integers keep their meaning
        /// even if the members are reordered.
        /// </summary>
        public enum MusicSelection
        {
            Pop =0,
            Mjj =1,
            Adele =2,
            Pop90 =3,
            Pop2000 =4,
            Madonna = 5,
            JustinBieber = 6
        }

        /// <summary>
        /// Mjj is the only catalogue that also has a text file name.
        /// </summary>
        public const string FileNameMjjMusicFree="MJJMusic2Free.xml";
        public const string FileNameMjjMusic = "MJJMusic2.xml";
        public const string FileNameMjjText = "PunchLineMJJV1.xml";

        public const string FileNamePopMusic = "Pop.xml";

        public const string FileNameAdeleMusic = "Adele.xml";

        public const string FileNameAdeleFreeMusic = "AdeleFree.xml";

        public const string FileNameMadonnaMusic = "Madonna.xml";
        public const string FileNameMadonnaFreeMusic = "MadonnaFree.xml";
        


        public const string FileNamePop90Music = "Pop90.xml";
        /// <summary>
        /// The free and paid names are the same file, so both variants read Pop90.xml; Pop2000
        /// below works the same way.
        /// </summary>
        public const string FileNamePop90FreeMusic = "Pop90.xml";

        public const string FileNamePop00Music = "Pop2000.xml";
        public const string FileNamePop00FreeMusic = "Pop2000.xml";
        
        public const string FileNameJustinMusic = "JustinBieber.xml";
        public const string FileNameJustinFreeMusic = "JustinBieberFree.xml";

        public const string FileNameMjjFilm = "MjjFilms.xml";

        public const string FileNamePopVideo = "Videos.xml";
        public const string FileNamePopRing = "Pop-2.xml";
        public const string Scoring = "scoringPop.xml";

        /// <summary>
        /// Compteur Appid
        /// </summary>
        public const string Online_appId = "MBossPop";
        /// <summary>
        /// Google Play
        /// </summary>
        public const string Online_Os_Android = "Android"; 
        /// <summary>
        /// IOS
        /// </summary>
        public const string Online_Os_IOS = "IOS"; 

        /// <summary>
        /// Adele
        /// </summary>
        public const string AdeleKey = "adelekey";
        /// <summary>
        /// These are lower-case key strings, one each for Madonna, Pop90, Pop2000 and Justin
        /// Bieber; Pop and Mjj have no key.
        /// </summary>
        public const string MadonnaKey = "madonnakey";
        public const string NineKey = "pop90";
        public const string Two0000Key = "pop2000";
        public const string JustinKey = "justinkey";



    }
}
