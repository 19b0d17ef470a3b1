/*
 * Contract for a question source: a pool of U items and QuestionDisplay building V questions.
 */
using System.Collections.Generic;

namespace Bridenex.MBoss.V2
{
    public interface IQuestionManagement<U, V>
        where U : class
        where V : class
    {
        List<U> TotalQuestion { get; set; }
        List<V> QuestionDisplay(bool isArtist);
    }
}
