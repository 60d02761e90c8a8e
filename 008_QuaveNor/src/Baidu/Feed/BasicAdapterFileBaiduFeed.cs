/*
 * Reads one row of cells from a string array held by the base adapter and converts individual
 * columns into typed values. Each typed reader goes through TotValue, which calls ToValueOriginal
 * for the bounds check and then maps the "--" placeholder to an empty string, so every reader
 * treats a missing column and a dash cell the same way. Cells that hold JSON are deserialized into
 * API types and then passed to the matching static converter of BasicAdapterBaiduFeed to get the
 * model type.
 */
using Prilarix.Common;
using static QuaveNor.Baidu.Feed.Api.AdgroupFeedService;
using static QuaveNor.Baidu.Feed.Api.CampaignFeedService;
using static QuaveNor.Baidu.Feed.Api.CreativeFeedService;
using QuaveNor.Model;
using System;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 支持type的适配器
    /// </summary>
    public class BasicAdapterFileBaiduFeed<T> : BasicAdapterFile<T>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="values"></param>
        /// <param name="index"></param>
        public BasicAdapterFileBaiduFeed(string[] values, T index) : base(values, index) { }

        /// <summary>
        /// 获取原始值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override string ToValueOriginal(int index)
        {
            // A negative index (such as -1) or one past the end returns an empty string instead of
            // throwing, so optional columns can be read without a length check.
            if (index <= -1 || index >= Values.Length)
            {
                return string.Empty;
            }
            return Values[index];
        }

        /// <summary>
        /// 获取实际值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override string TotValue(int index)
        {
            var value = ToValueOriginal(index);
            // A cell of exactly "--" becomes empty, so the numeric, date and bool readers get ""
            // rather than a dash.
            if (!value.Equals("--"))
            {
                return value;
            }
            return string.Empty;
        }

        // The base declares the one-argument form; it reads with the default separator.
        protected override string[] ToArray(int index) => ToArray(index, ",");

        /// <summary>
        /// 转换为数组
        /// </summary>
        /// <param name="index"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        protected string[] ToArray(int index, string split = ",")
        {
            // RemoveEmptyEntries drops blank pieces: "a,,b" gives ["a","b"], and an empty or "--"
            // cell gives an empty array.
            return TotValue(index).Split(new string[] { split }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 转换为可空整数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int? ToNullableInt(int index)
        {
            // An empty or "--" cell reaches MyConvert as an empty string.
            return MyConvert.ToNullableInt(TotValue(index));
        }

        /// <summary>
        /// Forwards the base's one-argument form to the overload below with a comma, so base
        /// callers split on commas.
        /// </summary>
        protected override int[] ToIntArray(int len) => ToIntArray(len, ",");

        /// <summary>
        /// 转换整数数组
        /// </summary>
        /// <param name="len"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        protected int[] ToIntArray(int len, string split = ",")
        {
            // The len argument is a column index, not a length: the cell is split first and each
            // piece is then converted.
            var values = ToArray(len, split);
            var list = new int[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Each piece is converted with 0 passed as the fallback value.
                list[i] = MyConvert.ToInt(values[i], 0);
            }
            return list;
        }

        /// <summary>
        /// 转换为布尔
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool ToBool(int index)
        {
            // Only a cell equal to "是" yields true, and any other text, an empty cell or "--"
            // yields false.
            return string.Equals("是", TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 转换为长整数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override long ToLong(int index)
        {
            // 0 is passed as the fallback, so an empty or "--" cell is handed to MyConvert
            // together with that default.
            return MyConvert.ToLong(TotValue(index), 0L);
        }

        /// <summary>
        /// 转换为双精度浮点数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override double ToDouble(int index)
        {
            // Same as ToLong, with 0d passed as the fallback.
            return MyConvert.ToDouble(TotValue(index), 0d);
        }

        /// <summary>
        /// 转换为可空日期时间
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected DateTime? ToNullableDateTime(int index)
        {
            return MyConvert.ToNullableDateTime(TotValue(index));
        }

        /// <summary>
        /// 转换为日期时间
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected DateTime? ConvertToDateTime(int index)
        {
            try
            {
                var s = TotValue(index);
                // An empty or "--" cell returns null here and is not logged.
                if (string.IsNullOrEmpty(s))
                {
                    return null;
                }
                // Needs the exact "yyyy-MM-dd HH:mm:ss" pattern, and any other layout throws into
                // the catch below.
                return DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("zh-CN"));

            }
            catch (Exception ex)
            {
                // Parse failures are logged and turned into null, so the caller cannot tell a bad
                // value from a blank cell.
                LogHelper.Log.Error("转换时间日期", ex);
                return null;
            }
        }

        /// <summary>
        /// 转换为计划投放时间
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override PlanSchedule[] ToSchedule(int index)
        {
            var value = TotValue(index);
            if (string.IsNullOrEmpty(value))
            {
                // An empty cell returns no days at all rather than a full week in which every hour
                // is on.
                return new PlanSchedule[0];
            }
            // Builds seven days with Week set from 1 to 7, with every hour set to 1, and then
            // clears the ranges listed in the cell.
            var schedule = new PlanSchedule[7];
            for (int i = 0; i < schedule.Length; i++)
            {
                schedule[i] = new PlanSchedule
                {
                    Week = (i + 1)
                };
                for (int j = 0; j < schedule[i].Hour.Length; j++)
                {
                    schedule[i].Hour[j] = 1;
                }
            }
            // Entries are separated by "[#]", and each entry has the form week_startHour_endHour.
            // For example "1_9_12[#]3_0_2" sets hours 9, 10 and 11 of Week 1 (array slot 0) and
            // hours 0 and 1 of Week 3 (slot 2) to 0.
            var lines = value.Split(new string[] { "[#]" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                var hs = line.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                // An entry that does not split into exactly three parts is skipped.
                if (hs.Length == 3)
                {
                    int week = int.Parse(hs[0]);
                    int h1 = int.Parse(hs[1]);
                    int h2 = int.Parse(hs[2]);
                    int w = week - 1;
                    // The end hour is exclusive, so "2_8_8" clears nothing.
                    for (int j = h1; j < h2; j++)
                    {
                        schedule[w].Hour[j] = 0;
                    }
                }
            }
            return schedule;
        }

        #region 区域目标
        /// <summary>
        /// 转换为地域目标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override int[] ToRegionTarget(int index)
        {
            // Region codes in the cell are separated by "[#]" rather than commas. They are passed
            // to RegionManager together with the platform enum value to get the target code array.
            return RegionManager.ToCodeArray(EPlatform.百度推广, ToIntArray(index, "[#]"));
        }
        #endregion

        #region 推广计划
        /// <summary>
        /// 转换为计划所用的应用
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.AppinfoType ToAppinfoType(int index)
        {
            // The cell is deserialized into the API's app info type, and the shared converter maps
            // it to the model type.
            var item = MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.CampaignFeedService.AppinfoType>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.CampaignFeedService.CampaignFeedType>.ToAppinfoType(item);
        }
        #endregion

        #region 计划单元
        /// <summary>
        /// 转换为OCPC设置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.OCPCType ToOcpcType(int index)
        {
            // The OCPC cell is read as the API model type first, and the converter then maps it to
            // the model type.
            var item = MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.Model.OCPCType>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AdgroupFeedType>.ToOCPCType(item);
        }

        /// <summary>
        /// 转换为应用
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.App ToApp(int index)
        {
            var item = MyJson.Deserialize<Api.App>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AdgroupFeedType>.ToApp(item);
        }

        /// <summary>
        /// 转换为自定义地域
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.CustomArea[] ToCustomArea(int index)
        {
            // The cell holds a JSON array, so the API type here is an array and the model
            // converter gets the whole array.
            var item = MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.CustomArea[]>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AdgroupFeedType>.ToCustomArea(item);
        }

        /// <summary>
        /// 转换为意向标签
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.IntentTag[] ToIntentTag(int index)
        {
            var item = MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.IntentTag[]>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.AdgroupFeedService.AdgroupFeedType>.ToIntentTag(item);
        }
        #endregion

        #region 创意
        /// <summary>
        /// 转换为材料
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected QuaveNor.Baidu.Feed.Model.Material ToMaterial(int index)
        {
            // The material JSON is deserialized with the adgroup service's Material type and then
            // mapped by the creative-typed converter.
            var item = MyJson.Deserialize<QuaveNor.Baidu.Feed.Api.AdgroupFeedService.Material>(TotValue(index));
            return BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.CreativeFeedService.CreativeFeedType>.ToMaterial(item);
        }
        #endregion

        #region 转换实现
        /// <summary>
        /// 0 is passed as the fallback for empty, "--" or out-of-range cells.
        /// </summary>
        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(TotValue(index), 0);
        }

        /// <summary>
        /// Unlike ConvertToDateTime, this uses no fixed pattern and returns a non-nullable value,
        /// so any fallback is decided by MyConvert.
        /// </summary>
        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(TotValue(index));
        }
        #endregion
    }
}
