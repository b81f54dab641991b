/*
 * Colours keyword matches and then quoted strings, with the base class handlers formatting each
 * match.
 */
namespace WRichTextControl.Classes
{
	using System;
	using System.Text.RegularExpressions;

	public class Highlight_Note : HighlightBase
	{
		#region constructor
		public Highlight_Note()	{}
		#endregion
		
		public override string HighlightText(string result)
		{
			// With no keyword pattern set, the text comes back unchanged and strings stay
			// uncoloured too.
			if (keywords==null || keywords == string.Empty) return result;
			Regex regex = new Regex(keywords);
			result = regex.Replace(result,new MatchEvaluator(KeywordHandler));
			// highlight strings
			regex = new Regex("@?\"[^\"]*\"");
			result = regex.Replace(result,new MatchEvaluator(LiteralHandler));
			return result;
		}
	}
}
