/*
 * Builds a fixed catalogue of eight related apps in its constructor and exposes it as ListOfApp.
 */
using System.Collections.Generic;

namespace Bridenex
{
    /// <summary>
    /// List of all apps
    /// </summary>
    public class MyAppContentXamList
    {
        /// <summary>
        /// The public setter lets callers replace the list after construction;
        /// MyAppContentXamProcess reads it right after creating the object.
        /// </summary>
        public List<MyAppContentXam> ListOfApp { get; set; }

        public MyAppContentXamList()
        {
            // ImageUrl holds an embedded resource name, not a web address, and is loaded with
            // ImageSource.FromResource. Description holds a key such as "OtherMBPop" that
            // MyAppContentXamProcess replaces with text passed to its constructor. AppUrl is empty
            // in every entry; the process step fills it from UrlAndroid or UrlIOs. A new entry
            // therefore needs an existing embedded image and a description key that the process
            // dictionary contains, or building the display list throws KeyNotFoundException for
            // that key.
            this.ListOfApp = new List<MyAppContentXam>()
            {
                new MyAppContentXam() { AppName = "Music Boss Rap Fr" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.Rap152.png", Description="OtherMBRapFr",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.mbossrapfr", UrlIOs ="http://itunes.apple.com/app/id1147709071"},
                new MyAppContentXam() { AppName = "Punchlines Booba" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.Booba152.png", Description="OtherPLBooba",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.plbooba", UrlIOs ="http://itunes.apple.com/app/id1146177770"},
                new MyAppContentXam() { AppName = "Punchlines Michael Jackson",AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.MJJ150.png", Description="OtherPlMJJ",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.plmjj", UrlIOs ="http://itunes.apple.com/app/id1147758003"},

                new MyAppContentXam() { AppName = "Music Boss Afro" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.africa-150.png", Description="OtherMBAfro", UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.mbossafro",UrlIOs="http://itunes.apple.com/app/id1147743005" },
                new MyAppContentXam() { AppName = "Music Boss Variet" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.MBossFrançaise150.png", Description="OtherMBVariet",UrlAndroid= "https://play.google.com/store/apps/details?id=com.bridenex.mbossvariet", UrlIOs= "http://itunes.apple.com/app/id1147734737"},
                new MyAppContentXam() { AppName = "Music Boss Pop" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.basic.png", Description="OtherMBPop",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.mbosspop",UrlIOs="http://itunes.apple.com/app/id1147737941" },

                new MyAppContentXam() { AppName = "Music Boss Rap US" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.MBossRapUs.jpg", Description="OtherMBRapUs",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.mbossrapus",UrlIOs="http://itunes.apple.com/app/id1147750762" },
                new MyAppContentXam() { AppName = "Music Boss R&B" ,AppUrl= "", ImageUrl="Bridenex.MBoss.MyApp.MBossRnB.jpg", Description="OtherMBRB",UrlAndroid="https://play.google.com/store/apps/details?id=com.bridenex.mbossrnb", UrlIOs="http://itunes.apple.com/app/id1147754391"},
            };

        }
    }
}
