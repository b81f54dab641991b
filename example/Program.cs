namespace Example
{
	using System.IO;
	using System.Windows.Forms;
	using WRichTextControl;

	// Example FILE MODE [KEYWORDS]: shows FILE in a WRichTextBox coloured by MODE.
	static class Program
	{
		static void Main(string[] args)
		{
			Form form = new Form();
			WRichTextBox box = new WRichTextBox();
			box.Dock = DockStyle.Fill;
			form.Controls.Add(box);
			// shown first: under Mono, creating the window resets the text's colours
			form.Show();
			box.Text = File.ReadAllText(args[0]);
			if (args.Length > 2) box.SetNoteKeywords(args[2]);
			box.DoHighlighting(args[1]);
			Application.Run(form);
		}
	}
}
