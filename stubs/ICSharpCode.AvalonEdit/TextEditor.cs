// Stand-in for AvalonEdit's TextEditor, which no registry here serves. Written from its callers
// (parts 013, 017, 028, 039, 065 and the XAML that places it): a multi-line text box that holds
// and edits its text, raises TextBox's events, gives its lines through Document and TextArea, and
// draws the colours that line colorizers in TextArea.TextView.LineTransformers give to parts of
// lines (as an underline in that colour under the text).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : TextBox
    {
        public static readonly DependencyProperty ShowLineNumbersProperty =
            DependencyProperty.Register("ShowLineNumbers", typeof(bool), typeof(TextEditor), new PropertyMetadata(false));

        private ColorAdorner adorner;

        public TextEditor()
        {
            AcceptsReturn = true;
            AcceptsTab = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Document = new TextDocument();
            TextArea = new TextArea(Document);
            TextArea.TextView.LineTransformers.CollectionChanged += (s, e) => adorner?.InvalidateVisual();
            Loaded += (s, e) => AttachAdorner();
        }

        /// <summary>The text as lines; it follows every change of Text.</summary>
        public TextDocument Document { get; }

        public TextArea TextArea { get; }

        /// <summary>The number of lines of the text (1 for an empty text), laid out or not.</summary>
        public new int LineCount
        {
            get { return Document.Lines.Count; }
        }

        /// <summary>Kept for the XAML that sets it; this plain text box shows no line-number margin.</summary>
        public bool ShowLineNumbers
        {
            get { return (bool)GetValue(ShowLineNumbersProperty); }
            set { SetValue(ShowLineNumbersProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            Document.SetText(Text);
            adorner?.InvalidateVisual();
            base.OnTextChanged(e);
        }

        private void AttachAdorner()
        {
            if (adorner != null) return;
            var layer = AdornerLayer.GetAdornerLayer(this);
            if (layer == null) return;
            adorner = new ColorAdorner(this);
            layer.Add(adorner);
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((s, e) => adorner.InvalidateVisual()));
            SizeChanged += (s, e) => adorner.InvalidateVisual();
        }

        /// <summary>Underlines the parts of lines that the colorizers colour.</summary>
        private sealed class ColorAdorner : Adorner
        {
            private readonly TextEditor editor;

            public ColorAdorner(TextEditor editor) : base(editor)
            {
                this.editor = editor;
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext dc)
            {
                var transformers = editor.TextArea.TextView.LineTransformers;
                if (transformers.Count == 0) return;
                int length = editor.Text.Length;
                foreach (DocumentLine line in editor.Document.Lines)
                {
                    foreach (var transformer in transformers)
                    {
                        var colorizer = transformer as DocumentColorizingTransformer;
                        if (colorizer == null) continue;
                        foreach (var part in colorizer.Colorize(line))
                        {
                            if (part.Brush == null || part.End <= part.Start || part.End > length) continue;
                            Rect first = editor.GetRectFromCharacterIndex(part.Start);
                            Rect last = editor.GetRectFromCharacterIndex(part.End);
                            if (first.IsEmpty || last.IsEmpty || last.Left <= first.Left) continue;
                            dc.DrawRectangle(part.Brush, null, new Rect(first.Left, first.Bottom - 2, last.Left - first.Left, 2));
                        }
                    }
                }
            }
        }
    }
}
