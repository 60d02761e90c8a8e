/*
 * Collects twenty-four volatile int slots for a keyword, and all start at -1. They cover the id,
 * status at three levels (keyword, group, plan), audit status and PC and mobile URLs. They also
 * cover parameter types, download and deep link targets, and app fields. Last come the numbered
 * click and show monitor URL and detect-session entries for PC and mobile.
 */
namespace QuaveNor.Model
{
    public partial class KeywordIndex
    {
        internal volatile int keywordid;
        internal volatile int keywordstatus;
        internal volatile int groupstatus;
        internal volatile int planstatus;
        internal volatile int keywordauditstatus;
        internal volatile int url;
        internal volatile int mobileurl;
        internal volatile int pcparamtype;
        internal volatile int mobileparamtype;
        internal volatile int pcdownurl;
        internal volatile int mobiledownurl;
        internal volatile int pcdeeplink;
        internal volatile int appid;
        internal volatile int app_downurl;
        internal volatile int applinkurl;
        internal volatile int wapurl;
        /// <summary>
        /// The eight tracking slots form a 2x2x2 grid: pc or mobile, click or show, and monitor URL
        /// or detect session. Each grid cell exists for entry 1 only.
        /// </summary>
        internal volatile int pcclickmonitorurl1;
        internal volatile int pcshowmonitorurl1;
        internal volatile int pcclickdetectsession1;
        internal volatile int pcshowdetectsession1;
        internal volatile int mobileclickmonitorurl1;
        internal volatile int mobileshowmonitorurl1;
        internal volatile int mobileclickdetectsession1;
        internal volatile int mobileshowdetectsession1;

        /// <summary>
        /// Resets all twenty-four slots to -1. A slot left out would default to 0, the same value a
        /// real first position would have.
        /// </summary>
        public KeywordIndex()
        {
            keywordid = -1;
            keywordstatus = -1;
            groupstatus = -1;
            planstatus = -1;
            keywordauditstatus = -1;
            url = -1;
            mobileurl = -1;
            pcparamtype = -1;
            mobileparamtype = -1;
            pcdownurl = -1;
            mobiledownurl = -1;
            pcdeeplink = -1;
            appid = -1;
            app_downurl = -1;
            applinkurl = -1;
            wapurl = -1;
            pcclickmonitorurl1 = -1;
            pcshowmonitorurl1 = -1;
            pcclickdetectsession1 = -1;
            pcshowdetectsession1 = -1;
            mobileclickmonitorurl1 = -1;
            mobileshowmonitorurl1 = -1;
            mobileclickdetectsession1 = -1;
            mobileshowdetectsession1 = -1;
        }
    }
}
