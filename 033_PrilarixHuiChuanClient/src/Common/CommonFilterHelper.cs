/*
 * Holds shared, statically built option lists for filter and choice controls, each item pairing
 * display text with a numeric value. Tag options take their text from the enum's attached binder
 * data and their value from the enum number. The other lists use fixed texts with values 0 and 1.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.V3;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Common
{
    public class CommonFilterHelper
    {
        /// <summary>
        /// 标签筛选参数缓存集合
        /// </summary>
        public static List<MEnumFilterItem> TagFilter = new List<MEnumFilterItem>
        {
            new MEnumFilterItem { Text = ETagType.Tag1.GetAttachBinderData(), Value=(long)ETagType.Tag1},
            new MEnumFilterItem { Text = ETagType.Tag2.GetAttachBinderData(), Value=(long)ETagType.Tag2 },
            new MEnumFilterItem { Text = ETagType.Tag4.GetAttachBinderData(), Value=(long)ETagType.Tag4 },
            new MEnumFilterItem { Text = ETagType.Tag3.GetAttachBinderData(), Value=(long)ETagType.Tag3 }
        };
        /// <summary>
        /// 异常筛选参数缓存集合
        /// </summary>
        public static List<MEnumFilterItem> ErrorFilter = new List<MEnumFilterItem>
        {
            new MEnumFilterItem { Text = "填写错误", Value=0},
            new MEnumFilterItem { Text = "数据重复", Value=1 }
        };
        /// <summary>
        /// 户暂停类型筛选缓存
        /// </summary>
        public static readonly List<MEnumFilterItem> PauseType = new List<MEnumFilterItem> 
        {
            new MEnumFilterItem{ Text = "手动暂停",Value=0},
            new MEnumFilterItem { Text = "达成暂停", Value = 1 } 
        };
        /// <summary>
        /// 推送方案类型
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanSyncType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem { Text ="按照客户修改时间更新", Value = 0 },
            new MEnumFilterItem { Text ="方案组内客户集合更改", Value = 1 }
        };
    }
}
