/*
 * Builds three display strings once, in the constructor: rules text split on literal backslash-n
 * markers and rejoined as lines, a warning text, and a thanks list.
 */
using System;
using System.Text;

namespace Bridenex.MBoss
{
	public class RulesViewModel
	{
		public string TxtRules { get; set; }

		public string TxtWarningText { get; set; }

		public string TxtThanksText { get; set; }

		public RulesViewModel()
		{
			// Splits on the two characters backslash and n, not on a newline, so resource text
			// a\nb becomes parts a and b.
			var txtRules = AppResources.RulesRules.Split(new string[] { "\\n" }, StringSplitOptions.None);

			StringBuilder txtRulesString = new StringBuilder();
			// Starts with a blank line; TxtWarningText gets the same through its newline prefix.
			txtRulesString.AppendLine();
			foreach (var item in txtRules) {
				txtRulesString.AppendLine(item);

			}

			TxtRules = txtRulesString.ToString();
			TxtWarningText = "\n" + AppResources.RulesWarningText;

			StringBuilder txtThanksString = new StringBuilder();
			txtThanksString.AppendLine();
			txtThanksString.AppendLine("Portugues : Translator One");
			txtThanksString.AppendLine("German    : Translator Two ");
			txtThanksString.AppendLine("Spanish   : Translator Three ");
			txtThanksString.AppendLine("Dutch     : Translator Four ");
			txtThanksString.AppendLine("Italian   : Translator Five ");

			TxtThanksText = txtThanksString.ToString();
		}
	}
}
