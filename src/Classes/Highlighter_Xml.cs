namespace WRichTextControl.Classes
{
	using System;
	using System.Text.RegularExpressions;

	public class Highlighter_Xml : HighlightBase
	{
		#region constructor
		public Highlighter_Xml()	{}
		#endregion
		
		public override string HighlightText(string result)
		{
			// must not be with RegexOptions.Singleline
			Regex regex = new Regex(" \\w*=");
			// not greedy on option so one is able to do replacenments
			// on string we currently replace
			regex = new Regex("<.*?>", RegexOptions.Singleline );
			result = regex.Replace(result,new MatchEvaluator(KeywordHandler));
			// not greedy on option so one is able to do replacenments
			// on string we currently replace
			regex = new Regex(".?>");
			result = regex.Replace(result,new MatchEvaluator(KeywordHandler));
			// highlight strings
			regex = new Regex("@?\"[^\"]*\"");
			result = regex.Replace(result,new MatchEvaluator(LiteralHandler));

			return result;
		}
	}
}
