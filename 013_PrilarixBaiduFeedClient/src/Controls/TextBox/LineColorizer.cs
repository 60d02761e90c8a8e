using System;
using ICSharpCode.AvalonEdit.Rendering;
using System.Windows.Media;

namespace Prilarix.Baidu.Feed.Client.Controls.TextBox
{
    /// <summary>
    /// Colorizes the foreground of a single line.
    /// </summary>
    public class LineColorizer : DocumentColorizingTransformer
    {
        /// <summary>
        /// One-based, matching DocumentLine.LineNumber; the constructors and setter reject anything
        /// below 1.
        /// </summary>
        int lineNumber;                       //行号
        Brush colorValue;                     //颜色

        /// <summary>
        /// Creates a new LineColorizer that colorizes the specified line.
        /// </summary>
        public LineColorizer(int lineNumber)
        {
            if (lineNumber < 1)
                throw new ArgumentOutOfRangeException("lineNumber", lineNumber, "Value must be at least 1.");
            this.lineNumber = lineNumber;
        }

        /// <summary>
        /// Creates a new LineColorizer that colorizes the specified line.
        /// </summary>
        public LineColorizer(int lineNumber,Brush colorValue)
        {
            // Null is allowed here and means the line is drawn in red when it is colorized.
            this.colorValue = colorValue;
            if (lineNumber < 1)
                throw new ArgumentOutOfRangeException("lineNumber", lineNumber, "Value must be at least 1.");
            this.lineNumber = lineNumber;
        }

        /// <summary>
        /// Gets/Sets the line number to be colorized.
        /// </summary>
        public int LineNumber
        {
            get { return lineNumber; }
            set
            {
                if (value < 1)
                    throw new ArgumentOutOfRangeException("value", value, "Value must be at least 1.");
                lineNumber = value;
            }
        }

        /// <summary>
        /// Called for every visible line; only the live line whose number equals lineNumber is
        /// touched, so the colour follows the line number rather than the text.
        /// </summary>
        protected override void ColorizeLine(ICSharpCode.AvalonEdit.Document.DocumentLine line)
        {
            if (!line.IsDeleted && line.LineNumber == lineNumber)
            {
                // Spans from Offset to EndOffset, which excludes the line delimiter, so only the
                // text itself changes colour.
                ChangeLinePart(line.Offset, line.EndOffset,
                (VisualLineElement element) =>
                {
                    if (colorValue == null)
                    {
                        element.TextRunProperties.SetForegroundBrush(Brushes.Red);
                    }
                    else
                    {
                        element.TextRunProperties.SetForegroundBrush(colorValue);
                    }
                });
            }
        }
    }
}
