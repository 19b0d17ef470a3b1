/*
 * Adds play, stop and buy icons to the Answer model so list items can bind to images directly. The
 * constructor reads Device.OS once, when the object is created, and loads a separate set of
 * embedded images for Android and for iOS.
 */
using Bridenex.MBoss.V2;
using Xamarin.Forms;

namespace Bridenex.MBoss
{
    /// <summary>
    /// Model with link to ImageSource
    /// </summary>
    public class AnswerExtended : Answer
    {
        /// <summary>
        /// Assigned only in the constructor; the private setters keep bindings and callers from
        /// replacing them afterwards.
        /// </summary>
        public ImageSource PlayIcon { get; private set; }
        public ImageSource StopIcon { get; private set; }

        public ImageSource BuyIcon { get; private set; }
        
        public AnswerExtended()
        {
            // On a platform other than Android or iOS neither branch runs, and all three icons
            // stay null.
            if (Device.OS == TargetPlatform.Android)
            {
                this.PlayIcon = ImageSource.FromResource("Bridenex.MBoss.Images.play.png");
                this.StopIcon = ImageSource.FromResource("Bridenex.MBoss.Images.stop.png");
                this.BuyIcon = ImageSource.FromResource("Bridenex.MBoss.Images.dollar2.png");
            }
            else if (Device.OS == TargetPlatform.iOS)
            {
                this.PlayIcon = ImageSource.FromResource("Bridenex.MBoss.Images.blackplay.png");
                this.StopIcon = ImageSource.FromResource("Bridenex.MBoss.Images.blackstop.png");
                this.BuyIcon = ImageSource.FromResource("Bridenex.MBoss.Images.blackdollar.png");
            }
        }
    }
}
