/*
 * Adds four volatile int slots to the Tt report base. It also has a ToModel method that builds an
 * IdeaTtReport through the base's generic ToReport using the given auth.
 */
namespace QuaveNor.Model
{
    public class IdeaTtReportIndex : ReportTtBaseIndex
    {
        /// <summary>The row's report of the account (008 Toutiao Download's file export).</summary>
        public IdeaTtReport ToModel(int row, string[] fields, Auth auth)
        {
            var m = ToReport<IdeaTtReport>(auth);
            return m;
        }

        internal volatile int ideaid;
        internal volatile int show;
        internal volatile int click;
        internal volatile int convert;

        /// <summary>
        /// The four slots are set to -1 after the base constructor has finished.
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
