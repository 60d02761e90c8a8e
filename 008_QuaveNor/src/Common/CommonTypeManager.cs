using Prilarix.Common;

namespace QuaveNor
{
    public class CommonTypeManager
    {
        // The text of the running inner status (028 BaseReport_IdeaStatic's status filter); no file shows it (a choice).
        public const string STATUS_INNER_RUNNION_DESC = "正常";

        // GetScenarioType(engine type) (033 SEMSeniorGoodsHologram): the key its saved combined searches go under;
        // no value is shown in the code: the engine type's number, as text (a choice).
        public static string GetScenarioType(int editorEngineType) => "Scenario" + editorEngineType;

        /// <summary>
        /// 获取启用、暂停描述
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetPauseDesc(object value)
        {
            // Null shows "---". Otherwise true shows "暂停" and anything else shows "启用", with false
            // as the fallback when conversion fails.
            if (value == null)
                return "---";
            if (MyConvert.ToBool(value, false))
                return "暂停";
            else
                return "启用";
        }

        /// <summary>
        /// The status column's text in the report exports. No file shows the texts of these status
        /// codes, so the code itself is shown (a choice); null shows "---" as GetPauseDesc does.
        /// </summary>
        /// <summary> 013 BaseReport_GroupStatic passes the status boxed. </summary>
        public static string GetBdStatusDesc(object value) => GetBdStatusDesc(value as int?);

        public static string GetBdStatusDesc(int? value)
        {
            if (value == null)
                return "---";
            return value.ToString();
        }

        /// <summary>
        /// The idea style's text, as 032 AccountExportHelper calls it: the HuiChuan EIdeaStyle's
        /// description, read as BIdeaTopViewVerVideo's copy reads the "style" column.
        /// </summary>
        public static string GetStyleDesc(object value)
        {
            return QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc((QuaveNor.Feed.Lanmenia.EIdeaStyle)MyConvert.ToInt(value, 0));
        }

        /// <summary>
        /// The operation type's text in a copied idea row (027 BIdea: its SetType cell), the member's caption.
        /// </summary>
        public static string CopyType(System.Enum value) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(value);

        /// <summary>
        /// 获取地域信息反射
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetRegionTypeDesc(object value,out string desc)
        {
            // Returns 0 with "---" for null or empty input, 1 for only_deny, 2 for only_allow, and
            // 3 for any other value. Matching is exact and case-sensitive.
            if (value == null)
            {
                desc = "---";
                return 0;
            }

            string val = value.ToString();
            if (string.IsNullOrEmpty(val))
            {
                desc = "---";
                return 0;
            }
            if (string.Compare(val,"only_deny")==0)
            {
                desc = "指定不投放";
                return 1;
            }
            if (string.Compare(val, "only_allow") == 0)
            {
                desc = "仅在所选区域投放";
                return 2;
            }
            desc = "全部地域";
            return 3;
        }

        /// <summary>
        /// 获取推广时段信息反射
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetScheduleTypeDesc(object value, out string desc)
        {

            // Returns 0 with "---" for null or empty input, 1 only for the exact string "1", and 2
            // for anything else, so "0" or "2" both mean all time slots.
            if (value == null)
            {
                desc = "---";
                return 0;
            }

            string val = value.ToString();
            if (string.IsNullOrEmpty(val))
            {
                desc = "---";
                return 0;
            }
            if (string.Compare(val, "1") == 0)
            {
                desc = "指定投放时段";
                return 1;
            }
            desc = "全部时段";
            return 2;
        }

        /// <summary>
        /// 头条计划投放时段: the stored schedule (a JSON list of PlanTtSchedule) described as
        /// GetScheduleTypeDesc does; false when none is stored or it cannot be read.
        /// </summary>
        public static bool GetScheduleTouTiaoType(object value, out string desc)
        {
            desc = null;
            var schedules = MyJson.Deserialize<System.Collections.Generic.List<Model.PlanTtSchedule>>(value, null);
            if (schedules == null)
            {
                return false;
            }
            bool allHours = System.Linq.Enumerable.All(schedules, day => day.Hour == null || System.Linq.Enumerable.All(day.Hour, hour => hour == 1));
            GetScheduleTypeDesc(allHours ? "2" : "1", out desc);
            return true;
        }
    }
}
