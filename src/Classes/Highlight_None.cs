/*
 * Applies no colouring: Highlight only strips existing highlighting from the given box.
 */
namespace WRichTextControl.Classes
{
	using System.Windows.Forms;

	public class Highlight_None : HighlightBase
	{
		#region constructor
		public Highlight_None() {}
		#endregion

		public override void Highlight(RichTextBox rtb)
		{
			UnHighlight(rtb);
		}
	}
}
