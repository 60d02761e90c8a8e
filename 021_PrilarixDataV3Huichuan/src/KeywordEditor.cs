/*
 * Declares a Table subclass for keyword editing, made only of get-only Column properties with no
 * logic.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class KeywordEditor : Table
    {
        public Column KeywordId { get; }
        public Column Keyword{ get; }
        public Column Price { get; }
        public Column DestinationUrl { get; }
        public Column MatchType { get; }
        public Column RefuseReason { get; }
        public Column Pause { get; }
        public Column State { get; }
        /// <summary>
        /// LocalStatus, EditorTag, RepeatTag and Repeat mirror the same-named columns in
        /// IdeaEditor.
        /// </summary>
        public Column LocalStatus { get; }
        public Column EditorTag { get; }
        public Column RepeatTag { get; }
        public Column Repeat { get; }
        public Column ShowQ { get; }
        public Column KeywordLength { get; }
    }
}
