/*
 * Holds sixty volatile int slots for a keyword report and sets each one to -1 in the constructor.
 * Seven unsuffixed slots, keywordid through addconversion, come first. The other fifty-three all
 * end in 1 and are grouped by family. There are four base conversion kinds, then the same four
 * again with _arrival1 and with _from1, then named conversion_ slots grouped by shared stems.
 * Writes to the volatile slots are seen across threads, but compound updates still need their own
 * locking.
 */
namespace QuaveNor.Model
{
    public partial class KeywordReportIndex
    {
        /// <summary>
        /// The first seven slots have no numeric suffix. Here conversion and addconversion are
        /// distinct from conversion1 and addconversion1 further down.
        /// </summary>
        internal volatile int keywordid;
        internal volatile int impression;
        internal volatile int click;
        internal volatile int cost;
        internal volatile int costtotal;
        internal volatile int conversion;
        internal volatile int addconversion;
        /// <summary>
        /// Four families start here: conversion1, addconversion1, downloadconversion1 and
        /// view5sconversion1. The _arrival1 and _from1 blocks below repeat them in the same order.
        /// </summary>
        internal volatile int conversion1;
        internal volatile int addconversion1;
        internal volatile int downloadconversion1;
        internal volatile int view5sconversion1;
        /// <summary>
        /// Arrival block: the same four kinds as above, each with _arrival1 placed before the
        /// suffix.
        /// </summary>
        internal volatile int conversion_arrival1;
        internal volatile int addconversion_arrival1;
        internal volatile int downloadconversion_arrival1;
        internal volatile int view5sconversion_arrival1;
        /// <summary>
        /// From block: the same four kinds again, ending in _from1. Keep all three blocks aligned
        /// when adding a kind.
        /// </summary>
        internal volatile int conversion_from1;
        internal volatile int addconversion_from1;
        internal volatile int downloadconversion_from1;
        internal volatile int view5sconversion_from1;
        /// <summary>
        /// From here on, each slot is a conversion_ name ending in 1, mostly grouped by a shared
        /// stem such as message, bindwechat, active or cost.
        /// </summary>
        internal volatile int conversion_consult1;
        internal volatile int conversion_follow1;
        internal volatile int conversion_directcall1;
        internal volatile int conversion_valuablecall1;
        internal volatile int conversion_effectivefeedback1;
        internal volatile int conversion_merchantwechatconversation1;
        internal volatile int conversion_merchantwechat1;
        internal volatile int conversion_merchantwechatphone1;
        internal volatile int conversion_aftersaleservice1;
        internal volatile int conversion_message1;
        internal volatile int conversion_message_form1;
        internal volatile int conversion_message_valuable1;
        /// <summary>
        /// The bindwechat stem has one plain slot and four qualified ones: phone, senddata, bind
        /// and landedbind.
        /// </summary>
        internal volatile int conversion_bindwechat1;
        internal volatile int conversion_bindwechat_phone1;
        internal volatile int conversion_bindwechat_senddata1;
        internal volatile int conversion_bindwechat_bind1;
        internal volatile int conversion_bindwechat_landedbind1;
        internal volatile int conversion_valuablelesseffective1;
        internal volatile int conversion_directcallsix1;
        internal volatile int conversion_phoneeffective1;
        internal volatile int conversion_phoneeffectivewxcity1;
        internal volatile int conversion_phoneeffectivephonecity1;
        /// <summary>
        /// The active stem repeats the bindwechat qualifiers and adds form, which gives it six
        /// slots.
        /// </summary>
        internal volatile int conversion_active1;
        internal volatile int conversion_active_phone1;
        internal volatile int conversion_active_form1;
        internal volatile int conversion_active_senddata1;
        internal volatile int conversion_active_bind1;
        internal volatile int conversion_active_landedbind1;
        /// <summary>
        /// The cost stem has no plain slot, only message, form, senddata, bind and landedbind.
        /// </summary>
        internal volatile int conversion_cost_message1;
        internal volatile int conversion_cost_form1;
        internal volatile int conversion_cost_senddata1;
        internal volatile int conversion_cost_bind1;
        internal volatile int conversion_cost_landedbind1;
        /// <summary>
        /// The last eight slots have no shared stem and each stands alone.
        /// </summary>
        internal volatile int conversion_discussgroupcall1;
        internal volatile int conversion_bdappdownload1;
        internal volatile int conversion_bdappactivedaily1;
        internal volatile int conversion_valuablevisitwebsite1;
        internal volatile int conversion_valuableviewgroup1;
        internal volatile int conversion_callback1;
        internal volatile int conversion_opteffectivecall1;
        internal volatile int conversion_moreeffectivecall1;

        /// <summary>
        /// Assigns -1 to all sixty slots in declaration order. A slot added to the class but not
        /// here would start at 0, which reads the same as a real first position.
        /// </summary>
        public KeywordReportIndex()
        {
            keywordid = -1;
            impression = -1;
            click = -1;
            cost = -1;
            costtotal = -1;
            conversion = -1;
            addconversion = -1;
            conversion1 = -1;
            addconversion1 = -1;
            downloadconversion1 = -1;
            view5sconversion1 = -1;
            conversion_arrival1 = -1;
            addconversion_arrival1 = -1;
            downloadconversion_arrival1 = -1;
            view5sconversion_arrival1 = -1;
            conversion_from1 = -1;
            addconversion_from1 = -1;
            downloadconversion_from1 = -1;
            view5sconversion_from1 = -1;
            conversion_consult1 = -1;
            conversion_follow1 = -1;
            conversion_directcall1 = -1;
            conversion_valuablecall1 = -1;
            conversion_effectivefeedback1 = -1;
            conversion_merchantwechatconversation1 = -1;
            conversion_merchantwechat1 = -1;
            conversion_merchantwechatphone1 = -1;
            conversion_aftersaleservice1 = -1;
            conversion_message1 = -1;
            conversion_message_form1 = -1;
            conversion_message_valuable1 = -1;
            conversion_bindwechat1 = -1;
            conversion_bindwechat_phone1 = -1;
            conversion_bindwechat_senddata1 = -1;
            conversion_bindwechat_bind1 = -1;
            conversion_bindwechat_landedbind1 = -1;
            conversion_valuablelesseffective1 = -1;
            conversion_directcallsix1 = -1;
            conversion_phoneeffective1 = -1;
            conversion_phoneeffectivewxcity1 = -1;
            conversion_phoneeffectivephonecity1 = -1;
            conversion_active1 = -1;
            conversion_active_phone1 = -1;
            conversion_active_form1 = -1;
            conversion_active_senddata1 = -1;
            conversion_active_bind1 = -1;
            conversion_active_landedbind1 = -1;
            conversion_cost_message1 = -1;
            conversion_cost_form1 = -1;
            conversion_cost_senddata1 = -1;
            conversion_cost_bind1 = -1;
            conversion_cost_landedbind1 = -1;
            conversion_discussgroupcall1 = -1;
            conversion_bdappdownload1 = -1;
            conversion_bdappactivedaily1 = -1;
            conversion_valuablevisitwebsite1 = -1;
            conversion_valuableviewgroup1 = -1;
            conversion_callback1 = -1;
            conversion_opteffectivecall1 = -1;
            conversion_moreeffectivecall1 = -1;
    }
    }
}
