// Stand-in for AvalonEdit's TextArea, written from its callers: it gives the editor's document,
// its indentation strategy and its text view. Focus goes to the editor itself (a TextBox).
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea : Control
    {
        internal TextArea(TextDocument document)
        {
            Document = document;
            TextView = new TextView();
        }

        public TextDocument Document { get; }

        public IIndentationStrategy IndentationStrategy { get; set; }

        public TextView TextView { get; }
    }
}
