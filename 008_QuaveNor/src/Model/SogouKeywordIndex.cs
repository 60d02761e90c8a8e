/*
 * Holds sixteen sogou_ volatile int slots for a keyword, and each is -1 at construction. They
 * cover the id, status, audit status, and PC and mobile URLs. They also cover monitor URLs and
 * detect sessions for click and show, a parameter type, and three app fields.
 */
namespace QuaveNor.Model
{
    public partial class SogouKeywordIndex
    {
        internal volatile int sogou_keywordid;
        internal volatile int sogou_keywordstatus;
        internal volatile int sogou_keywordauditstatus;
        internal volatile int sogou_url;
        internal volatile int sogou_mobileurl;
        /// <summary>
        /// The tracking slots are sogou_monitorurl1, sogou_showmonitorurl1 and
        /// sogou_mobilemonitorurl1. These are followed by four detect-session slots split by PC or
        /// mobile and by click or show.
        /// </summary>
        internal volatile int sogou_monitorurl1;
        internal volatile int sogou_showmonitorurl1;
        internal volatile int sogou_mobilemonitorurl1;
        internal volatile int sogou_clickdetectsession1;
        internal volatile int sogou_showdetectsession1;
        internal volatile int sogou_mobileclickdetectsession1;
        internal volatile int sogou_mobileshowdetectsession1;
        internal volatile int sogou_paramtype;
        internal volatile int sogou_appid;
        internal volatile int sogou_app_downurl;
        internal volatile int sogou_applinkurl;

        /// <summary>
        /// Sets all sixteen slots to -1. A slot missed here would start at 0 and look like a real
        /// position.
        /// </summary>
        public SogouKeywordIndex()
        {
            sogou_keywordid = -1;
            sogou_keywordstatus = -1;
            sogou_keywordauditstatus = -1;
            sogou_url = -1;
            sogou_mobileurl = -1;
            sogou_monitorurl1 = -1;
            sogou_showmonitorurl1 = -1;
            sogou_mobilemonitorurl1 = -1;
            sogou_clickdetectsession1 = -1;
            sogou_showdetectsession1 = -1;
            sogou_mobileclickdetectsession1 = -1;
            sogou_mobileshowdetectsession1 = -1;
            sogou_paramtype = -1;
            sogou_appid = -1;
            sogou_app_downurl = -1;
            sogou_applinkurl = -1;
        }
    }
}
