/*
 * Builds and caches the option lists (text shown, numeric value) that the editor's filters offer:
 * material status, pause, plan sync, tag, error and show state. GetFilter reads the Sogou PC
 * statuses for a material type from StatusManager and turns each into an item whose value is the
 * platform code. It merges statuses that share a name, and records every code behind such a name
 * so that GetCode can return them. A pause entry is added at the end, and the list is cached per
 * type. The caches are static, so all callers share the same lists.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.V3;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public class CommonFilterHelper
    {
        /// <summary>
        /// Holds finished status lists keyed by the material type's ToString; filled only by
        /// GetFilter and never cleared here.
        /// </summary>
        private static Dictionary<string, List<MEnumFilterItem>> mSystemMaterieals = new Dictionary<string, List<MEnumFilterItem>>();
        private static Dictionary<string, List<MEnumFilterItem>> mMySelfMaterials = new Dictionary<string, List<MEnumFilterItem>>();
        /// <summary>
        /// Maps material type string to status name to every code that carries that name; the first
        /// code is the one kept on the visible filter item.
        /// </summary>
        private static Dictionary<string, Dictionary<string, List<long>>> mSameNames = new Dictionary<string, Dictionary<string, List<long>>>();
        public static readonly List<MEnumFilterItem> PauseType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "未暂停", Value = 0},
            new MEnumFilterItem{ Text = "已暂停", Value = 1}
        };
        public static readonly List<MEnumFilterItem> PlanSyncType = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "不同步", Value = 0},
            new MEnumFilterItem{ Text = "同步", Value = 1}
        };
        public static List<MEnumFilterItem> mIsShowFilters = null;
        /// <summary>
        /// Values do not follow list order: Unimportant is 3 and Finish is 2, so consumers must
        /// match on Value, not on position.
        /// </summary>
        public static List<MEnumFilterItem> TagFilter = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = ETagType.Normal.GetAttachBinderData(), Value = 0 },
            new MEnumFilterItem{ Text = ETagType.Focus.GetAttachBinderData(), Value = 1 },
            new MEnumFilterItem{ Text = ETagType.Unimportant.GetAttachBinderData(), Value = 3 },
            new MEnumFilterItem{ Text = ETagType.Finish.GetAttachBinderData(), Value = 2 }
        };
        public static List<MEnumFilterItem> ErrorFilter = new List<MEnumFilterItem>
        {
            new MEnumFilterItem{ Text = "无错误", Value = 0},
            new MEnumFilterItem{ Text = "有错误", Value = 1}
        };
        /// <summary>
        /// 状态过滤
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static List<MEnumFilterItem> GetFilter(EMaterialType aType)
        {
            try
            {
                // A cache hit returns the same list instance, so a caller that changes it changes
                // what every later caller gets.
                if (mSystemMaterieals.ContainsKey(aType.ToString()))
                {
                    return mSystemMaterieals[aType.ToString()];

                }
                var mStatusItems = StatusManager.GetStatusByLevel(aType, EDevice.PC, EPlatform.Sogou);
                // A null from StatusManager is returned without caching, so the next call asks
                // again.
                if (mStatusItems == null)
                {
                    return null;
                }
                var mFilterItems = new List<MEnumFilterItem>();
                foreach (var item in mStatusItems)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    var name = item?.Name;
                    // A status whose code can't be converted for Sogou PC is dropped from the
                    // filter.
                    var code = StatusManager.ToCode(EPlatform.Sogou, aType, item?.Code, EDevice.PC);
                    if (!code.HasValue)
                    {
                        continue;
                    }
                    //过滤同名状态， 将以前的状态设置该Text相同的Value
                    var mSource = mFilterItems.Find(x => x.Text.Equals(name));
                    if (mSource != null)
                    {
                        if (!mSameNames.ContainsKey(aType.ToString()))
                        {
                            mSameNames[aType.ToString()] = new Dictionary<string, List<long>>();
                        }
                        if (!mSameNames[aType.ToString()].ContainsKey(name))
                        {
                            // The first record is seeded with the earlier item's value, so the
                            // list holds every code in the order they appeared.
                            mSameNames[aType.ToString()][name] = new List<long>();
                            mSameNames[aType.ToString()][name].Add(mSource.Value);

                        }
                        mSameNames[aType.ToString()][name].Add(code.Value);
                        continue;
                    }
                    var mItem = new MEnumFilterItem
                    {
                        Text = name,
                        Value = code.Value
                    };
                    mFilterItems.Add(mItem);
                    continue;
                }
                // The pause entry is appended after all statuses with the fixed value 1000, so a
                // successful result always ends with it.
                mFilterItems.Add(new MEnumFilterItem
                {
                    Text = "暂停",
                    Value = 1000
                });
                mSystemMaterieals[aType.ToString()] = mFilterItems;
                return mFilterItems;
            }
            catch (Exception ex)
            {
                // On failure nothing is cached, but duplicate names recorded before the error stay
                // in mSameNames.
                Tracert.Log4.Error("状态过滤条件获取错误", ex);
                return null;
            }
        }
        /// <summary>
        /// Returns null unless GetFilter has already run for this type and found more than one
        /// status named aName; otherwise it returns the stored list itself.
        /// </summary>
        public static List<long> GetCode(EMaterialType aType,string aName)
        {
            if (!mSameNames.ContainsKey(aType.ToString()))
            {
                return null;
            }
            if (mSameNames[aType.ToString()] == null)
            {
                return null;
            }
            if (!mSameNames[aType.ToString()].ContainsKey(aName))
            {
                return null;
            }
            return mSameNames[aType.ToString()][aName];
        }

        /// <summary>
        /// Built once on first call, with one item per EIsShow value in the order Enum.GetValues
        /// yields, and the item's value is the enum's int value.
        /// </summary>
        public static List<MEnumFilterItem> GetIsShowFilters()
        {
            if (mIsShowFilters != null)
            {
                return mIsShowFilters;
            }
            mIsShowFilters = new List<MEnumFilterItem>();
            foreach (var item in System.Enum.GetValues(typeof(EIsShow)))
            {
                var mItem = new MEnumFilterItem
                {
                    Text = ((EIsShow)item).GetAttachBinderData(),
                    Value = (int)(EIsShow)item
                };
                mIsShowFilters.Add(mItem);
            }
            return mIsShowFilters;
        }
    }
}
