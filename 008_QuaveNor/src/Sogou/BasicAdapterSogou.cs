/*
 * Converts between Sogou API types and the model's types for plans: budget offline times, region
 * targets, weekly schedules, status codes and five typed key-value option maps. The converters
 * take null to null, and the offline-time and option converters keep input order and length, while
 * the region and schedule converters filter or regroup their input. In the model a schedule is a
 * per-day hour array in which hours inside an API range are 0 and all others 1; in the API it is a
 * list of hour ranges. ToSchedule(scheduleItem[]) builds the arrays, and
 * ToSchedule(PlanSchedule[]) with SGToSchedule turns them back into ranges.
 */
using Prilarix.Common;
using QuaveNor.MyStatus;
using static QuaveNor.Sogou.Api.CpcPlanService;
using System.Collections.Generic;
using System.Linq;
using BudgetOfflineTimeType = Prilarix.Login.V3.Sogou.Api.Account.BudgetOfflineTimeType;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// Passes the adapted value to the base adapter; none of the converters below read or change
    /// instance state.
    /// </summary>
    public class BasicAdapterSogou<T> : Model.BasicAdapter<T>
    {
        public BasicAdapterSogou(T value)
            : base(value)
        {
        }

        /// <summary>
        /// Copies flag and time one to one; BSToOfflineTimes below does the same for the plan
        /// service's item type, so both API shapes end up as the same model array.
        /// </summary>
        internal static Model.OfflineTimeType[] SgToOfflineTimes(BudgetOfflineTimeType[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            var result = new Model.OfflineTimeType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                result[i] = new Model.OfflineTimeType
                {
                    Flag = datas[i].flag,
                    Time = datas[i].time,
                };
            }
            return result;
        }
        internal static Model.OfflineTimeType[] BSToOfflineTimes(budgetOfflineTimeItem[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            var result = new Model.OfflineTimeType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                result[i] = new Model.OfflineTimeType
                {
                    Flag = datas[i].flag,
                    Time = datas[i].time,
                };
            }
            return result;
        }

        /// <summary>
        /// Hands the whole array to RegionManager for the Sogou platform without filtering.
        /// </summary>
        protected override int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(EPlatform.Sg, datas);
        }

        /// <summary>
        /// A non-null rType of 0 or 1 decides alone and datas is ignored: 0 gives {0} and 1 gives
        /// {1}. Any other rType, or null, falls through to mapping datas, where null stays null and
        /// codes of 0 or -1 are dropped, so {5, 7} with 7 unmapped gives only the code for 5.
        /// </summary>
        protected static int[] GetRegionTarget(int? rType, int[] datas)
        {
            if (rType != null)
            {
                if (rType == 0)
                {
                    return new int[1]; // 0
                }
                if (rType == 1)
                {
                    return new int[1] { 1 };
                }
            }

            if (datas == null)
            {
                return null;
            }

            var regions = new List<int>();
            foreach (var item in datas)
            {
                var code = RegionManager.GetCode(EPlatform.Sg, item);
                if (code != 0 && code != -1)
                {
                    regions.Add(code);
                }
            }
            return regions.ToArray();
        }

        /// <summary>
        /// Null stays null and an empty array stays empty. Otherwise all seven days, Week 1 to 7,
        /// are built, every hour is set to 1, and the hours covered by an item are set to 0.
        /// </summary>
        protected static QuaveNor.Model.PlanSchedule[] ToSchedule(scheduleItem[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            if (datas.Length == 0)
            {
                return new QuaveNor.Model.PlanSchedule[0];
            }

            // Items are grouped by weekDay, but only keys 1 to 7 are read back, so items for any
            // other weekDay have no effect on the result.
            var schedules = new QuaveNor.Model.PlanSchedule[7];
            var days = new Dictionary<int, List<scheduleItem>>();
            foreach (var item in datas)
            {
                List<scheduleItem> items;
                if (days.TryGetValue(item.weekDay, out items))
                {
                    items.Add(item);
                }
                else
                {
                    days.Add(item.weekDay, new List<scheduleItem> { item });
                }
            }
            // Every hour is written to 1 first, so the result does not depend on the values a new
            // PlanSchedule starts with.
            for (int i = 0; i < schedules.Length; i++)
            {
                schedules[i] = new Model.PlanSchedule
                {
                    Week = i + 1,
                };
                for (int j = 0; j < schedules[i].Hour.Length; j++)
                {
                    schedules[i].Hour[j] = 1;
                }
                List<scheduleItem> items;
                if (days.TryGetValue(i + 1, out items))
                {
                    foreach (var item in items)
                    {
                        // Ranges are half-open: startHour 8 and endHour 12 set hours 8 to 11 to 0.
                        // Overlapping ranges for one day set the same hours again, and endHour
                        // must not exceed the hour array length.
                        for (int j = item.startHour; j < item.endHour; j++)
                        {
                            schedules[i].Hour[j] = 0;
                        }
                    }
                }
            }
            return schedules;
        }

        /// <summary>
        /// Turns each run of consecutive 0 hours into one range tagged with the schedule's Week:
        /// zeros at 8 to 11 and at 22 to 23 give the ranges 8 to 12 and 22 to 24. Any non-zero hour
        /// ends a run, and a day with no 0 hours gives an empty list.
        /// </summary>
        static List<scheduleItem> SGToSchedule(Model.PlanSchedule schedule)
        {
            var result = new List<scheduleItem>();
            scheduleItem item = null;
            for (int i = 0; i < schedule.Hour.Length; i++)
            {
                if (schedule.Hour[i] == 0)
                {
                    if (item == null)
                    {
                        item = new Api.CpcPlanService.scheduleItem
                        {
                            startHour = i,
                            weekDay = schedule.Week,
                        };
                    }
                }
                else if (item != null)
                {
                    item.endHour = i;
                    result.Add(item);
                    item = null;
                }
            }
            // A run that reaches the last hour has no closing non-zero hour, so its end is set to
            // the array length here.
            if (item != null)
            {
                item.endHour = schedule.Hour.Length;
                result.Add(item);
            }
            return result;
        }

        internal static Api.CpcPlanService.scheduleItem[] ToSchedule(Model.PlanSchedule[] schedule)
        {
            if (schedule == null)
            {
                return null;
            }
            // empty stays true only if no day produced a range, which also holds for a zero-length
            // input array.
            var alls = new List<scheduleItem>();
            bool empty = true;
            for (int i = 0; i < schedule.Length; i++)
            {
                var items = SGToSchedule(schedule[i]);
                if (items.Count != 0)
                {
                    empty = false;
                }
                alls.AddRange(items);
            }
            //sogou bug
            if (empty)
            {
                // When no day has a 0 hour, one item with weekDay 0 and default hours is sent
                // instead of an empty array; reading it back through ToSchedule(scheduleItem[])
                // gives seven days of all 1, because day 0 is never matched.
                return new Api.CpcPlanService.scheduleItem[]
                {
                    new Api.CpcPlanService.scheduleItem{weekDay = 0}
                };
            }
            return alls.ToArray();
        }

        /// <summary>
        /// Same status lookup as the file adapter's SgToCode, but it takes the raw number directly
        /// instead of reading a cell.
        /// </summary>
        internal static int? SgToCode(EMaterialType materialType, int index)
        {
            return StatusManager.ToCode(EPlatform.Sg, materialType, index, EDevice.PC);
        }

        /// <summary>
        /// Each of the five maps is converted on its own, so a null map stays null while the others
        /// are still copied; a null OptType gives null.
        /// </summary>
        internal static Model.OptType OptToOptType(OptType type)
        {
            if (type == null)
            {
                return null;
            }
            return new SDK.Model.OptType
            {
                OptDouble = SgToOpt(type.optDouble),
                OptFloat = SgToOpt(type.optFloat),
                OptInt = SgToOpt(type.optInt),
                OptLong = SgToOpt(type.optLong),
                OptString = SgToOpt(type.optString),
            };
        }

        /// <summary>
        /// Reverse of the method above, field for field, with the same null handling per map.
        /// </summary>
        internal static OptType OptToOptType(Model.OptType type)
        {
            if (type == null)
            {
                return null;
            }
            return new OptType
            {
                optDouble = OptToSG(type.OptDouble),
                optFloat = OptToSG(type.OptFloat),
                optInt = OptToSG(type.OptInt),
                optLong = OptToSG(type.OptLong),
                optString = OptToSG(type.OptString),
            };
        }
        /// <summary>
        /// double类型转换组合
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        internal static KeyValuePair<string, double>[] SgToOpt(DoubleMapItem[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // The pairs become an array, not a dictionary, so order is kept and repeated keys are
            // not merged.
            var opts = new KeyValuePair<string, double>[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new KeyValuePair<string, double>(opt[i].key, opt[i].value);
            }
            return opts;
        }

        internal static DoubleMapItem[] OptToSG(KeyValuePair<string, double>[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // Each pair is copied into a new item in the same position; a zero-length input gives
            // a zero-length output.
            var opts = new DoubleMapItem[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new DoubleMapItem
                {
                    key = opt[i].Key,
                    value = opt[i].Value,
                };
            }
            return opts;
        }

        /// <summary>
        /// float类型转换组合
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        internal static KeyValuePair<string, float>[] SgToOpt(FloatMapItem[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // Same copy as the double version; float values are carried over without conversion.
            var opts = new KeyValuePair<string, float>[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new KeyValuePair<string, float>(opt[i].key, opt[i].value);
            }
            return opts;
        }

        internal static FloatMapItem[] OptToSG(KeyValuePair<string, float>[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            var opts = new FloatMapItem[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new FloatMapItem
                {
                    key = opt[i].Key,
                    value = opt[i].Value,
                };
            }
            return opts;
        }

        /// <summary>
        /// int类型转换组合
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        internal static KeyValuePair<string, int>[] SgToOpt(IntMapItem[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // Same pattern for int values, keeping order and any repeated keys.
            var opts = new KeyValuePair<string, int>[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new KeyValuePair<string, int>(opt[i].key, opt[i].value);
            }
            return opts;
        }

        internal static IntMapItem[] OptToSG(KeyValuePair<string, int>[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            var opts = new IntMapItem[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new IntMapItem
                {
                    key = opt[i].Key,
                    value = opt[i].Value,
                };
            }
            return opts;
        }

        /// <summary>
        /// string类型转换组合
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        internal static KeyValuePair<string, string>[] SgToOpt(StringMapItem[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // String values are copied as references, so a null key or value in the input stays
            // null in the output.
            var opts = new KeyValuePair<string, string>[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new KeyValuePair<string, string>(opt[i].key, opt[i].value);
            }
            return opts;
        }

        internal static StringMapItem[] OptToSG(KeyValuePair<string, string>[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            var opts = new StringMapItem[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new StringMapItem
                {
                    key = opt[i].Key,
                    value = opt[i].Value,
                };
            }
            return opts;
        }

        /// <summary>
        /// long类型转换组合
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        internal static KeyValuePair<string, long>[] SgToOpt(LongMapItem[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // Same pattern for long values, keeping order and length.
            var opts = new KeyValuePair<string, long>[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new KeyValuePair<string, long>(opt[i].key, opt[i].value);
            }
            return opts;
        }

        internal static LongMapItem[] OptToSG(KeyValuePair<string, long>[] opt)
        {
            if (opt == null)
            {
                return null;
            }
            // Builds one LongMapItem per pair in input order, the exact reverse of SgToOpt for
            // long maps.
            var opts = new LongMapItem[opt.Length];
            for (int i = 0; i < opt.Length; i++)
            {
                opts[i] = new LongMapItem
                {
                    key = opt[i].Key,
                    value = opt[i].Value,
                };
            }
            return opts;
        }
    }
}
