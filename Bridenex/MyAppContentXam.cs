/*
 * Two shapes for an entry in the list of other apps. The base holds an image resource name, a
 * description key and a link for each store; the extended one holds a loaded image, the final
 * description text and the single link for the running platform.
 */
using Xamarin.Forms;

namespace Bridenex
{
    /// <summary>
    /// Original Model  of the item on the list
    /// </summary>
    public class MyAppContentXam
    {
        public string ImageUrl { get; set; }
        public string AppName { get; set; }
        public string Description { get; set; }
        public string AppUrl { get; set; }
        /// <summary>
        /// MyAppContentXamProcess copies one of these two links into AppUrl, depending on the
        /// platform.
        /// </summary>
        public string UrlAndroid { get; set; }
        public string UrlIOs { get; set; }
    }

    /// <summary>
    /// Extends model
    /// </summary>
    public class MyAppContentXamExtended
    {
        public ImageSource ImageData { get; set; }
        public string ImageUrl { get; set; }
        public string AppName { get; set; }
        public string Description { get; set; }
        public string AppUrl { get; set; }
    }
    
}
