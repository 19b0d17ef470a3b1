/*
 * Turns the hard-coded app catalogue into display items. For each entry it loads the embedded
 * image, swaps the description key for text supplied by the caller and chooses the store link for
 * the current platform. The whole list is built once in the constructor; GoToAppStore then opens
 * whichever link the caller chooses.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Bridenex
{
    /// <summary>
    /// Init the image, and process to add OpenUrl
    /// </summary>
    public class MyAppContentXamProcess
    {
        public MyAppContentXamProcess(string otherMBAfro, string otherMBPop, string otherMBRapFr, string otherMBRapUs, string otherMBRB, string otherMBVariet, string otherPLBooba, string otherPlMJJ)
        {
            MyAppContentXamList appsList = new MyAppContentXamList();
            this.RealAppList = new List<MyAppContentXamExtended>();

            // The keys must match the Description values in MyAppContentXamList exactly, including
            // case as in "OtherPlMJJ"; an unmatched key makes the indexer in the loop throw
            // KeyNotFoundException.
            Dictionary<string, string> descriptions = new Dictionary<string, string>();
            descriptions.Add("OtherMBAfro", otherMBAfro);
            descriptions.Add("OtherMBPop", otherMBPop);
            descriptions.Add("OtherMBRapFr", otherMBRapFr);
            descriptions.Add("OtherMBRapUs", otherMBRapUs);
            descriptions.Add("OtherMBRB", otherMBRB);
            descriptions.Add("OtherMBVariet", otherMBVariet);
            descriptions.Add("OtherPLBooba", otherPLBooba);
            descriptions.Add("OtherPlMJJ", otherPlMJJ);

            foreach (var item in appsList.ListOfApp)
            {
                MyAppContentXamExtended extended = new MyAppContentXamExtended();
                extended.ImageUrl = item.ImageUrl;
                extended.ImageData = ImageSource.FromResource(item.ImageUrl);

                extended.AppName = item.AppName;
                extended.Description = descriptions[item.Description];

                // On a platform other than Android or iOS, AppUrl stays null, and passing that
                // value to GoToAppStore makes the Uri constructor throw.
                if (Device.OS == TargetPlatform.Android)
                {
                    extended.AppUrl = item.UrlAndroid;
                }
                else if (Device.OS == TargetPlatform.iOS)
                {
                    extended.AppUrl = item.UrlIOs;
                }

                RealAppList.Add(extended);
            }
        }

        public List<MyAppContentXamExtended> RealAppList { get; set; }

        public  void GoToAppStore(string url)
        {
            // The url must be absolute; a relative or malformed string makes the Uri constructor
            // throw UriFormatException.
            Device.OpenUri(new Uri(url));
        }

    }
}
