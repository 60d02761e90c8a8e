/*
 * Keeps per-table grid column setups: default column lists live in static fields, and one combined
 * setup, keyed by the integer value of a column enum, is stored as JSON under the ColumnConfig
 * page type. InitColumn turns the defaults into a fresh dictionary of copies. The two
 * GetColumnConfig overloads read the stored JSON and fall back to those defaults when nothing
 * usable is stored, and SaveColumnConfig writes a dictionary back. GetModels and ToValue hand out
 * fresh copies of one table's defaults. The static column lists must be assigned before any of
 * these methods run.
 */
using static Prilarix.TouTiao.AppConfig;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.TouTiao.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.TouTiao.Client.Common
{
    public partial class ColumnConfigHelper
    {
        private static readonly ILog mLog = LogManager.GetLogger(typeof(ColumnConfigHelper));

        public static List<int> mReportTypes = new List<int> { 11, 12, 13, 14, 16, 17 };

        public static bool IsReport;

        #region 配置列表

        /// <summary>
        /// Default column lists, one per table kind; InitColumn and GetModels read them, and
        /// neither method guards against a list that is still null.
        /// </summary>
        public static List<ExColumnConfigModel> mAccColumn;
        public static List<ExColumnConfigModel> mGroupColumn;
        public static List<ExColumnConfigModel> mPlanColumn;
        public static List<ExColumnConfigModel> mIdeaColumn;
        public static List<ExColumnConfigModel> ProgramIdeaColumn;
        public static List<ExColumnConfigModel> KeywordColumn;
        public static List<ExColumnConfigModel> SearchwordColumn;
        public static List<ExColumnConfigModel> mShowColumn;
        public static List<ExColumnConfigModel> mInteractColumn;
        public static List<ExColumnConfigModel> mAppDownColumn;
        public static List<ExColumnConfigModel> mLandingPageColumn;
        public static List<ExColumnConfigModel> mAccountReportColumn;
        public static List<ExColumnConfigModel> mGroupReportColumn;
        public static List<ExColumnConfigModel> mPlanReportColumn;
        public static List<ExColumnConfigModel> mIdeaReportColumn;
        public static List<ExColumnConfigModel> mKeywordReportColumn;
        public static List<ExColumnConfigModel> mRegionReportColumn;
        public static List<ExColumnConfigModel> mLiveRoomReportColumn;

        /// <summary>
        /// Cache of the defaults, built by InitColumn on the first call to the parameterless
        /// GetColumnConfig and never rebuilt, so later edits to the static lists do not reach it.
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>> mTableColumns;

        #endregion

        /// <summary>
        /// 获取表格列
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, List<ExColumnConfigModel>> GetAllColumnConfig()
        {
            // Stays null when nothing is stored; unlike the other readers, this method does not
            // fall back to defaults and does not catch a failed deserialization.
            Dictionary<int, List<ExColumnConfigModel>> result = null;
            var strColumnConfig = Method.GetColumnConfig((int)EnumHelper.EnumUserPageType.ColumnConfig);
            if (!string.IsNullOrEmpty(strColumnConfig))
            {
                result = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(strColumnConfig);
            }
            return result;
        }

        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            try
            {
                // Null members are left out of the JSON; any exception from serializing or storing
                // is logged and reported as false.
                string jsonStr = MyJson.SerializeObjectIgnoreNull(aValue, "");
                return DataManager.Methods.SetColumnConfig((int)EnumHelper.EnumUserPageType.ColumnConfig, jsonStr);
            }
            catch (Exception ex)
            {
                mLog.Error("保存列配置失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取表格列配置
        /// </summary>
        /// <returns></returns>
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // Set before the try block, so fixcount is 0 on every early or failing return.
            fixcount = 0;
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> dicColumnConfig = null;
                var strColumnConfig = Method.GetColumnConfig((int)EnumHelper.EnumUserPageType.ColumnConfig);
                // An empty store and unreadable JSON are handled alike: the defaults are built,
                // saved, and used for this call.
                if (string.IsNullOrEmpty(strColumnConfig))
                {
                    dicColumnConfig = InitColumn();
                    SaveColumnConfig(dicColumnConfig);
                }
                else
                {
                    dicColumnConfig = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(strColumnConfig);
                    if (dicColumnConfig == null)
                    {
                        dicColumnConfig = InitColumn();
                        SaveColumnConfig(dicColumnConfig);
                    }
                }

                // Columns are collected into two buckets, fixed and normal, and only columns with
                // IsShow set are kept.
                if (dicColumnConfig == null)
                {
                    return new List<ExColumnConfigModel>();
                }
                var fixColumnConfigs = new List<ExColumnConfigModel>();
                var normalColumnConfigs = new List<ExColumnConfigModel>();
                var index = 0;
                foreach (var type in types)
                {
                    // A type missing from the saved setup (saved before the type existed) falls
                    // back to the default columns for the type.
                    var columnConfigs = dicColumnConfig.ContainsKey((int)type) ? dicColumnConfig[(int)type] : GetModels(type);
                    // A type that has neither saved nor default columns adds nothing and is
                    // skipped.
                    if (columnConfigs == null || columnConfigs.Count == 0)
                    {
                        continue;
                    }

                    foreach (var columnConfig in columnConfigs)
                    {
                        if (columnConfig.IsShow)
                        {
                            // Each kept column is a new object filled by Copy, so the result never
                            // hands out the instances held in the stored dictionary.
                            var newItem = new ExColumnConfigModel();
                            newItem.Copy(columnConfig);
                            newItem.Index = index;
                            if (columnConfig.IsFixed)
                            {
                                fixColumnConfigs.Add(newItem);
                            }
                            else
                            {
                                normalColumnConfigs.Add(newItem);
                            }
                        }
                    }
                }

                // Fixed columns come first, then normal ones, each group sorted by OrderIndex;
                // OrderBy is stable, so ties keep the order of the types list. For example,
                // Account with A (fixed, order 2) and B (normal, order 1), and Plan with C (fixed,
                // order 1), give C, A, B with fixcount 2.
                var fixList = fixColumnConfigs.OrderBy(x => x.OrderIndex);
                var normalList = normalColumnConfigs.OrderBy(x => x.OrderIndex);
                var result = new List<ExColumnConfigModel>();
                foreach (var item in fixList)
                {
                    result.Add(item);
                }
                foreach (var item in normalList)
                {
                    result.Add(item);
                }
                // fixcount equals the number of leading fixed columns in the result, so a caller
                // can freeze exactly that many.
                fixcount = fixColumnConfigs.Count;
                return result;
            }
            catch (Exception ex)
            {
                mLog.Error("获取列配置失败", ex);
                return new List<ExColumnConfigModel>();
            }
        }

        /// <summary>
        /// 初始化表格列配置
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()
        {
            try
            {
                // The defaults are built once and reused on every later call.
                if (mTableColumns == null)
                {
                    mTableColumns = InitColumn();
                }
                var jw = DataManager.Methods.GetColumnConfig((int)EnumHelper.EnumUserPageType.ColumnConfig);
                var data = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(jw);
                // When the stored data cannot be read, the defaults are saved and the cached
                // dictionary itself is returned, so a caller that edits it edits the cache too.
                if (data == null)
                {
                    SaveColumnConfig(mTableColumns);
                    return mTableColumns;
                }
                // The result is built from the default keys and columns: stored tables and stored
                // columns whose Id is not among the defaults are dropped, and column order follows
                // the default list rather than the stored one.
                var newcfg = new Dictionary<int, List<ExColumnConfigModel>>();
                foreach (var key in mTableColumns.Keys)
                {
                    newcfg[key] = new List<ExColumnConfigModel>(); 
                    var item = mTableColumns[key];
                    if (!data.ContainsKey(key))
                    {
                        // A table absent from the stored data gets the cached default objects, not
                        // copies.
                        newcfg[key].AddRange(item);
                        continue;
                    }
                    var target = data[key];
                    foreach (var oriItem in item)
                    {
                        // Columns are matched by Id; the first stored column with that Id wins,
                        // and a default column with no stored match is kept as it is.
                        var matched = target.Find(x => x.Id == oriItem.Id);
                        if (matched != null)
                        {
                            newcfg[key].Add(matched);
                        }
                        else
                        {
                            newcfg[key].Add(oriItem);
                        }
                    }
                }
                return newcfg;
            }
            catch (Exception ex)
            {
                mLog.Error("获取列配置失败", ex);
                // Unlike the other overload, failure here yields null rather than an empty
                // collection.
                return null;
            }
        }

        /// <summary>
        /// 初始化表格所有列
        /// </summary>
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // This local shadows the cache field of the same name; each call returns a new
            // dictionary.
            var mTableColumns = new Dictionary<int, List<ExColumnConfigModel>>();
            Update(ColumnConfigEnum.Account, mAccColumn, mTableColumns);
            Update(ColumnConfigEnum.Group, mGroupColumn, mTableColumns);
            Update(ColumnConfigEnum.Plan, mPlanColumn, mTableColumns);
            Update(ColumnConfigEnum.Idea, mIdeaColumn, mTableColumns);
            Update(ColumnConfigEnum.ProceduralIdea, ProgramIdeaColumn, mTableColumns);
            Update(ColumnConfigEnum.Keyword, KeywordColumn, mTableColumns);
            Update(ColumnConfigEnum.Searchword, SearchwordColumn, mTableColumns);
            Update(ColumnConfigEnum.Show, mShowColumn, mTableColumns);
            Update(ColumnConfigEnum.Interact, mInteractColumn, mTableColumns);
            Update(ColumnConfigEnum.AppDown, mAppDownColumn, mTableColumns);
            Update(ColumnConfigEnum.LandingPage, mLandingPageColumn, mTableColumns);
            Update(ColumnConfigEnum.AccountReport, mAccountReportColumn, mTableColumns);
            Update(ColumnConfigEnum.GroupReport, mGroupReportColumn, mTableColumns);
            Update(ColumnConfigEnum.PlanReport, mPlanReportColumn, mTableColumns);
            Update(ColumnConfigEnum.IdeaReport, mIdeaReportColumn, mTableColumns);
            Update(ColumnConfigEnum.KeywordReport, mKeywordReportColumn, mTableColumns);
            Update(ColumnConfigEnum.RegionReport, mRegionReportColumn, mTableColumns);
            Update(ColumnConfigEnum.LiveRoomReport, mLiveRoomReportColumn, mTableColumns);
            // Extra tables from mKeyColumns are added after the fixed ones; if a key repeats one
            // already present, its columns are merged into that table.
            foreach (var item in mKeyColumns)
            {
                Update(item.Key, item.Value, mTableColumns);
            }

            return mTableColumns;
        }

        /// <summary>
        /// Adds copies of items to the list for aEnum, creating the list on first use. A column
        /// whose Id is already in that list is skipped, so for duplicates the first occurrence
        /// wins. A null items list throws from the foreach.
        /// </summary>
        static void Update(ColumnConfigEnum aEnum, List<ExColumnConfigModel> items, Dictionary<int, List<ExColumnConfigModel>> total)
        {
            int key = (int)aEnum;
            if (!total.ContainsKey(key))
            {
                total[key] = new List<ExColumnConfigModel>();
            }
            foreach (var item in items)
            {
                // Find is a linear scan, so each table costs time quadratic in its column count.
                if (total[key].Find(x => x.Id == item.Id) == null)
                {
                    var newitem = new ExColumnConfigModel();
                    newitem.Copy(item);
                    total[key].Add(newitem);
                }
            }
        }

        /// <summary>
        /// 获取枚举类型表头集合
        /// </summary>
        /// <param name="aEnum">枚举</param>
        /// <returns></returns>
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum)
        {
            try
            {
                // Each case returns new copies, so a caller can change the result without touching
                // the static defaults.
                switch (aEnum)
                {
                    case ColumnConfigEnum.Account:
                        return ToValue(mAccColumn);
                    case ColumnConfigEnum.Group:
                        return ToValue(mGroupColumn);
                    case ColumnConfigEnum.Plan:
                        return ToValue(mPlanColumn);
                    case ColumnConfigEnum.Idea:
                        return ToValue(mIdeaColumn);
                    case ColumnConfigEnum.ProceduralIdea:
                        return ToValue(ProgramIdeaColumn);
                    case ColumnConfigEnum.Keyword:
                        return ToValue(KeywordColumn);
                    case ColumnConfigEnum.Searchword:
                        return ToValue(SearchwordColumn);
                    case ColumnConfigEnum.Show:
                        return ToValue(mShowColumn);
                    case ColumnConfigEnum.Interact:
                        return ToValue(mInteractColumn);
                    case ColumnConfigEnum.AppDown:
                        return ToValue(mAppDownColumn);
                    case ColumnConfigEnum.LandingPage:
                        return ToValue(mLandingPageColumn);
                    case ColumnConfigEnum.AccountReport:
                        return ToValue(mAccountReportColumn);
                    case ColumnConfigEnum.GroupReport:
                        return ToValue(mGroupReportColumn);
                    case ColumnConfigEnum.PlanReport:
                        return ToValue(mPlanReportColumn);
                    case ColumnConfigEnum.IdeaReport:
                        return ToValue(mIdeaReportColumn);
                    case ColumnConfigEnum.KeywordReport:
                        return ToValue(mKeywordReportColumn);
                    case ColumnConfigEnum.RegionReport:
                        return ToValue(mRegionReportColumn);
                    case ColumnConfigEnum.LiveRoomReport:
                        return ToValue(mLiveRoomReportColumn);
                    default:
                        // For other enum values, mKeyColumns is consulted, and null is returned
                        // when the key is absent.
                        return mKeyColumns.ContainsKey(aEnum) ? ToValue(mKeyColumns[aEnum]) : null;
                }
            }
            catch (Exception ex)
            {
                // An exception, such as one from a static list that is still null, is logged and
                // reported as null, the same result as an unknown key.
                mLog.Error("获取表头失败", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds a new list of new objects, each filled by Copy from the matching model; a null
        /// models list throws and is left for the caller to catch.
        /// </summary>
        private static List<ExColumnConfigModel> ToValue(List<ExColumnConfigModel> models)
        {
            var list = new List<ExColumnConfigModel>();
            foreach (var md in models)
            {
                var colconfig = new ExColumnConfigModel();
                colconfig.Copy(md);
                list.Add(colconfig);
            }
            return list;
        }
    }
}
