/*
 * Wraps the AvalonEdit editor with a watermark that shows only while the text is empty, per-line
 * foreground coloring, and helpers that read or de-duplicate the text line by line. The
 * watermarkText field caches the caller's watermark, and the Watermark property doubles as the
 * display value, toggled by the text-changed handler. Coloring adds LineColorizer transformers
 * that each match one line by number during rendering.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace Prilarix.Control
{
    public class JwTextBoxRich : TextEditor
    {
        /// <summary>
        /// Survives the handler's nulling of the property, so the watermark can return when the
        /// text is cleared again.
        /// </summary>
        private string watermarkText;

        public new static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(JwTextBoxRich), new PropertyMetadata(null));
        public new string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set
            {
                SetValue(WatermarkProperty, value);
                this.watermarkText = value;
            }
        }
        public JwTextBoxRich()
        {
            // Copies the previous line's indentation when Enter is pressed.
            this.TextArea.IndentationStrategy = new DefaultIndentationStrategy();
            this.TextChanged += OnTextChanged;
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // XAML sets the property through SetValue without running the CLR setter, so the cache
            // is filled here.
            this.watermarkText = this.Watermark;
        }

        private void OnTextChanged(object a, System.EventArgs b)
        {
            // Writes the property directly so the cache stays intact; typing 'x' sets it to null,
            // and deleting back to empty restores the cached text.
            this.SetValue(JwTextBoxRich.WatermarkProperty, string.IsNullOrEmpty(this.Text) ? watermarkText : null);
        }



        public void SetLineColor(int lineNumber, Brush colorValue)
        {
            var textBox = this;
            if (textBox != null && textBox.Document != null)
            {
                if (textBox.Document.Lines.Count >= lineNumber)
                {
                    // Each call adds another transformer, and none are removed here, so colors
                    // accumulate; since the match is by number, inserting lines above moves the
                    // color to whichever line now has that number.
                    textBox.TextArea.TextView.LineTransformers.Add(new LineColorizer(lineNumber, colorValue));
                }
            }
        }

        // adjustWhiteSpaceCharacter (033 Recommend): each line is trimmed of surrounding white space.
        public List<string> GetLinesText(bool aRemoveEmpty = true, bool adjustWhiteSpaceCharacter = false)
        {
            try
            {
                List<string> result = new List<string>();
                var lines = this.TextArea.Document.Lines;



                if (lines == null ||lines.Count==0)
                {
                   return (new List<string>());
                }

                for (int i = 0; i < lines.Count; i++)
                {
                    var line = lines[i];
                    // Line length excludes the line delimiter; whitespace-only lines count as
                    // non-empty and are kept, unless adjustWhiteSpaceCharacter trims them to empty.
                    string text = this.Document.GetText(line.Offset, line.Length);
                    if (adjustWhiteSpaceCharacter) text = text.Trim();
                    if (!aRemoveEmpty || !string.IsNullOrEmpty(text))
                    {
                        // For the lines 'a', '' and '  b ', the defaults give 'a' and '  b '; with
                        // trimming they give 'a' and 'b'.
                        result.Add(text);
                    }
                }
                return result;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and yields an empty list.
                Logging.LogHolder.Control.Error(null, ex);
                return (new List<string>());
            }
        }

        public void Distinct()
        {
            // With the defaults, empty lines are dropped, and lines that differ only in
            // surrounding spaces or case stay distinct.
            var lines = this.GetLinesText();
            var sb = new StringBuilder();
            foreach (var item in lines.Distinct())
            {
                if (sb.Length > 0)
                {
                    sb.AppendLine();
                }
                sb.Append(item);
            }
            // Lines are rejoined with the environment newline, and assigning Text raises
            // TextChanged, which refreshes the watermark.
            this.Text = sb.ToString();
        }
    }

    public class LineColorizer : DocumentColorizingTransformer
    {
        int lineNumber;
        Brush colorBrush;

        /// <summary>
        /// Built without a brush, the colorizer paints its line red.
        /// </summary>
        public LineColorizer(int lineNumber)
        {
            if (lineNumber < 1)
                throw new System.ArgumentOutOfRangeException("lineNumber", lineNumber, "Line numbers are 1-based.");
            this.lineNumber = lineNumber;
        }

        public LineColorizer(int lineNumber, Brush colorValue)
        {
            this.colorBrush = colorValue;
            if (lineNumber < 1)
                throw new System.ArgumentOutOfRangeException("lineNumber", lineNumber, "Line numbers are 1-based.");
            this.lineNumber = lineNumber;
        }

        public int LineNumber
        {
            get
            {
                return lineNumber;
            }
            set
            {
                if (value < 1)
                    throw new System.ArgumentOutOfRangeException("value", value, "Line numbers are 1-based.");
                lineNumber = value;
            }
        }

        protected override void ColorizeLine(ICSharpCode.AvalonEdit.Document.DocumentLine line)
        {
            // Deleted lines are skipped; both numbers are 1-based.
            if (!line.IsDeleted && line.LineNumber == lineNumber)
            {
                // EndOffset excludes the delimiter, so all the visible text of the line is
                // recolored element by element.
                ChangeLinePart(
                    line.Offset,
                    line.EndOffset,
                    ApplyChanges
                );
            }
        }

        private void ApplyChanges(VisualLineElement element)
        {
            if (this.colorBrush == null)
            {
                element.TextRunProperties.SetForegroundBrush(Brushes.Red);
            }
            else
            {
                element.TextRunProperties.SetForegroundBrush(this.colorBrush);
            }
        }
    }
}
