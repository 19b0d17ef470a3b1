/*
 * Turns generated quiz questions into display-ready form, plus a parallel list of blank answer
 * records. Each static method builds a question generator from the reader and file name and takes
 * its shuffled questions. It then gives each question a localized title and prompt, and fills
 * AnswerLine with the text to show for each choice, in the same order as Lines. Finally it adds
 * one Answer per question in the same order, so answers[i] tracks displayList[i]; each record
 * starts unanswered and incorrect.
 */
using System.Collections.Generic;

namespace Bridenex.MBoss.V2
{
    public class QuestionDisplayManagement
    {
        public static List<QuestionMBText> TextQuestions(IMBTextReader dataString,
            string fileName, 
            bool isArtist, 
            byte gameLevel, 
            byte typeSelected,
            string questionPageQuestionWord,
            string questionPageTypeOFQ1,
            string questionPageTypeOFQ2,
            string questionPageTypeOFQ3,
            out List<Answer> answers)
        {
            var questionManagement = new QuestionManagementText(dataString, fileName, gameLevel, typeSelected);
            var displayList = questionManagement.QuestionDisplay(isArtist);
            answers = new List<Answer>();
            // In artist mode every question uses the third prompt unchanged and lists song names
            // for its choices.
            if (isArtist)
            {
                foreach (var question in displayList)
                {
                    question.AnswerLine = new List<string>();
                    // Title example: a question word of "Question" and QuestionId 0 give "Question
                    // 1".
                    question.Name = string.Format("{0} {1}", questionPageQuestionWord, question.QuestionId + 1);
                    question.NameOfQuestion = questionPageTypeOFQ3;
                    foreach (var line in question.Lines)
                    {
                        question.AnswerLine.Add(line.SongName);
                    }
                }
            }
            else
            {
                foreach (var question in displayList)
                {
                    question.AnswerLine = new List<string>();
                    question.Name = string.Format("{0} {1}", questionPageQuestionWord, question.QuestionId + 1);
                    // TypeOfQuestion 0 asks by song name with the first prompt; any other value
                    // asks by artist name with the second. Both prompts get " ?" appended.
                    if (question.TypeOfQuestion == 0)
                    {
                        question.NameOfQuestion = questionPageTypeOFQ1 + " ?";
                        foreach (var line in question.Lines)
                        {
                            question.AnswerLine.Add(line.SongName);
                        }
                    }
                    else
                    {
                        question.NameOfQuestion = questionPageTypeOFQ2 + " ?";
                        foreach (var line in question.Lines)
                        {
                            question.AnswerLine.Add(line.ArtistName);
                        }
                    }
                }
            }

            // SongName takes the question's Answer text, and ArtistName and ID are copied from the
            // question, which holds the correct item.
            foreach (var question in displayList)
            {
                var res = new Answer
                          {
                              ArtistName = question.ArtistName,
                              IsAnswered = false,
                              IsCorrectAnswer = false,
                              QuestionIndex = question.QuestionId,
                              SongName = question.Answer,
                              ID = question.ID
                          };

                answers.Add(res);
            }

            return displayList;
        }

        /// <summary>
        /// Music variant: unlike TextQuestions it appends no " ?" to prompts, uses the first prompt
        /// in artist mode, and labels artist choices with DisplayArtist rather than ArtistName.
        /// </summary>
        public static List<QuestionMBMusic> MusicQuestions(IMBTextReader dataString,
            string fileName,
            bool isArtist,
            bool isPayed,
            byte gameLevel,
            byte typeSelected,
            string questionPageQuestionWord,
            string questionPageTypeOFQ1,
            string questionPageTypeOFQ2,
            string questionPageTypeOFQ3,
            out List<Answer> answers)
        {
            var questionManagement = new QuestionManagementMusic(dataString, fileName, gameLevel, typeSelected);
            var displayList = questionManagement.QuestionDisplay(isArtist);
            answers = new List<Answer>();
            if (isArtist)
            {
                foreach (var question in displayList)
                {
                    question.AnswerLine = new List<string>();
                    // Overwrites the "Question N" title set by QuestionManagementMusic with the
                    // caller's word, keeping the same one-based number.
                    question.Name = string.Format("{0} {1}", questionPageQuestionWord, question.QuestionId + 1);
                    question.NameOfQuestion = questionPageTypeOFQ1;
                    foreach (var line in question.Lines)
                    {
                        question.AnswerLine.Add(line.SongName);
                    }
                }
            }
            else
            {
                foreach (var question in displayList)
                {
                    question.AnswerLine = new List<string>();
                    question.Name = string.Format("{0} {1}", questionPageQuestionWord, question.QuestionId + 1);
                    if (question.TypeOfQuestion == 0)
                    {
                        question.NameOfQuestion = questionPageTypeOFQ1;
                        foreach (var line in question.Lines)
                        {
                            question.AnswerLine.Add(line.SongName);
                        }
                    }
                    else
                    {
                        question.NameOfQuestion = questionPageTypeOFQ2;
                        foreach (var line in question.Lines)
                        {
                            question.AnswerLine.Add(line.DisplayArtist);
                        }
                    }
                }
            }

            // These records also carry DisplayArtist, the song image path as SongImageUri, and the
            // parsed Deeplink, all taken from the question, which holds the correct song's
            // details.
            foreach (var question in displayList)
            {
                var res = new Answer();
                res.ArtistName = question.ArtistName;
                res.DisplayArtist = question.DisplayArtist;
                res.IsAnswered = false;
                res.IsCorrectAnswer = false;
                res.QuestionIndex = question.QuestionId;
                res.SongImageUri = question.SongImagePath;
                res.SongName = question.SongName;
                res.ID = question.ID;
                res.Deeplink = question.Deeplink;
                answers.Add(res);
            }

            return displayList;
        }
    }
}
