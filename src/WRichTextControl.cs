/*
 * A RichTextBox subclass that holds one highlighter per type and picks among them by name:
 * "basic", "none", "note", "csharp" or "xml". HightlightText returns highlighted output for a
 * string without touching the box, while DoHighlighting recolours the box itself and records the
 * chosen name. Note keywords are held by the note highlighter as a whole-word regex, built by
 * SetNoteKeywords and read back as a comma list by GetNoteKeywords. The window is created with the
 * msftedit.dll rich edit class when that library loads.
 */
namespace WRichTextControl
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Carries either a string or a modified flag, and the field whose constructor is not used
	/// keeps its default.
	/// </summary>
	public class RichEditorEventArgs : EventArgs
	{
		public string strObject = string.Empty;
		public bool modifiedState = false;
		public RichEditorEventArgs(string obj)
		{
			strObject = obj;
		}
		public RichEditorEventArgs(bool modState)
		{
			modifiedState = modState;
		}
	}

	public class WRichTextBox : RichTextBox
	{
		#region member variables
		private Classes.Highlight_None hlNone = new WRichTextControl.Classes.Highlight_None();
		private Classes.Highlight_CSharp hlCSharp = new WRichTextControl.Classes.Highlight_CSharp();
		private Classes.Highlighter_Xml hlXml = new WRichTextControl.Classes.Highlighter_Xml();
		private Classes.Highlight_Note hlNote = new WRichTextControl.Classes.Highlight_Note();
		private Classes.Highlight_Basic hlBasic = new WRichTextControl.Classes.Highlight_Basic();
		private string highlightType = "note";
		#endregion
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue("note")]
		public string HighlightType
		{
			get { return highlightType; }
			set { highlightType = value; }
		}
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// If msftedit.dll loads, the control is created with the RICHEDIT50W window class;
				// otherwise the base class name stays.
				if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
					cp.ClassName = "RICHEDIT50W";
				return cp;
			}
		}

		[System.Runtime.InteropServices.DllImport("kernel32.dll",
			CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr LoadLibrary(string lpFileName);
		public WRichTextBox()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Turns a comma list into one whole-word regex, so "a,b" becomes \ba\b|\bb\b. Entries are
		/// not escaped, so regex characters in them keep their meaning; null leaves the keywords
		/// unchanged, an empty string leaves none.
		/// </summary>
		public void SetNoteKeywords(string str)
		{
			// replace ',' with '|' in input string
			if (str==null) return;
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(",");
			string s = r.Replace(str, @"\b|\b");
			// create Regex
			hlNote.Keywords = str == string.Empty ? str : @"\b" + s + @"\b";
		}
		/// <summary>
		/// Reverses SetNoteKeywords by deleting each \b and turning each | into a comma, so
		/// \ba\b|\bb\b comes back as a,b.
		/// </summary>
		public string GetNoteKeywords()
		{
			// If no keywords are set, an empty list is returned.
			string s = hlNote.Keywords ?? string.Empty;
			// remove '\b'
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"\\b");
			string q = r.Replace(s, "");
			// replace '|' with ',' and create string
			r = new System.Text.RegularExpressions.Regex(@"\|");
			q = r.Replace(q, ",");
			return q;
		}

		/// <summary>
		/// shows only highlighted text
		/// </summary>
		/// <param name="txt">input string</param>
		/// <param name="type">highlighter type</param>
		/// <returns>highlighted RTF</returns>
		public string HightlightText(string txt, string type)
		{
			string result = txt;

			// An unknown type name matches no case, so the text is returned unchanged.
			switch (type)
			{
				case "basic":
					result = hlBasic.HighlightText(txt);
					break;
				case "none":
					result = hlNone.HighlightText(txt);
					break;
				case "note":
					result = hlNote.HighlightText(txt);
					break;
				case "csharp":
					result = hlCSharp.HighlightText(txt);
					break;
				case "xml":
					result = hlXml.HighlightText(txt);
					break;
			}
			return result;
		}
		public void DoHighlighting(string highlightTypeAsString)
		{
			// The flag is restored after recolouring so that highlighting does not leave the
			// document flagged as edited.
			bool curModifyState = this.Modified;
			// The name is stored before the switch, so an unknown name is still recorded even
			// though no highlighter runs.
			this.highlightType = highlightTypeAsString;
			switch (highlightTypeAsString)
			{
				case "basic":
					hlBasic.Highlight(this);
					break;
				case "none":
					hlNone.Highlight(this);
					break;
				case "note":
					hlNote.Highlight(this);
					break;
				case "csharp":
					hlCSharp.Highlight(this);
					break;
				case "xml":
					hlXml.Highlight(this);
					break;
			}
			this.Modified = curModifyState;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WRichTextBox
			// 
			this.AcceptsTab = true;
			this.AutoWordSelection = true;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.EnableAutoDragDrop = true;
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HideSelection = false;
			this.ShowSelectionMargin = true;
			this.WordWrap = false;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
