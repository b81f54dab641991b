/*
 * Recolours a RichTextBox's RTF by rewriting \cf colour codes. Highlight first strips existing \cf
 * codes and resets the colour table, then passes the RTF through HighlightText, which subclasses
 * override. Those overrides can use the Match handlers, which wrap matched text in a colour code
 * and reset to default afterwards. The colour table is static and shared by all instances.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WRichTextControl.Classes
{
	public abstract class HighlightBase
	{
		private const string rtf_default = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Verdana;}}
{\*\generator Msftedit 5.41.15.1507;}\viewkind4\uc1\pard\f0\fs20\par
}
";

		/// <summary>
		/// These four entries follow an empty first entry in the table, so \cf1 to \cf4 below
		/// select default, keyword, literal and comment.
		/// </summary>
		protected static string colorDefault = @"\red0\green0\blue0;";
		protected static string colorKeyword = @"\red15\green0\blue255;";
		protected static string colorLiteral = @"\red160\green105\blue36;";
		protected static string colorComment = @"\red160\green160\blue160;";
		protected static string colorComposite = colorDefault + colorKeyword + colorLiteral + colorComment;
		protected static string rtfColorTable = "{\\colortbl ;" + colorComposite + "}";

		public static string ColorComposite
		{
			get
			{
				return colorComposite;
			}
			set
			{
				colorComposite = value;
				CreateComposite(value);
			}

		}

		/// <summary>
		/// Needs at least four ';'-separated entries, or indexing throws IndexOutOfRangeException;
		/// the table is rebuilt from the whole composite string.
		/// </summary>
		private static void CreateComposite(string str)
		{
			string[] split = str.Split(';');
			colorDefault = split[0];
			colorKeyword = split[1];
			colorLiteral = split[2];
			colorComment = split[3];
			rtfColorTable = "{\\colortbl ;" + ColorComposite + "}";
		}

		protected string keywords;

		public string Keywords
		{
			get
			{
				return keywords;
			}
			set
			{
				keywords = value;
			}
		}

		public HighlightBase() { }

		/// <summary>
		/// 不需要让子类实现
		/// </summary>
		public virtual void Highlight(RichTextBox rtb)
		{
			// Stripping old codes first stops repeated calls from stacking colour codes.
			UnHighlight(rtb);

			string result = rtb.Rtf;
			result = CreateColorTable(result);
			result = HighlightText(result);
			rtb.Rtf = result;
		}

		public virtual string HighlightText(string result)
		{
			return result;
		}

		const string clrDefault = @"\cf1 ";
		const string clrKeyword = @"\cf2 ";
		const string clrLiteral = @"\cf3 ";
		const string clrComment = @"\cf4 ";

		protected static void UnHighlight(RichTextBox rtb)
		{
			string text = rtb.Rtf;
			// Strips \cf tokens (with or without a trailing space) and puts in our colour table, whose
			// first entry is empty (Mono's is not), so text returns to the default colour.
			Regex r = new Regex(@"\\cf?\d |\\cf?\d");

			// Only text from \viewkind4 on is cleaned, so the font and colour tables above it stay
			// intact; where the marker is absent (Mono) the whole text is cleaned.
			int topIndex = Math.Max(0, text.IndexOf(@"\viewkind4"));
			string topText = text.Substring(0, topIndex);
			string bottomText = text.Substring(topIndex);
			bottomText = r.Replace(bottomText, "");
			rtb.Rtf = CreateColorTable(topText + bottomText);
		}

		protected static string CreateColorTable(string s)
		{
			if (s == null) return string.Empty;

			// The old colour table is removed, then ours is inserted after each ";}}", which in
			// Msftedit RTF closes the font table, as in "Verdana;}}".
			string regexString = @"{\\colortbl.*;}";
			Regex r = new Regex(regexString);
			s = r.Replace(s, "");
			regexString = @";}}";
			r = new Regex(regexString);
			return r.Replace(s, regexString + rtfColorTable);
		}

		/// <summary>
		/// Inner codes are dropped so a keyword or comment inside a literal keeps the literal
		/// colour.
		/// </summary>
		protected string LiteralHandler(Match m)
		{
			string str = m.ToString();
			str = Regex.Replace(str, @"\\cf2 |\\cf1 |\\cf4 ", "");
			return clrLiteral + str + clrDefault;
		}

		protected string CharacterHandler(Match m)
		{
			string str = m.ToString();
			return clrLiteral + str + clrDefault;
		}

		protected string KeywordHandler(Match m)
		{
			string str = m.ToString();
			return clrKeyword + str + clrDefault;
		}

		protected string CommentHandler(Match m)
		{
			string str = m.ToString();
			str = Regex.Replace(str, @"\\cf1 |\\cf2 |\\cf3 ", "");
			return clrComment + str + clrDefault;
		}

		/// <summary>
		/// Drops comment and default codes inside the match, so the whole span ends up in the
		/// literal colour.
		/// </summary>
		protected string CleanupHandler(Match m)
		{
			string str = m.ToString();
			str = Regex.Replace(str, @"\\cf4 |\\cf1 ", "");
			return clrLiteral + str + clrDefault;
		}
	}
}
