// Stand-in for AvalonEdit's text view and line colorizers, written from their callers (the
// LineColorizer classes of parts 013 and 017): a colorizer is asked for each line and colours parts
// of it through ChangeLinePart; the editor draws those colours.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public interface IVisualLineTransformer
    {
    }

    public class TextView
    {
        public ObservableCollection<IVisualLineTransformer> LineTransformers { get; } = new ObservableCollection<IVisualLineTransformer>();
    }

    public abstract class DocumentColorizingTransformer : IVisualLineTransformer
    {
        private List<ColoredPart> parts;

        protected abstract void ColorizeLine(DocumentLine line);

        /// <summary>Lets action set the look of the text from startOffset to endOffset.</summary>
        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action)
        {
            var element = new VisualLineElement();
            action(element);
            parts?.Add(new ColoredPart(startOffset, endOffset, element.TextRunProperties.ForegroundBrush));
        }

        /// <summary>The coloured parts that this colorizer gives the line.</summary>
        internal List<ColoredPart> Colorize(DocumentLine line)
        {
            parts = new List<ColoredPart>();
            try { ColorizeLine(line); return parts; }
            finally { parts = null; }
        }
    }

    internal struct ColoredPart
    {
        public ColoredPart(int start, int end, Brush brush) { Start = start; End = end; Brush = brush; }
        public int Start, End;
        public Brush Brush;
    }

    public class VisualLineElement
    {
        public VisualLineElementTextRunProperties TextRunProperties { get; } = new VisualLineElementTextRunProperties();
    }

    public class VisualLineElementTextRunProperties
    {
        internal Brush ForegroundBrush { get; private set; }

        public void SetForegroundBrush(Brush foregroundBrush)
        {
            ForegroundBrush = foregroundBrush;
        }
    }
}
