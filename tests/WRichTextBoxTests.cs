namespace WRichTextControl.Tests
{
	using System.Drawing;
	using System.Windows.Forms;
	using WRichTextControl.Classes;
	using Xunit;

	public class WRichTextBoxTests
	{
		const string Default = "0,0,0", Keyword = "15,0,255", Literal = "160,105,36", Comment = "160,160,160";

		static WRichTextBox Show(string text)
		{
			Form form = new Form();
			WRichTextBox box = new WRichTextBox();
			form.Controls.Add(box);
			form.Show();
			box.Text = text;
			return box;
		}

		// "R,G,B" of the part, or "mixed" where its characters differ
		static string ColorOf(WRichTextBox box, string part)
		{
			box.Select(box.Text.IndexOf(part), part.Length);
			Color c = box.SelectionColor;
			return c.IsEmpty ? "mixed" : c.R + "," + c.G + "," + c.B;
		}

		[Fact]
		public void ControlIsShownWithDesignerDefaults()
		{
			WRichTextBox box = Show("x");
			Assert.True(box.IsHandleCreated);
			Assert.Equal("Verdana", box.Font.OriginalFontName);
			Assert.Equal(9.75F, box.Font.Size);
			Assert.True(box.AcceptsTab);
			Assert.False(box.WordWrap);
		}

		[Fact]
		public void NoteKeywordsReadBack()
		{
			WRichTextBox box = new WRichTextBox();
			Assert.Equal("", box.GetNoteKeywords());
			box.SetNoteKeywords("foo,bar");
			Assert.Equal("foo,bar", box.GetNoteKeywords());
		}

		[Fact]
		public void NoteColoursKeywordsAndQuotes()
		{
			WRichTextBox box = Show("foo said \"hi\" to bar, food");
			box.SetNoteKeywords("foo,bar");
			box.DoHighlighting("note");
			Assert.Equal(Keyword, ColorOf(box, "foo"));
			Assert.Equal(Keyword, ColorOf(box, "bar"));
			Assert.Equal(Literal, ColorOf(box, "\"hi\""));
			Assert.Equal(Default, ColorOf(box, " said "));
			Assert.Equal(Default, ColorOf(box, "food"));
		}

		[Fact]
		public void NoneStripsEveryColour()
		{
			WRichTextBox box = Show("int s = \"a\"; // c");
			box.DoHighlighting("csharp");
			box.DoHighlighting("none");
			Assert.Equal(Default, ColorOf(box, "int s = \"a\"; // c"));
		}

		[Fact]
		public void NoteWithoutKeywordsLeavesText()
		{
			WRichTextBox box = Show("foo \"hi\"");
			box.SetNoteKeywords("");
			box.DoHighlighting("note");
			Assert.Equal("foo \"hi\"", box.Text.TrimEnd('\n'));
			Assert.Equal(Default, ColorOf(box, "foo \"hi\""));
		}

		[Fact]
		public void CSharpColoursKeywordsLiteralsAndComments()
		{
			string code = "int a = 1; // if\nchar c = '\\n';\nstring s = \"new\"; /* for\nx */ t = \"http://x\";";
			WRichTextBox box = Show(code);
			box.DoHighlighting("csharp");
			Assert.Equal(Keyword, ColorOf(box, "int"));
			Assert.Equal(Default, ColorOf(box, " a = 1; "));
			Assert.Equal(Comment, ColorOf(box, "// if"));
			Assert.Equal(Literal, ColorOf(box, "'\\n'"));
			Assert.Equal(Literal, ColorOf(box, "\"new\""));
			Assert.Equal(Comment, ColorOf(box, "/* for"));
			Assert.Equal(Comment, ColorOf(box, "x */"));
			Assert.Equal(Literal, ColorOf(box, "\"http://x\""));
			Assert.Equal(code, box.Text.TrimEnd('\n'));
		}

		[Fact]
		public void XmlColoursTagsAndAttributeValues()
		{
			WRichTextBox box = Show("<a x=\"1\">t</a>");
			box.DoHighlighting("xml");
			Assert.Equal(Keyword, ColorOf(box, "<a x="));
			Assert.Equal(Literal, ColorOf(box, "\"1\""));
			Assert.Equal(Keyword, ColorOf(box, "</a>"));
		}

		[Fact]
		public void BasicColoursKeywordsStringsAndComments()
		{
			string code = "Dim s = \"it's\"\n' If not\nx = \"a\"";
			WRichTextBox box = Show(code);
			box.DoHighlighting("basic");
			Assert.Equal(Keyword, ColorOf(box, "Dim"));
			Assert.Equal(Literal, ColorOf(box, "\"it's\""));
			Assert.Equal(Comment, ColorOf(box, "' If not"));
			Assert.Equal(Literal, ColorOf(box, "\"a\""));
			Assert.Equal(Default, ColorOf(box, "x = "));
			Assert.Equal(code, box.Text.TrimEnd('\n'));
		}

		[Fact]
		public void HightlightTextColoursRtfByType()
		{
			WRichTextBox box = new WRichTextBox();
			box.SetNoteKeywords("foo");
			Assert.Equal(@"\cf2 foo\cf1 ", box.HightlightText("foo", "note"));
			Assert.Equal(@"\cf2 int\cf1 ", box.HightlightText("int", "csharp"));
			Assert.Equal(@"\cf2 Dim\cf1 ", box.HightlightText("Dim", "basic"));
			Assert.Equal(@"\cf2 <\cf2 a>\cf1 \cf1 ", box.HightlightText("<a>", "xml"));
			Assert.Equal("int", box.HightlightText("int", "none"));
			Assert.Equal("int", box.HightlightText("int", "pascal"));
		}

		[Fact]
		public void ColorCompositeIsUsedByTheNextHighlighting()
		{
			string before = HighlightBase.ColorComposite;
			try
			{
				HighlightBase.ColorComposite = @"\red0\green0\blue0;\red200\green0\blue0;\red0\green128\blue0;\red1\green2\blue3;";
				WRichTextBox box = Show("int x");
				box.DoHighlighting("csharp");
				Assert.Equal("200,0,0", ColorOf(box, "int"));
			}
			finally
			{
				HighlightBase.ColorComposite = before;
			}
		}

		[Fact]
		public void DoHighlightingKeepsModifiedAndSetsType()
		{
			WRichTextBox box = Show("int x");
			box.Modified = false;
			box.DoHighlighting("csharp");
			Assert.False(box.Modified);
			Assert.Equal("csharp", box.HighlightType);
			box.Modified = true;
			box.DoHighlighting("none");
			Assert.True(box.Modified);

			box.DoHighlighting("csharp");
			box.DoHighlighting("pascal");
			Assert.Equal("pascal", box.HighlightType);
			Assert.Equal(Keyword, ColorOf(box, "int"));
		}
	}
}
