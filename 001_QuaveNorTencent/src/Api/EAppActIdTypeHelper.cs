/*
 * Maps bound strings to EAppActIdType, ACTIVE or PAID, through a two-entry table; null or empty
 * input yields ACTIVE.
 */
using System.Collections.Generic;
using Prilarix.Common.Extensions;

namespace QuaveNor.Tencent.Api
{
    public class EAppActIdTypeHelper : IConvertEnumHelper
    {

        static readonly Dictionary<string, EAppActIdType> enumData = new Dictionary<string, EAppActIdType>
        {
            {EAppActIdType.ACTIVE.GetAttachBinderData(),    EAppActIdType.ACTIVE},
            {EAppActIdType.PAID.GetAttachBinderData(),EAppActIdType.PAID}
        };

        public static EAppActIdType GetEnum(string aValue)
        {
            EAppActIdType tenum = EAppActIdType.ACTIVE;
            if (!string.IsNullOrEmpty(aValue))
            {
                enumData.TryGetValue(aValue, out tenum);
            }

            return tenum;
        }

        /// <summary>
        /// Round-trips through GetEnum, so a known string comes back as its member's bound string,
        /// and null or empty input comes back as ACTIVE's.
        /// </summary>
        public string GetEnumString(string aEnum)
        {
            return GetEnum(aEnum).GetAttachBinderData();
        }

    }
}
