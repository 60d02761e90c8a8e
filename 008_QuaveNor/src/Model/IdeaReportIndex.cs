/*
 * Keeps ten volatile int slots for an idea report, from ideaid through view5s, and each starts at
 * -1.
 */
namespace QuaveNor.Model
{
    public partial class IdeaReportIndex
    {
        internal volatile int ideaid;
        internal volatile int impression;
        internal volatile int click;
        internal volatile int cost;
        internal volatile int costtotal;
        internal volatile int conversion;
        internal volatile int addconversion;
        /// <summary>
        /// The last_ slots are separate fields from conversion and addconversion and are reset on
        /// their own.
        /// </summary>
        internal volatile int last_conversion;
        internal volatile int last_addconversion;
        internal volatile int view5s;

        /// <summary>
        /// Every one of the ten slots gets -1, and any new slot needs a line here too.
        /// </summary>
        public IdeaReportIndex()
        {
            ideaid = -1;
            impression = -1;
            click = -1;
            cost = -1;
            costtotal = -1;
            conversion = -1;
            addconversion = -1;
            last_conversion = -1;
            last_addconversion = -1;
            view5s = -1;
        }
    }
}
