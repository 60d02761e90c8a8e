// Stand-in for AvalonEdit's TextDocument and DocumentLine, written from their callers: the
// editor's text as numbered lines (offset and length without the line break) and text by offset.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextDocument
    {
        private string text = string.Empty;
        private List<DocumentLine> lines;

        /// <summary>The lines of the text; a text without characters has one empty line.</summary>
        public IList<DocumentLine> Lines
        {
            get
            {
                if (lines == null) lines = Split(text);
                return new ReadOnlyCollection<DocumentLine>(lines);
            }
        }

        public string GetText(int offset, int length)
        {
            return text.Substring(offset, length);
        }

        /// <summary>Takes the editor's new text; lines handed out before are marked deleted.</summary>
        internal void SetText(string value)
        {
            value = value ?? string.Empty;
            if (value == text) return;
            if (lines != null) foreach (var line in lines) line.IsDeleted = true;
            lines = null;
            text = value;
        }

        private static List<DocumentLine> Split(string s)
        {
            var result = new List<DocumentLine>();
            int start = 0, number = 1;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\r' && s[i] != '\n') continue;
                result.Add(new DocumentLine(number++, start, i - start));
                if (s[i] == '\r' && i + 1 < s.Length && s[i + 1] == '\n') i++;
                start = i + 1;
            }
            result.Add(new DocumentLine(number, start, s.Length - start));
            return result;
        }
    }

    public sealed class DocumentLine
    {
        internal DocumentLine(int lineNumber, int offset, int length)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        /// <summary>1 for the first line.</summary>
        public int LineNumber { get; }

        public int Offset { get; }

        /// <summary>Length without the line break.</summary>
        public int Length { get; }

        public int EndOffset { get { return Offset + Length; } }

        /// <summary>True once the text has changed after this line was handed out.</summary>
        public bool IsDeleted { get; internal set; }
    }
}
