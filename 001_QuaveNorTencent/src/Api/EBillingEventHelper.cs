/*
 * Resolves bound strings to EBillingEvent, click or impression, through a two-entry table; null or
 * empty input defaults to BILLINGEVENT_CLICK.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EBillingEventHelper : IConvertEnumHelper
    {
        static readonly Dictionary<string, EBillingEvent> enumData = new Dictionary<string, EBillingEvent>
        {
            {EBillingEvent.BILLINGEVENT_CLICK.GetAttachBinderData(),EBillingEvent.BILLINGEVENT_CLICK},
            {EBillingEvent.BILLINGEVENT_IMPRESSION.GetAttachBinderData(),EBillingEvent.BILLINGEVENT_IMPRESSION}
        };

        public static EBillingEvent GetEnum(string aValue)
        {
            EBillingEvent tenum = EBillingEvent.BILLINGEVENT_CLICK;
            if (!string.IsNullOrEmpty(aValue))
            {
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        /// <summary>
        /// Example: GetEnumString("") passes through GetEnum, gets BILLINGEVENT_CLICK, and returns
        /// that member's bound string.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
