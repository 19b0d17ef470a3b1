/*
 * Shared question fields: the correct artist, identifier and answer text, the display title, a
 * zero-based QuestionId, a TypeOfQuestion choosing the prompt, and answer state.
 */
namespace Bridenex.MBoss.V2
{
    public class QuestionMB
    {
        public string ArtistName { get; set; }
        public string ID { get; set; }
        public string Answer { get; set; }
        public string Name { get; set; }
        public short QuestionId { get; set; }
        public byte TypeOfQuestion { get; set; }
        public string NameOfQuestion { get; set; }
        public bool IsCorrectAnswer { get; set; }
        public bool IsAnswered { get; set; }
    }
}
