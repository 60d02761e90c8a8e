using System;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The cell readers that ExportHelper.GetToPlan and MFastAdd call and no file holds, written
    /// from those callers: the labels they read are the client's own (ConstbgtctlType,
    /// Constpause, ConstpromoteTime, ConstbidType).
    /// </summary>
    public partial class ExportHelper
    {
        /// <summary> 013 FastAdd's names: a plan's Bgtctltype label (GetBgtctltypeDesc), and a group ftype code as its EFtype (the members carry the codes). </summary>
        internal static string Get_Bgtctltype_Name(int bgtctltype) => GetBgtctltypeDesc(bgtctltype);
        internal static EFtype Get_Ftype_Enum(int ftype) => (EFtype)ftype;

        /// <summary>
        /// 分时折扣: 标准 0, 平衡投放 1, 展现优先 2 (in the order of the Bgtctltype description
        /// 0 不控制, 1 均匀投放, 2 提前下线); an empty cell is 标准 (a choice: the plan needs a value);
        /// any other text gives null.
        /// </summary>
        private static int? GetBgtctltype(string value)
        {
            switch (value)
            {
                case null:
                case "":
                case ConstbgtctlType.Standard:
                    return 0;
                case ConstbgtctlType.Balanceddelivery:
                    return 1;
                case ConstbgtctlType.Showfirst:
                    return 2;
            }
            return null;
        }

        /// <summary>
        /// 推广时段 "start~end", as GetToPlan writes it back ("2024-3-5~2024-4-1"). Empty text,
        /// 不设置 and 长期投放 leave both ends null, as does text that is not two dates.
        /// </summary>
        private static void GetProgramtime(string value, out DateTime? startTime, out DateTime? endTime)
        {
            startTime = null;
            endTime = null;
            if (string.IsNullOrEmpty(value) || value == "不设置" || value == ConstpromoteTime.LongtermLaunch)
                return;
            string[] times = value.Split('~');
            if (times.Length == 2)
            {
                startTime = times[0].ToNullableDateTime();
                endTime = times[1].ToNullableDateTime();
            }
        }

        /// <summary>状态: 暂停 is paused; 启用, empty and any other text are not.</summary>
        private static bool? GetPause(string value)
        {
            return Constpause.Suspend.Equals(value);
        }

        /// <summary>The same reading for an idea's 是否使用该创意 cell (MFastAdd.CreateIdea).</summary>
        internal static bool? PauseToBool(string value)
        {
            return GetPause(value);
        }

        /// <summary>出价方式 as text: 1 cpc 点击, 2 cpm 曝光, 3 ocpc 转化; any other number is empty.</summary>
        internal static string BidtypeToChinese(int bidtype)
        {
            switch (bidtype)
            {
                case 1:
                    return ConstbidType.Click;
                case 2:
                    return ConstbidType.Exposure;
                case 3:
                    return ConstbidType.Conversion;
            }
            return string.Empty;
        }
    }
}
