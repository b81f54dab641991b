namespace WRichTextControl
{
	public struct DocumentStruct
	{
		public string id; // document id
		public string Name; // document name
		public string HighlightType; // highlighter type
        public string Date; // create date
        public string Text; // document text
        public int LineNumber; // # of line
        public string Url; // browser url		
	}

	/// <summary>
	/// The lower-case names match the strings DoHighlighting accepts.
	/// </summary>
	public enum HighlighterTypes
	{
		none = 0,
		basic = 1,
		note = 2,
		csharp = 3,
		xml = 4
	}
}
