/*
 * Builds and caches the status-filter option lists that the editor's filter controls bind to, and
 * also holds fixed option lists for tags, errors, pause type, status text and plan sync type.
 * GetFilter asks StatusManager for a material type's statuses, converts each to a platform code,
 * and folds statuses with the same display name into one option. Codes folded away are stored in
 * dicIdAndNames, so GetCode can only return them after GetFilter has built that type's list. Both
 * lookups are keyed by the enum's ToString() name, and the caches are never cleared.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using System;
using System.Collections.Generic;
using System.Linq;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class CommonFilterHelper
    {
        /// <summary>
        /// Cache of GetFilter results keyed by material type name; an entry is written only when a
        /// list was built without an exception.
        /// </summary>
        private static Dictionary<string, List<MEnumFilterItem>> dicItemSource;

        private static Dictionary<string, List<MEnumFilterItem>> dicTotalItemSource;

        /// <summary>
        /// 配置类型-状态名和状态码对应列表
        /// </summary>
        private static Dictionary<string, Dictionary<string, List<long>>> dicIdAndNames = new Dictionary<string, Dictionary<string, List<long>>>();

        /// <summary>
        /// 编辑账户时节点不插入过滤器中的状态
        /// </summary>
        private static List<long> abandonCodes = new List<long>() { 404, 409, 410 };

        /// <summary>
        /// 设置标记过滤器
        /// </summary>
        public static List<MEnumFilterItem> TagFilter;

        /// <summary>
        /// 设置问题筛选
        /// </summary>
        public static List<MEnumFilterItem> ErrorFilter;

        /// <summary>
        /// 设置项目的批量设置标签时的过滤器
        /// </summary>
        public static List<MEnumFilterItem> GroupTagFilter;

        /// <summary>
        /// 设置推广计划暂停类型
        /// </summary>
        public static readonly List<MEnumFilterItem> PauseType = new List<MEnumFilterItem>()
        {
            new MEnumFilterItem() { Text = "手动", Value = 0 },
            new MEnumFilterItem() { Text = "程序", Value = 1},
        };

        /// <summary>
        /// The status texts IndustryUrlControl's status filter offers (0, 1 and 4), as its rows show them:
        /// 0 推广, 1 删除, any other value 暂停.
        /// </summary>
        public static readonly Dictionary<int, string> EnumStatus = new Dictionary<int, string>()
        {
            { 0, "推广" },
            { 1, "删除" },
            { 4, "暂停" },
        };

        /// <summary>
        /// 同步计划类型
        /// </summary>
        public static readonly List<MEnumFilterItem> PlanSyncType = new List<MEnumFilterItem>()
        {
            new MEnumFilterItem() { Text = "百度全量搜索", Value = 0 },
            new MEnumFilterItem() { Text = "百度信息流", Value = 1 },
        };

        /// <summary>
        /// Fills the fixed tag and error option lists once, before any static member of the class
        /// is used.
        /// </summary>
        static CommonFilterHelper()
        {
            dicItemSource = new Dictionary<string, List<MEnumFilterItem>>();
            dicTotalItemSource = new Dictionary<string, List<MEnumFilterItem>>();

            // Values do not follow list order: Custom is 3 and SysTag is 2, so consumers must
            // match options by Value rather than by position.
            CommonFilterHelper.TagFilter = new List<MEnumFilterItem>()
            {
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.All), Value= 0},
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.HasTag), Value= 1},
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.Custom), Value= 3},
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.SysTag), Value= 2},
            };

            CommonFilterHelper.ErrorFilter = new List<MEnumFilterItem>()
            {
                new MEnumFilterItem (){Text = "已报错", Value= 0},
                new MEnumFilterItem (){Text = "未报错", Value= 1}
            };

            // Same first four options as TagFilter, plus the negated choices with values 4, 7 and
            // 5, for batch tag setting.
            CommonFilterHelper.GroupTagFilter = new List<MEnumFilterItem>()
            {

                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.All),Value= 0},
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.HasTag),Value= 1},
                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.Custom),Value= 3},

                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.SysTag),Value= 2},

                 new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.NoSysTag),Value= 4},

                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.NoCustom),Value= 7},

                new MEnumFilterItem (){Text = EnumExtensions.GetAttachBinderData(ETagType.NoTag),Value= 5},
             };
        }



        public static List<MEnumFilterItem> GetFilter(EMaterialType aType)
        {
            try
            {
                // A cache hit returns the stored list object itself, so a caller that changes it
                // changes what later callers receive.
                if (dicItemSource.ContainsKey(aType.ToString()))  
                {
                    return dicItemSource[aType.ToString()];
                }
                var items = StatusManager.GetStatusByLevel(aType, EDevice.NULL, EPlatform.baidusem);
                if (items == null)
                {
                    // A null status list is not cached, so the next call queries StatusManager
                    // again.
                    return null;
                }
                var list = new List<MEnumFilterItem>();
                foreach (var item in items)
                {
                    var name = item?.Name;
                    if (item != null)
                    {
                        // Statuses whose code converts to null are left out of the options
                        // entirely.
                        var id = StatusManager.ToCode(EPlatform.baidusem, aType, item.Code, EDevice.NULL);
                        if (id != null)
                        {
                            // The first status with a given name becomes the option and keeps its
                            // code as Value; each later status with that name only adds its code
                            // to dicIdAndNames. For example, two "暂停" statuses converting to 31
                            // and 32 give one option with Value 31 and a stored list [32].
                            if (list.Find(a => a.Text.Equals(name)) != null)
                            {
                                if (!dicIdAndNames.ContainsKey(aType.ToString()))
                                {
                                    dicIdAndNames[aType.ToString()] = new Dictionary<string, List<long>>();
                                }

                                if (!dicIdAndNames[aType.ToString()].ContainsKey(name))
                                {
                                    dicIdAndNames[aType.ToString()][name] = new List<long>();
                                }

                                dicIdAndNames[aType.ToString()][name].Add(id.Value);
                            }
                            else
                            {
                                list.Add(new MEnumFilterItem() { Text = name, Value = id.Value });
                            }
                        }
                    }
                }

                // The cache and dicIdAndNames are both filled during this single build, so the
                // duplicate codes are recorded once per type.
                dicItemSource[aType.ToString()] = list;
                return list;
            }
            catch (Exception e)
            {
                LogHelper.GetLogger().Error("状态订阅出现异常", e);
                // After an exception nothing is cached for the type; dicIdAndNames may already
                // hold some codes from the failed pass.
                return null;
            }
        }

        /// <summary>
        /// Returns only the extra codes folded under a name, never the option's own Value, so a
        /// caller filtering by a status needs both. The result is null when the type was never
        /// built by GetFilter or the name had no duplicates.
        /// </summary>
        public static List<long> GetCode(EMaterialType aType, string aName)
        {
            if (!dicIdAndNames.ContainsKey(aType.ToString()))
            {
                return null;
            }

            if (dicIdAndNames[aType.ToString()] == null || !dicIdAndNames[aType.ToString()].ContainsKey(aName))
            {
                return null;
            }

            // The stored list itself is returned, not a copy.
            return dicIdAndNames[aType.ToString()][aName];
        }
    }
}
