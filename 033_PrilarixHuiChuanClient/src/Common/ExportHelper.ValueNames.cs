/*
 * Turns stored ad settings into display text, and some text back into values, for ExportHelper's
 * export columns. Most members are switch lookups from an integer or string code to a Chinese
 * label, and they return null, 0 or a fallback enum member for any code they do not list. A few
 * read positional digit strings, Unix timestamps or hourly schedules. Region names come from
 * MLocalData and library image paths from BIdea, so those results depend on data loaded for the
 * given account. No state is shared, so the methods can be called in any order.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        
       
        /// <summary>
        /// Builds a column heading for a material type. The label from
        /// EnumExtensions.GetAttachBinderData is put in front of the column title unless the title
        /// already names the material. For 视频, 背景图片, 背景音频 and 贴片视频, a shorter keyword in the title
        /// also counts. For example, with item 背景图片 and title "图片地址", the keyword "图片" matches and
        /// the title is returned unchanged; a title of "地址" has no match and becomes the label
        /// followed by "地址".
        /// </summary>
        public static string GetTitle(ELocalMateriayType item, SqlColumn column)
        {
            var cttileName = EnumExtensions.GetAttachBinderData(item);
            // This test comes first, so a title that already holds the full label is never
            // prefixed, whatever the item is.
            if (column.Title.Contains(cttileName))
            {
                return column.Title;
            }
            if(item==ELocalMateriayType.视频)
            {
                if (column.Title.Contains("视频"))
                {
                    return column.Title;
                }
            }
            if(item==ELocalMateriayType.背景图片)
            {
                if (column.Title.Contains("图片"))
                {
                    return column.Title;
                }
            }
            if(item==ELocalMateriayType.背景音频)
            {
                if (column.Title.Contains("音频"))
                {
                    return column.Title;
                }
            }
            if(item==ELocalMateriayType.贴片视频)
            {
                if (column.Title.Contains("贴片"))
                {
                    return column.Title;
                }
            }
            // This is reached only when no check above matched, so the label is added exactly
            // once.
            return cttileName+column.Title;
        }
        /// <summary>
        /// 推广目的[1销售线索收集2应用推广 4商品促销 8商品预售 16门店拉新 32品牌宣传]
        /// </summary>
        private static EObjectiveType ToObjectiveType(string value)
        {
            // "游戏" and every string not listed both give 线索直达. No case exists for "门店", so 门店拉新 is
            // never produced here, although GetObjectiveValue does map it.
            switch (value)
            {
                case "应用":
                    return EObjectiveType.App推广;
                case "游戏":
                    return EObjectiveType.线索直达;
                case "购物":
                    return EObjectiveType.商品促销;
                case "预售":
                    return EObjectiveType.商品预售;
                case "品牌":
                    return EObjectiveType.品牌宣传;
                default:
                    return EObjectiveType.线索直达;
            }
        }


        /// <summary>
        /// A null or empty region list means no restriction and shows "全国". A non-empty list whose
        /// ids resolve to no names shows "" instead.
        /// </summary>
        private static string GetRegionText(long accountId, int[] regions)
        {
            if (regions == null || regions.Length == 0)
                return "全国";

            var regionNames = MLocalData.GetRegionNames(accountId, regions);
            if (regionNames == null || regionNames.Count == 0)
                return "";

            return string.Join(",", regionNames);
        }

        /// <summary>
        /// Looks up the library image for the id string and returns its full file path when one is
        /// known. Otherwise it returns the id string itself, so the cell is never left blank while
        /// an id is present.
        /// </summary>
        private static string GetLibImgMaterails(long accountId, string libMaterailIds)
        {
            var imageItem = BIdea.GetImageFileItem(accountId, libMaterailIds);
            if (imageItem != null)
                if (!String.IsNullOrEmpty(imageItem.FileFullFile))
                    return imageItem.FileFullFile;
            return libMaterailIds;
        }
        /// <summary>
        /// Unlike GetRegionText, an empty region list here gives "" and not "全国". Bad JSON, or any
        /// error during the name lookup, is logged and also gives "".
        /// </summary>
        private static string GetRegionTextFromJson(long accountId, string regionJson)
        {
            try
            {
                // The second argument is the default value, used as the result when the JSON
                // yields nothing.
                var regions = MyJson.Deserialize<int[]>(regionJson, new int[0]);
                if (regions == null || regions.Length == 0)
                    return "";

                var regionNames = MLocalData.GetRegionNamesByIds(accountId, regions.ToArray());
                if (regionNames == null || regionNames.Count == 0)
                    return "";

                return string.Join(",", regionNames);
            }
            catch (Exception ex)
            {
                HLog.Error("解析地域失败", ex);
                return "";
            }
        }
        /// <summary>
        /// Reverse of GetObjectiveValue for the six objective types. Any other value gives null, so
        /// the export cell stays empty.
        /// </summary>
        private static string GetObjectiveName(int value)
        {
            switch (value)
            {
                case (int)EObjectiveType.线索直达:
                    return "游戏";
                case (int)EObjectiveType.App推广:
                    return "应用";
                case (int)EObjectiveType.商品促销:
                    return "购物";
                case (int)EObjectiveType.商品预售:
                    return "预售";
                case (int)EObjectiveType.门店拉新:
                    return "门店";
                case (int)EObjectiveType.品牌宣传:
                    return "品牌";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Any unlisted string gives 0, which is a different result from ToObjectiveType's 线索直达
        /// default for the same input.
        /// </summary>
        private static int GetObjectiveValue(string value)
        {
            switch (value)
            {
                case "游戏":
                    return (int)EObjectiveType.线索直达;
                case "应用":
                    return (int)EObjectiveType.App推广;
                case "购物":
                    return (int)EObjectiveType.商品促销;
                case "预售":
                    return (int)EObjectiveType.商品预售;
                case "门店":
                    return (int)EObjectiveType.门店拉新;
                case "品牌":
                    return (int)EObjectiveType.品牌宣传;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Modes 0 and 1 share one label, so the text cannot tell them apart.
        /// </summary>
        private static string GetModeName(int value)
        {
            switch (value)
            {
                case 0:
                    return "自定义";
                case 1:
                    return "自定义";
                case 2:
                    return "其他";
                default:
                    return null;
            }
        }
        /// <summary>
        /// A null value, 0 and any code outside 1000–1009 all give null. 1000 and 1006 share a
        /// label, as do 1008 and 1009.
        /// </summary>
        private static string GetOperationName(int? value)
        {
            switch (value)
            {
                case 0:
                    return null;
                case 1000:
                    return "拨打电话";
                case 1001:
                    return "直接访问URL";
                case 1002:
                    return "Android intent跳转";
                case 1003:
                    return "iOS URL Scheme联动";
                case 1004:
                    return "微信跳转";
                case 1005:
                    return "Android Package包名";
                case 1006:
                    return "拨打电话";
                case 1007:
                    return "短信号码";
                case 1008:
                    return "短信内容";
                case 1009:
                    return "短信内容";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns a Unix timestamp string into a local DateTime. A null value gives the epoch
        /// itself, in local time.
        /// </summary>
        private static DateTime ToDateTime(string value)
        {
            var timeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            if (value != null)
            {
                // Keeping only the first ten digits drops the milliseconds part of a 13-digit
                // value. For example, "1700000000123" becomes "1700000000".
                if (value.Length > 10)
                {
                    value = value.Substring(0, 10);
                }
                // Appending seven zeros multiplies the seconds by 10^7, which gives TimeSpan ticks
                // of 100 ns each, so "1700000000" becomes 17000000000000000 ticks. A non-numeric
                // string makes long.Parse throw.
                var lTime = long.Parse(value + "0000000");
                TimeSpan toNow = new TimeSpan(lTime);
                return timeStart.Add(toNow);
            }
            return timeStart;
        }

        private static string GetBackgroundTypeName(int value)
        {
            switch (value)
            {
                case 1:
                    return "背景图片";
                case 2:
                    return "背景视频";
                case 3:
                    return "背景音频";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Codes 1 to 3 map to picture, video and animated picture. Any other code gives null.
        /// </summary>
        private static string GetMaterialTypeName(int value)
        {
            switch (value)
            {
                case 1:
                    return "图片";
                case 2:
                    return "视频";
                case 3:
                    return "动图";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Codes 2 and 4 give the same label.
        /// </summary>
        private static string GetPhoneModeName(int value)
        {
            switch (value)
            {
                case 0:
                    return "专属号码";
                case 1:
                    return "隐藏真实";
                case 2:
                    return "真实号码隐私保护";
                case 3:
                    return "选择展示一个号码";
                case 4:
                    return "真实号码隐私保护";
                default:
                    return null;
            }
        }
        private static string GetOptionName(int value)
        {
            switch (value)
            {
                case 1:
                    return "选项一";
                case 2:
                    return "选项二";
                case 3:
                    return "选项三";
                case 4:
                    return "选项四";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Only "QQ", "1" and "自定义" are mapped. Matching is exact and case-sensitive, and any other
        /// string gives null.
        /// </summary>
        private static string GetChannelName(string value)
        {
            switch (value)
            {
                case "QQ":
                    return "QQ";
                case "1":
                    return "微信";
                case "自定义":
                    return "全国";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Reads a flag string from right to left: the last character is Monday and the seventh
        /// from the end is Sunday. A "1" selects that day. For example, "0000011" gives "周一,周二",
        /// and all zeros give "". A null, empty or "自定义" value gives "全国". Any other value needs at
        /// least seven characters for the Substring calls.
        /// </summary>
        private static string GetWeekText(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Equals("自定义"))
            {
                return "全国";
            }
            string map = "";
            if (value.Substring(value.Length - 1) == "1")
            {
                map += ",周一";
            }
            if (value.Substring(value.Length - 2, 1) == "1")
            {
                map += ",周二";
            }
            if (value.Substring(value.Length - 3, 1) == "1")
            {
                map += ",周三";
            }
            if (value.Substring(value.Length - 4, 1) == "1")
            {
                map += ",周四";
            }
            if (value.Substring(value.Length - 5, 1) == "1")
            {
                map += ",周五";
            }
            if (value.Substring(value.Length - 6, 1) == "1")
            {
                map += ",周六";
            }
            if (value.Substring(value.Length - 7, 1) == "1")
            {
                map += ",周日";
            }
            // Each day name is added with a leading comma, so only the first comma has to be
            // removed. The length check keeps an empty result from failing.
            var qian = map.Length > 0 ? map.Substring(0, 1) : "";
            if (",".Equals(qian))
            {
                map = map.Remove(0, 1);
            }
            return map;
        }
        private static string GetGameName(string value)
        {
            switch (value)
            {
                case "QQ":
                    return "QQ小游戏";
                case "微信":
                    return "自定义";
                case "KA":
                    return "全国";
                default:
                    return null;
            }
        }
        private static string GetPlatformName(string value)
        {
            switch (value)
            {
                case "类型一":
                    return "名称一";
                case "类型二":
                    return "名称二";
                case "类型三":
                    return "名称三";
                case "类型四":
                    return "名称四";
                case "类型五":
                    return "全国";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Reads the last three characters as flags from right to left: 广点通, 巨量引擎, 智慧引擎. For
        /// example, "101" gives "广点通,智慧引擎". The value must be non-null and at least three
        /// characters long, because nothing here checks either.
        /// </summary>
        private static string GetMediaText(string value)
        {
            string map = "";
            if (value.Substring(value.Length - 1) == "1")
            {
                map += ",广点通";
            }
            if (value.Substring(value.Length - 2, 1) == "1")
            {
                map += ",巨量引擎";
            }
            if (value.Substring(value.Length - 3, 1) == "1")
            {
                map += ",智慧引擎";
            }
            var qian = map.Length > 0 ? map.Substring(0, 1) : "";
            if (",".Equals(qian))
            {
                map = map.Remove(0, 1);
            }
            return map;
        }
        /// <summary>
        /// Code 4 has no case and gives null, like any other unlisted code.
        /// </summary>
        private static string GetConversionName(int value)
        {
            switch (value)
            {
                case 0:
                    return "注册并填写信息";
                case 1:
                    return "注册";
                case 2:
                    return "注册并购买会员";
                case 3:
                    return "注册并完成首充";
                case 5:
                    return "填写表单信息";
                default:
                    return null;
            }
        }
        private static string GetDeliveryModeName(int value)
        {
            switch (value)
            {
                case 0:
                    return "优选投放";
                case 1:
                    return "自学习投放";
                case 2:
                    return "效果常态投放";
                case 3:
                    return "日预算投放";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Only the single powers of two from 1 to 32 are mapped. A combined value such as 3 (1|2)
        /// gives null and is not split into its parts.
        /// </summary>
        private static string GetTargetName(int value)
        {
            switch (value)
            {
                case 1:
                    return "注册/激活";
                case 2:
                    return "填写信息";
                case 4:
                    return "首次加微信";
                case 8:
                    return "线索提交";
                case 16:
                    return "进入小程序";
                case 32:
                    return "拨打电话";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Only 1 and 2 are mapped, so 0 gives null.
        /// </summary>
        private static string GetScopeName(int value)
        {
            switch (value)
            {
                case 1:
                    return "不限";
                case 2:
                    return "仅新广告";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Renders the weekly hour grid as text. Each PlanSchedule has a Week number from 1 to 7
        /// and an Hour array indexed by hour from 0 to 23, where 1 means the hour is selected. A
        /// first pass may return one of two fixed strings; otherwise, runs of selected hours are
        /// listed per day.
        /// </summary>
        private static string GetScheduleText(List<PlanSchedule> schedules)
        {
            int fullDays = 0;
            int emptyDays = 0;
            if (schedules != null)
            {
                foreach (var item in schedules)
                {
                    // A day with no 1 at all counts in emptyDays, and a day with no 0 at all
                    // counts in fullDays. A day mixing both counts in neither. Only a count of
                    // exactly seven triggers the fixed strings below, so a list with more than
                    // seven entries falls through to the detailed text.
                    if (item.Hour.Any(q => q == 1) == false)
                    {
                        emptyDays++;
                    }
                    else if (item.Hour.Any(q => q == 0) == false)
                    {
                        fullDays++;
                    }
                }
            }
            if (fullDays == 7)
            {
                return "全天不投放";
            }
            if (emptyDays == 7)
            {
                return "全天";
            }
            StringBuilder text = new StringBuilder();
            if (schedules != null)
            {
                foreach (var dayHour in schedules)
                {
                    StringBuilder dayText = new StringBuilder();
                    var start = -1;
                    var end = -1;
                    // Each Hour array must hold at least 24 entries, or the indexing throws.
                    for (int h = 0; h < 24; h++)
                    {
                        if (dayHour.Hour[h] == 1)
                        {
                            if (start == -1)
                            {
                                start = h;
                            }
                            // end keeps moving to the latest selected hour, so when a 0 follows,
                            // start to end is one unbroken run.
                            end = h;
                        }
                        else if (dayHour.Hour[h] == 0 && start > -1)
                        {
                            // A single-hour run is written as just the hour, for example "9,". A
                            // longer run is written as "9时-11,". Every run ends in a comma.
                            if (start == end)
                            {
                                dayText.Append(start.ToString() + ",");
                            }
                            else
                            {
                                dayText.Append(start.ToString() + "时-" + end.ToString() + ",");
                            }
                            // Resetting both markers lets a later run on the same day start fresh.
                            start = -1;
                            end = -1;
                        }
                    }

                    // A run still open at hour 23 is written only when the day has no earlier run.
                    // For example, hours 20–23 alone give "20时-23,".
                    if (start > -1 && end > -1 && dayText.Length == 0)
                    {
                        if (start == end)
                        {
                            dayText.Append(start.ToString() + ",");
                        }
                        else
                        {
                            dayText.Append(start.ToString() + "时-" + end.ToString() + ",");
                        }
                    }
                    // Days with no written run add nothing, not even their name.
                    if (dayText.Length > 0)
                    {
                        if (text.Length > 0)
                        {
                            // Days are joined with the full-width "．". The comma inside each day's
                            // runs separates hours, not days.
                            text.Append("．");
                        }

                        // A Week value outside 1–7 adds no day name, but its hour text is still
                        // added.
                        switch (dayHour.Week)
                        {
                            case 1:
                                text.Append("周一");
                                break;
                            case 2:
                                text.Append("周二");
                                break;
                            case 3:
                                text.Append("周三");
                                break;
                            case 4:
                                text.Append("周四");
                                break;
                            case 5:
                                text.Append("周五");
                                break;
                            case 6:
                                text.Append("周六");
                                break;
                            case 7:
                                text.Append("周日");
                                break;
                        }
                        // TrimEnd removes only semicolons, so the final comma of each day's runs
                        // stays in the output.
                        text.Append(dayText.ToString().TrimEnd(';'));
                    }
                }
            }

            return text.ToString();
        }
        /// <summary>
        /// Gender and age codes share one table. Both -2 and 5 give 性别不限, and -1 gives 年龄不限.
        /// </summary>
        private static string GetGenderAgeName(int value)
        {
            switch (value)
            {
                case -2:
                    return "性别不限";
                case -1:
                    return "年龄不限";
                case 0:
                    return "男";
                case 1:
                    return "女";
                case 5:
                    return "性别不限";
                default:
                    return null;
            }
        }



    }
}
