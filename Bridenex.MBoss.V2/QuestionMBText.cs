/*
 * Text question: a sentence, its Punchline choices in Lines, and parallel AnswerLine strings.
 */
using System.Collections.Generic;

namespace Bridenex.MBoss.V2
{
    public class QuestionMBText : QuestionMB
    {
        public string Sentence { get; set; }

        public List<string> AnswerLine { get; set; }
        public List<Punchline> Lines { get; set; }
    }
}
