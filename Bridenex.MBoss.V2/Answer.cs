/*
 * Answer record kept for each question, holding its zero-based index, whether it was answered and
 * correct, and the correct song's details, image and deep link.
 */
using System;

namespace Bridenex.MBoss.V2
{
    public class Answer
    {
        public short QuestionIndex { get; set; }
        public bool IsAnswered { get; set; }
        public bool IsCorrectAnswer { get; set; }

        public string SongImageUri { get; set; }
        public string SongName { get; set; }
        public string ArtistName { get; set; }
        public string DisplayArtist { get; set; }
        public string ID { get; set; }
        public Uri Deeplink { get; set; }
    }
}
