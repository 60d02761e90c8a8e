/*
 * Describes an idea editing table as a Table subclass. Its only members are get-only Column
 * properties, one per field, with no logic of its own.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class IdeaEditor : Table
    {
        public Column IdeaId { get; }
        /// <summary>
        /// LocalStatus, EditorTag, RepeatTag and Repeat are the same four names that KeywordEditor
        /// declares.
        /// </summary>
        public Column LocalStatus{ get; }
        public Column EditorTag { get; }
        public Column RepeatTag { get; }
        public Column Repeat { get; }
        public Column ErroInfo { get; }
        public Column Style { get; }
        public Column ShowMode { get; }
        public Column ClickMonitorUrl { get; }
        public Column Pause { get; }
        public Column VideoId { get; }
        public Column Wildcards { get; }
        public Column State { get; }
        public Column InvalidReasonList { get; }
        public Column Label { get; }
        public Column Industry { get; }
        public Column LogoId { get; }
        public Column Title { get; }
        public Column SubTitle { get; }
        public Column Description { get; }
        public Column Source { get; }
        /// <summary>
        /// Pic1Img through Pic3Img are three separate image columns rather than one list column.
        /// </summary>
        public Column Pic1Img { get; }
        public Column Pic2Img { get; }
        public Column Pic3Img { get; }
    }
}
