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
        /// <summary>
        /// Takes one localized description per sibling app; parameter names match the Description
        /// keys in MyAppContentXamList.
        /// </summary>
        public MyAppContentXamProcess(string otherMBAfro, string otherMBPop, string otherMBRapFr, string otherMBRapUs, string otherMBRB, string otherMBVariet, string otherPLBooba, string otherPlMJJ)
        {
            MyAppContentXamList Appslist = new MyAppContentXamList();
            this.RealAppList = new List<MyAppContentXamExtended>();

            // Add throws on a duplicate key, so each key appears once.
            Dictionary<string, string> dico = new Dictionary<string, string>();
            dico.Add("OtherMBAfro", otherMBAfro);
            dico.Add("OtherMBPop", otherMBPop);
            dico.Add("OtherMBRapFr", otherMBRapFr);
            dico.Add("OtherMBRapUs", otherMBRapUs);
            dico.Add("OtherMBRB", otherMBRB);
            dico.Add("OtherMBVariet", otherMBVariet);
            dico.Add("OtherPLBooba", otherPLBooba);
            dico.Add("OtherPlMJJ", otherPlMJJ);

            foreach (var item in Appslist.ListOfApp)
            {
                MyAppContentXamExtended extended = new MyAppContentXamExtended();
                extended.ImageUrl = item.ImageUrl;
                extended.ImageData = ImageSource.FromResource(item.ImageUrl);

                extended.AppName = item.AppName;
                // Throws if an entry's key is not in the dictionary.
                extended.Description = dico[item.Description];

                // On any platform other than Android or iOS, AppUrl stays empty.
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
            // Uri throws on null or empty text, so an entry without a store link fails here.
            Device.OpenUri(new Uri(url));
        }

    }
}
