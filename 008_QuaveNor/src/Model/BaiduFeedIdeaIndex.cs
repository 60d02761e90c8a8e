/*
 * Keeps eight volatile int slots named after feed creative attributes, and all of them start at
 * -1.
 */
namespace QuaveNor.Model
{
    public partial class BaiduFeedIdeaIndex
    {
        internal volatile int adgroupfeedid;
        internal volatile int ideatype;
        internal volatile int materialid;
        internal volatile int mtlstatus;
        internal volatile int materialauditstatus;
        internal volatile int showurltype;
        internal volatile int clicktrackingurls1;
        internal volatile int showtrackingurls1;

        /// <summary>
        /// -1 is below every array position, so a slot later set to 0 still differs from one that
        /// was never set.
        /// </summary>
        public BaiduFeedIdeaIndex()
        {
            adgroupfeedid = -1;
            ideatype = -1;
            materialid = -1;
            mtlstatus = -1;
            materialauditstatus = -1;
            showurltype = -1;
            clicktrackingurls1 = -1;
            showtrackingurls1 = -1;
        }
    }
}
