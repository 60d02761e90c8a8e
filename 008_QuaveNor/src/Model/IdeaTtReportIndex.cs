namespace QuaveNor.Model
{
    /// <summary>
    /// Creative report columns added to the base index; -1 means the column was not found.
    /// </summary>
    public class IdeaTtReportIndex : ReportTtBaseIndex
    {
        internal volatile int ideaid;
        internal volatile int show;
        internal volatile int click;
        internal volatile int convert;

        /// <summary>
        /// -1 marks absence, since 0 is a real column index.
        /// </summary>
        public IdeaTtReportIndex()
        {
            ideaid = -1;
            show = -1;
            click = -1;
            convert = -1;
        }
    }
}
