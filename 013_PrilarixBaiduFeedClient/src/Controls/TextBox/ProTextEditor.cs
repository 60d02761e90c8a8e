/*
 * Extends the AvalonEdit editor so that it starts with the default indentation strategy and can
 * hand a line number and brush to a LineColorizer added to its text view.
 */
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Indentation;

namespace Prilarix.Baidu.Feed.Client.Controls.TextBox
{
    public class ProTextEditor: ICSharpCode.AvalonEdit.TextEditor
    {
        public ProTextEditor() : base()
        {
            base.TextArea.IndentationStrategy = new DefaultIndentationStrategy();
        }

        /// <summary>
        /// 设置文本行的颜色
        /// </summary>
        /// <param name="lineNumber">行号</param>
        /// <param name="colorValue">颜色</param>
        public void SetLineColor(int lineNumber, Brush colorValue)
        {
            TextEditor textEditor = this;
            // Only line numbers up to the document's line count pass, so a ten-line document
            // accepts 10 and skips 11; each accepted call adds another transformer instead of
            // replacing earlier ones.
            if (textEditor != null && textEditor.Document != null && textEditor.Document.Lines.Count >= lineNumber)
            {
                textEditor.TextArea.TextView.LineTransformers.Add(new LineColorizer(lineNumber, colorValue));
            }
        }
    }
}
