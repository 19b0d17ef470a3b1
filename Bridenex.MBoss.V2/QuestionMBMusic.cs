/*
 * Music question whose Lines hold the four Song choices in shuffled order, with AnswerLine giving
 * the display text for each in the same order. It also carries the correct song's images, explicit
 * flag and deep link.
 */
using System;
using System.Collections.Generic;

namespace Bridenex.MBoss.V2
{
    public class QuestionMBMusic : QuestionMB
    {
        public string DisplayArtist { get; set; }
        public string SongName { get; set; }
        public List<Song> Lines { get; set; }
        public List<string> AnswerLine { get; set; }
        public bool IsExplicit { get; set; }

        public string SongImagePath { get; set; }
        public string ArtistImagePath { get; set; }
        public string AlbumImagePath { get; set; }

        public Uri SongImageUri { get; set; }
        public Uri ArtistImageUri { get; set; }
        public Uri AlbumImageUri { get; set; }

        public Uri Deeplink { get; set; }
    }
}
