/*
 * Converts between the model's PlanSchedule and match-type values and the 360 API's scheduleItem
 * and djType forms, and hands region conversions to BasicAdapter. Schedule conversion runs both
 * ways: FromSchedule builds API items from the model, while ToSchedule rebuilds model entries from
 * API items and sorts them by week. In both directions an empty input gives an empty result and a
 * null input gives null. The empty API form is one cached array shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.QH360.Api.APICommon;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360共用数据 数据转换
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BasicAdapterQH360<T>:BasicAdapter<T>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value"></param>
        public BasicAdapterQH360(T value)
            : base(value)
        {
            
  
        }


        /// <summary>
        /// 转目标地域
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected static new int[] ToRegionTarget(string datas)
        {

            // Declared with new, so it hides the inherited member of the same signature for
            // callers through this class; it turns region text into codes.
            return BasicAdapter.ToRegionTargetCode(datas);
        }

        /// <summary>
        /// 转目标地域
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected override int[] ToRegionTarget(int[] datas)
        {
            return BasicAdapter.ToRegionTargetCode(datas);
        }
        /// <summary>
        /// 转地域
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected static int[] GetRegionTarget(int[] datas)
        {
            // Goes the other way from ToRegionTarget, through BasicAdapter.ToRegionTargetName.
            return BasicAdapter.ToRegionTargetName(datas);
        }

        

        /// <summary>
        /// 转成360 日程格式
        /// </summary>
        /// <param name="schedules"></param>
        /// <returns></returns>
        internal static scheduleItem[] FromSchedule(PlanSchedule[] schedules)
        {
            if (schedules == null)
            {
                return null;
            }
            if (schedules.Length == 0)
            {
                // Every empty input gets the same shared zero-length instance.
                return EmptySchedules;
            }
            scheduleItem[] hourTarget = new scheduleItem[schedules.Length];
            for (int i = 0; i < schedules.Length; i++)
            {
                // Each hour array is copied into a new List, so later edits to the model's Hour do
                // not change the API item.
                hourTarget[i] = new scheduleItem()
                {
                    hour = new List<Int32>(schedules[i].Hour),
                    week = schedules[i].Week
                };
            }
            return hourTarget;
        }
        /// <summary>
        /// 从360 日程格式转换
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        protected static PlanSchedule[] ToSchedule(List<scheduleItem> datas)
        {
            if (datas == null)
            {
                return null;
            }
            // Emptiness is checked by serializing the list to JSON and comparing the text with
            // "[]", which returns an empty array.
            var val = MyJson.SerializeObject(datas);
            if (val == "[]")
            {
                return new PlanSchedule[0];
            }
            PlanSchedule[] schedules = new PlanSchedule[datas.Count];
            for (int i = 0; i < datas.Count; i++)
            {
                schedules[i] = new PlanSchedule()
                {
                    Hour = datas[i].hour.ToArray(),
                    Week = datas[i].week
                };
            }
            // Entries are ordered by Week so the result runs from Sunday (1) to Saturday (7),
            // whatever order the API items came in.
            schedules = schedules.OrderBy(a => a.Week).ToArray();
            return schedules;
        }

        /// <summary>
        /// 从字典转成Int整数
        /// </summary>
        /// <param name="matchType"></param>
        /// <returns></returns>
        internal static int? ToMatchType(string matchType)
        {
            if (string.IsNullOrEmpty(matchType)) return null;
            // Looks up by djType, the API code; an empty or unmatched code yields null.
            var c = MatchTypeManager.AllMatchTypes.Find(x => x.djType == matchType);
            if (c == null) return null;
            return c.type;
        }
        /// <summary>
        /// 从Int整数转成字典值
        /// </summary>
        /// <param name="matchType"></param>
        /// <returns></returns>
        internal static string ToMatchType(int? matchType)
        {
            var c = MatchTypeManager.AllMatchTypes.Find(x => x.type == matchType);
            // An unmapped type or an entry with an empty djType yields null rather than an empty
            // string.
            if (c == null || string.IsNullOrEmpty(c.djType)) return null;
            return c.djType;
        }
        /// <summary>
        /// 时间数据
        /// </summary>
        static scheduleItem[] schedules_Full;
        /// <summary>
        /// 时间数据
        /// </summary>
        static scheduleItem[] EmptySchedules
        {
            get
            {
                // Built once on first use from "[]" and then reused, so all callers share one
                // zero-length array.
                if (schedules_Full == null)
                    schedules_Full = MyJson.Deserialize<scheduleItem[]>("[]");
                return schedules_Full;
            }
        }

    }

}
