/*
 * Keeps thirteen sm_ volatile int slots for a keyword, and each starts at -1. They cover the id,
 * statuses, URLs, parameter type and app fields, plus the entry-1 monitor URL and detect-session
 * slots.
 */
namespace QuaveNor.Model
{
    public partial class VelsalixKeywordIndex
    {
        internal volatile int sm_keywordid;
        internal volatile int sm_keywordstatus;
        internal volatile int sm_keywordauditstatus;
        internal volatile int sm_url;
        internal volatile int sm_mobileurl;
        internal volatile int sm_paramtype;
        internal volatile int sm_appid;
        internal volatile int sm_app_downurl;
        internal volatile int sm_applinkurl;
        /// <summary>
        /// Unlike SogouKeywordIndex, there are no mobile monitor or mobile detect-session slots
        /// here, only these four.
        /// </summary>
        internal volatile int sm_monitorurl1;
        internal volatile int sm_showmonitorurl1;
        internal volatile int sm_clickdetectsession1;
        internal volatile int sm_showdetectsession1;

        /// <summary>
        /// Every slot gets -1 here, so add a matching line for any new field, or it will start at
        /// 0.
        /// </summary>
        public VelsalixKeywordIndex()
        {
            sm_keywordid = -1;
            sm_keywordstatus = -1;
            sm_keywordauditstatus = -1;
            sm_url = -1;
            sm_mobileurl = -1;
            sm_paramtype = -1;
            sm_appid = -1;
            sm_app_downurl = -1;
            sm_applinkurl = -1;
            sm_monitorurl1 = -1;
            sm_showmonitorurl1 = -1;
            sm_clickdetectsession1 = -1;
            sm_showdetectsession1 = -1;
        }
    }
}
