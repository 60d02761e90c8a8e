/*
 * Keeps the column-selection settings for grids and report templates as one JSON dictionary that
 * maps a ColumnConfigEnum value (as int) to an ordered list of ExColumnConfigModel entries.
 * Default lists live in static fields; mEnumDict and InitReportColumn choose which defaults feed
 * each key, and InitItem copies them into a target dictionary by Name, keeping entries already
 * there. Reads go through AppConfig.Method.GetColumnConfig(307) and writes through
 * DataManager.Methods.SetColumnConfig(307, ...). When the stored text is empty or will not
 * deserialize, defaults are built and written back. The list overload of GetColumnConfig flattens
 * visible columns into a fixed-first display list, while the dictionary overloads merge stored
 * entries over defaults by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client;
using Prilarix.Data.V3.Ellanix;
using System.IO;

#pragma warning disable  CS8625, CS8618, CS8601, CS8602, CS8600, CS8604, CS0067

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// 列选择信息存储
    /// </summary>
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// 报表类型
        /// </summary>
        public static List<int> mReportTypes = new List<int>();
        /// <summary>
        /// 是否是报表
        /// </summary>
        public static bool IsReport = false;

        private static string mColumnConfigValue;

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            // Any serialization or storage exception is logged and reported as false, so callers
            // learn of failure only through the return value.
            try
            {
                // Null members are left out of the JSON, so a model property that is null is
                // absent from the stored text rather than written as null.
                var data = MyJson.SerializeObjectIgnoreNull(aValue);
                // The result of the data layer is passed straight back; the same 307 key is what
                // the read methods below pass to AppConfig.Method.GetColumnConfig.
                return DataManager.Methods.SetColumnConfig(307, data);
            }
            catch (Exception ex)
            {
                LogHelper.mLog.Error(StringTable.Get(202024), ex);
                return false;
            }
        }

        /// <summary>
        /// 获取全部，合并数据库数据和初始化数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // The out value has to be set before the try, so callers see 0 if an exception sends
            // control to the catch block.
            fixcount = 0;
            try
            {
                // Ends up holding the full settings for every key, either read from storage or
                // rebuilt from mEnumDict defaults.
                Dictionary<int, List<ExColumnConfigModel>>? dics = null;

                var columnConfig = AppConfig.Method.GetColumnConfig(307);
                // Nothing stored yet: defaults for every mEnumDict key are built and saved at
                // once, so the next call reads them back instead of rebuilding.
                if (string.IsNullOrEmpty(columnConfig))
                {
                    dics = InitColumn();
                    //存储
                    SaveColumnConfig(dics);
                }
                else
                {
                    // Text that parses to null is treated the same as empty storage and replaced
                    // by freshly built, saved defaults.
                    dics = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(columnConfig);
                    if (dics == null)
                    {
                        dics = InitColumn();
                        //存储
                        SaveColumnConfig(dics);
                    }
                }

                // Only reachable if InitColumn returned null; an empty list is returned so callers
                // never get null from this overload.
                if (dics == null)
                {
                    return new List<ExColumnConfigModel>();
                }

                // Fixed and movable columns are gathered apart so the fixed ones can be placed
                // first in the result.
                var fixeditems = new List<ExColumnConfigModel>();
                var items = new List<ExColumnConfigModel>();
                // One counter shared across all requested types, so columns keep the order of the
                // types list and, within a type, the order of that type's stored list.
                var index = 0;
                // Set when a type was missing from the stored settings and had to be filled from
                // defaults; that is the only case that triggers the save after the loop.
                var hasInit = false;
                foreach (var item in types)
                {
                    List<ExColumnConfigModel>? modellist;
                    // A key absent from the stored dictionary means this type has never been
                    // saved; its defaults are fetched as copies and also merged into dics so they
                    // get persisted.
                    if (!dics.TryGetValue((int)item, out modellist))
                    {
                        modellist = GetModels(item);
                        // A type with no registered defaults, or an empty default list, adds no
                        // columns and is skipped without touching dics.
                        if (modellist == null || modellist.Count == 0)
                        {
                            continue;
                        }
                        // InitItem puts its own copies into dics, so modellist and the dictionary
                        // entry are separate list instances from here on.
                        InitItem(item, modellist, dics);
                        hasInit = true;
                    }
                    // TryGetValue can succeed with a null value when the stored JSON held null for
                    // this key; an empty list keeps the loops below from failing.
                    if (modellist == null)
                    {
                        modellist = new List<ExColumnConfigModel>();
                    }
                    // Top-up for defaults added after the settings were saved. Example: stored
                    // names [A, B, C], defaults [A, B, C, D, E] gives 5 > 3, so D and E are
                    // appended at the end after the user's order.
                    if (mEnumDict.TryGetValue(item, out var defaults))
                    {
                        // The check compares counts only: if the stored list has as many entries
                        // as the defaults, none are appended even when some names differ.
                        if (defaults != null && defaults.Count > modellist.Count)
                        {
                            // Names already present are collected first so the filter below keeps
                            // only defaults whose Name is not among them.
                            var _names = modellist.Select(p => p.Name).ToList();
                            //遍历newmode，去除对应的name，然后加到末尾
                            var newmode = defaults.FindAll(p => _names.Contains(p.Name) == false);
                            if (newmode != null && newmode.Count > 0)
                            {
                                // When modellist came from dics this appends to the list held
                                // inside dics, but it is saved only if hasInit was set for some
                                // type in this call.
                                modellist.AddRange(newmode);
                            }
                        }
                    }
                    // Special handling for the mFeed type, tied to whether a settings file exists
                    // under the application base directory.
                    if (item == ColumnConfigEnum.mFeed)
                    {
                        // The folder and file names come from StringTable lookups and are joined
                        // onto AppDomain.CurrentDomain.BaseDirectory.
                        var file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(14016)), StringTable.Get(202060));
                        // When the file is absent, a value is written to it and this type's list
                        // is replaced by its mEnumDict defaults; once the file exists this branch
                        // is skipped on later calls.
                        if (!File.Exists(file))
                        {
                            IniFileHelper config = new IniFileHelper(file);
                            config.WriteString(StringTable.Get(202096), StringTable.Get(28760), StringTable.Get(756));
                            if (mEnumDict.TryGetValue(item, out var defaults1))
                            {
                                // The default list object from mEnumDict is used directly here, so
                                // the loop below reads the defaults rather than the stored or
                                // topped-up list.
                                modellist = defaults1;
                            }
                        }
                    }
                    // Only columns marked IsShow reach the result; hidden ones are left out and do
                    // not use up an index.
                    foreach (var model in modellist)
                    {
                        if (model.IsShow)
                        {
                            // Each visible column is copied before Index is set, so the stored or
                            // default model is not changed by the numbering.
                            var univalid = new ExColumnConfigModel();
                            univalid.Copy(model);
                            univalid.Index = index;
                            index++;
                            // IsFixed decides which group a copy joins; the copy keeps the Index
                            // it just received.
                            if (model.IsFixed)
                            {
                                fixeditems.Add(univalid);
                            }
                            else
                            {
                                items.Add(univalid);
                            }
                        }
                    }
                }
                // Saved once after the loop rather than once per missing type, and only when a
                // missing type was filled in.
                if (hasInit)
                {
                    //存储
                    SaveColumnConfig(dics);
                }
                // Indexes were handed out in rising order, so both sorts keep the order in which
                // columns were added; they decide order only within each group.
                var orderItems1 = fixeditems.OrderBy(x => x.Index);
                var orderItems2 = items.OrderBy(x => x.Index);
                // Fixed columns come first, then the rest. Example: type X gives a (fixed), b;
                // type Y gives c (fixed). Indexes are a=0, b=1, c=2, so the result is a, c, b and
                // fixcount is 2.
                var allitems = new List<ExColumnConfigModel>();
                foreach (var item in orderItems1)
                {
                    allitems.Add(item);
                }
                foreach (var item in orderItems2)
                {
                    allitems.Add(item);
                }
                // fixcount tells the caller how many leading entries of the returned list are
                // fixed columns.
                fixcount = fixeditems.Count;
                return allitems;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and an empty list returned; fixcount keeps
                // whatever value it had reached.
                LogHelper.mLog.Error(StringTable.Get(202128), ex);
                return new List<ExColumnConfigModel>();
            }
        }

        /// <summary>
        /// 获取全部，合并数据库数据和初始化数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>>? GetColumnConfig()
        {
            // Merges stored settings over the defaults for every key in mModelDict and returns the
            // whole dictionary, or null if an exception occurs.
            try
            {
                // The defaults are built only on the first call and then reused from the static
                // cache for the rest of the process.
                if (mModelDict == null)
                {
                    mModelDict = InitColumn();
                }
                var columnConfig = AppConfig.Method.GetColumnConfig(307);
                var datalist = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(columnConfig);
                // Stored text that does not parse causes the defaults to be saved and the cached
                // dictionary itself returned, so changes a caller makes to it also change
                // mModelDict.
                if (datalist == null)
                {
                    SaveColumnConfig(mModelDict);
                    return mModelDict;
                }
                // The result takes its keys and per-key order from the defaults; stored keys that
                // are not in mModelDict are not carried over.
                var newdatalist = new Dictionary<int, List<ExColumnConfigModel>>();
                foreach (var key in mModelDict.Keys)
                {
                    newdatalist[key] = new List<ExColumnConfigModel>();
                    var defaultlist = mModelDict[key];
                    // A default key with nothing stored gets the default models as they are, not
                    // copies.
                    if (!datalist.ContainsKey(key))
                    {
                        newdatalist[key].AddRange(defaultlist);
                    }
                    else
                    {
                        var cacheValues = datalist[key];
                        // Stored entries are matched by Name. Example: defaults [A, B, C], stored
                        // [C', A', Z'] gives [A', B, C'], with Z' dropped because no default has
                        // that name.
                        foreach (var oriItem in defaultlist)
                        {
                            // If the stored list holds two entries with the same Name, Find
                            // returns the first one and the second is ignored.
                            var data = cacheValues.Find(p => p.Name == oriItem.Name);
                            if (data != null)
                            {
                                newdatalist[key].Add(data);
                            }
                            else
                            {
                                newdatalist[key].Add(oriItem);
                            }
                        }
                    }
                }
                // Unlike the empty-storage path, this result is a new dictionary and is not
                // written back to storage.
                return newdatalist;
            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, so callers must check for null before
                // using the result.
                LogHelper.mLog.Error(StringTable.Get(202128), ex);
                return null;
            }
        }

        /// <summary>
        /// 获取全部，合并数据库数据和初始化数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>>? GetReportTempGetColumnConfig(bool aIsAdd, string aDataIndicatorsStr = "")
        {
            // Same merge as the parameterless GetColumnConfig, but the defaults come from the
            // report categories and the saved values from the aDataIndicatorsStr argument instead
            // of storage.
            try
            {
                // A fresh defaults dictionary with copied models is built on every call, so
                // nothing returned here is shared with the static lists.
                var reportColumn = InitReportColumn();
                // The argument is deserialized even when aIsAdd is true; its parsed value is then
                // discarded below.
                var datalist = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(aDataIndicatorsStr);
                // For a new template no saved values apply, so the defaults are returned
                // untouched.
                if (aIsAdd)
                {
                    datalist = null;
                }
                // Text that parses to null also falls back to the plain defaults.
                if (datalist == null)
                {
                    return reportColumn;
                }
                // Keys and order follow InitReportColumn; saved keys or names that are not among
                // the defaults are left out.
                var newdatalist = new Dictionary<int, List<ExColumnConfigModel>>();
                foreach (var key in reportColumn.Keys)
                {
                    newdatalist[key] = new List<ExColumnConfigModel>();
                    var defaultlist = reportColumn[key];
                    // A report category with nothing saved keeps all of its defaults in default
                    // order.
                    if (!datalist.ContainsKey(key))
                    {
                        newdatalist[key].AddRange(defaultlist);
                    }
                    else
                    {
                        var cacheValues = datalist[key];
                        foreach (var oriItem in defaultlist)
                        {
                            // Matched by Name, as in the parameterless overload: a saved entry
                            // replaces the default of the same name, and unmatched defaults stay
                            // as they are.
                            var data = cacheValues.Find(p => p.Name == oriItem.Name);
                            if (data != null)
                            {
                                newdatalist[key].Add(data);
                            }
                            else
                            {
                                newdatalist[key].Add(oriItem);
                            }
                        }
                    }
                }
                // The merged result is returned but not saved; persisting it is up to the caller.
                return newdatalist;
            }
            catch (Exception ex)
            {
                // On error the failure is logged and null returned instead of defaults.
                LogHelper.mLog.Error(StringTable.Get(202162), ex);
                return null;
            }
        }

        /// <summary>
        /// 获取初始化报表选列数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // Builds one key per mEnumDict entry, each holding copies of that entry's default
            // models in default order.
            var columnconfig = new Dictionary<int, List<ExColumnConfigModel>>();
            // The keys of the result are exactly the keys registered in mEnumDict; any type not
            // registered there has no entry.
            foreach (var item in mEnumDict.Keys)
            {
                InitItem(item, mEnumDict[item], columnconfig);
            }
            // Each call returns a new dictionary, so callers may change it without altering the
            // static default lists.
            return columnconfig;
        }

        /// <summary>
        /// 获取初始化报表选列数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> InitReportColumn()
        {
            // The report template defaults cover the categories below, in this fixed order of
            // insertion into the dictionary.
            var columnconfig = new Dictionary<int, List<ExColumnConfigModel>>();
            // Each category key is the int value of its ColumnConfigEnum member, matching the keys
            // used in stored JSON.
            InitItem(ColumnConfigEnum.mShow, mShowColumn, columnconfig);
            InitItem(ColumnConfigEnum.mConv, mConvColumn, columnconfig);
            InitItem(ColumnConfigEnum.mConvert, mConvertColumn, columnconfig);
            InitItem(ColumnConfigEnum.mLandingPageConvert, mLandingPageConvertColumn, columnconfig);
            InitItem(ColumnConfigEnum.mAppActionConv, mAppActionConvColumn, columnconfig);
            InitItem(ColumnConfigEnum.mWebActionConv, mWebActionConvColumn, columnconfig);
            InitItem(ColumnConfigEnum.mVideo, mVideoColumn, columnconfig);
            InitItem(ColumnConfigEnum.mAppCall, mAppCallColumn, columnconfig);
            InitItem(ColumnConfigEnum.mExStyle, mExStyleColumn, columnconfig);
            // The result is new on each call; InitItem has copied every model, so the static lists
            // stay untouched.
            return columnconfig;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="item"></param>
        /// <param name="columnconfig"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitItem(ColumnConfigEnum item, List<ExColumnConfigModel> defaultcolumnconfig, Dictionary<int, List<ExColumnConfigModel>> columnconfigs)
        {
            // Dictionary keys are the enum's int value, because the stored JSON uses int keys.
            var idx = (int)item;
            // An existing list for the key is kept and only added to, which lets the same method
            // both build fresh defaults and top up stored settings.
            if (!columnconfigs.ContainsKey(idx))
            {
                columnconfigs[idx] = new List<ExColumnConfigModel>();
            }
            // Defaults are visited in their own order, so new entries are appended at the end in
            // that order after any existing ones.
            foreach (var model in defaultcolumnconfig)
            {
                // Lookup is by Name only; if the target already has that Name, the existing entry,
                // with its user settings, wins and the default is skipped.
                var data = columnconfigs[idx].Find(p => p.Name == model.Name);
                // Defaults whose Name repeats inside the same default list are added only once,
                // since the first copy is found on the next lookup.
                if (data == null)
                {
                    // A new model filled by Copy is stored instead of the default object, so later
                    // edits to the stored entry do not reach the static list.
                    var univalid = new ExColumnConfigModel();
                    univalid.Copy(model);
                    columnconfigs[idx].Add(univalid);
                }
            }
        }

        /// <summary>
        /// 获取列选择数据
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel>? GetModels(ColumnConfigEnum aEnum)
        {
            // Returns copies of the defaults for one type, or null when the type is not registered
            // in mEnumDict or an exception occurs.
            try
            {
                // An unregistered type yields null; GetColumnConfig treats null and empty results
                // the same and skips that type.
                if (!mEnumDict.TryGetValue(aEnum, out var models))
                {
                    return null;
                }
                // Copies are returned so that a caller changing them leaves the shared default
                // list in mEnumDict as it was.
                return ConvertModels(models);
            }
            catch (Exception ex)
            {
                // Errors from copying are logged and turned into null, the same result as an
                // unknown type.
                LogHelper.mLog.Error(StringTable.Get(202222), ex);
                return null;
            }
        }

        /// <summary>
        /// 转换（避免原来的对象）
        /// </summary>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<ExColumnConfigModel> ConvertModels(List<ExColumnConfigModel> items)
        {
            // Output order and count match the input; an empty input gives an empty list.
            var models = new List<ExColumnConfigModel>();
            foreach (var formmodel in items)
            {
                // A new instance per element, filled by Copy, so the returned list shares no model
                // objects with the input list.
                var model = new ExColumnConfigModel();
                model.Copy(formmodel);
                models.Add(model);
            }
            return models;
        }

        /// <summary>
        /// 保存列信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveColumn(String value)
        {
            // The JSON text is passed on as is, under the same 307 key as SaveColumnConfig; the
            // result is not returned, and with no try/catch any exception reaches the caller.
            DataManager.Methods.SetColumnConfig(307, value);
        }

        /// <summary>
        /// 账户列表
        /// </summary>
        public static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 单元列表
        /// </summary>
        public static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 计划列表
        /// </summary>
        public static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 创意图文列表
        /// </summary>
        public static List<ExColumnConfigModel> mProceduralIdeaColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 创意列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 小图文列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaSmallPicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 三图列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaThreePicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 竖板图列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaVerPicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 横版视频列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaHorVideoColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 竖版视频列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaVerVideoColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 本地视频列表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaTopViewVideoColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 搜索词全部数据列表
        /// </summary>
        public static List<ExColumnConfigModel> mSEMIdeaColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 关键词全部数据列表
        /// </summary>
        public static List<ExColumnConfigModel> mKeywordColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 账户报表列
        /// </summary>
        public static List<ExColumnConfigModel> mAccountReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 单元报表列
        /// </summary>
        public static List<ExColumnConfigModel> mGroupReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 计划报表列
        /// </summary>
        public static List<ExColumnConfigModel> mPlanReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 创意报表列
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 关键词报表列
        /// </summary>
        public static List<ExColumnConfigModel> mKeywordReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 素材报表列
        /// </summary>
        public static List<ExColumnConfigModel> mMaterialReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 搜索词报表列
        /// </summary>
        public static List<ExColumnConfigModel> mSearchwordReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 地域报表列
        /// </summary>
        public static List<ExColumnConfigModel> mRegionReportColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 猎人搜索词
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorHunterColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 自定义标签
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorTagAbstractColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 子链
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorSubChainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 安返详情
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorAndroidDetailColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 安返
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorAndroidColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 图文链
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorImgLinkColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 黄金展位
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorGoldenzoneColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// ios安返
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorIosAppColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 自定义文本
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorLabeltextColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 描述组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentStructDescriptionColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 长文本组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentLongLabelColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 短文本组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentShortLabelColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 亮点组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentHighlightsColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 搜索大图组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentSearchBigPicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 搜索三图组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentSearchThreePicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 搜索组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentSinglePicColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 爆品展位
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorPopularBoothColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// pt混合定向
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorPTMixedColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 橱窗
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorWindowColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 行业专享
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorIndustrySeniorColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 产品详情
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorProductDetailsColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 全景视窗
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorPanoramaColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 官方推荐
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorGoodsHologramColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 型号图谱
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorAtlasColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 榜单图谱
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorTitleAtlasColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 服务图谱
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorNavigationSupremeColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 文章详情
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorArticleDetailsColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 卡片组件
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorCardColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 热点组件
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorHotspotColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 预约
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorServerBookColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 推荐子链
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorSupremeColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 卡片子链
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorCardSubChainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// spark组件
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorNebulaBannerColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// ios详情
        /// </summary>
        public static List<ExColumnConfigModel> mSEMSeniorIosDetailColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 安返组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentAndroidAppColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 安返详情组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentAndroidAppDetailColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// ios组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentIosAppColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// ios详情
        /// </summary>
        public static List<ExColumnConfigModel> mComponentIosAppDetailColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 图文组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentPhoneColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 长链组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentLongChainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 引流组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentHotGuideColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 自定义卡片组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentLongLabelChainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 表单组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentFormColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 短链组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentShortChainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 短链卡片组件
        /// </summary>
        public static List<ExColumnConfigModel> mComponentShortlabelchainColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 品销宝详情
        /// </summary>
        public static List<ExColumnConfigModel> mComponentGoodsCardColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 爆品详情
        /// </summary>
        public static List<ExColumnConfigModel> mComponentGoodsContentDetailsColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 全景视窗
        /// </summary>
        public static List<ExColumnConfigModel> mComponentGoodsHologramColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 图谱详情
        /// </summary>
        public static List<ExColumnConfigModel> mComponentGoodsWindowColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 预约
        /// </summary>
        public static List<ExColumnConfigModel> mComponentServiceBookingColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 广告投放数据
        /// </summary>
        public static List<ExColumnConfigModel> mShowColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// access转化数据
        /// </summary>
        public static List<ExColumnConfigModel> mConvertColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 落地页转化数据
        /// </summary>
        public static List<ExColumnConfigModel> mLandingPageConvertColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 转化数据数据
        /// </summary>
        public static List<ExColumnConfigModel> mConvColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 应用行为转化数据
        /// </summary>
        public static List<ExColumnConfigModel> mAppActionConvColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// web行为转化数据
        /// </summary>
        public static List<ExColumnConfigModel> mWebActionConvColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 视频数据
        /// </summary>
        public static List<ExColumnConfigModel> mVideoColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 应用唤醒
        /// </summary>
        public static List<ExColumnConfigModel> mAppCallColumn = new List<ExColumnConfigModel>();

        /// <summary>
        /// 样式成本数据
        /// </summary>
        public static List<ExColumnConfigModel> mExStyleColumn = new List<ExColumnConfigModel>();

        #region 转换为字典

        /// <summary>
        /// Maps a column-config type to its default column list. It is the source for InitColumn,
        /// GetModels and the top-up in GetColumnConfig; InitItem and ConvertModels copy its entries
        /// before storing them.
        /// </summary>
        private static Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>> mEnumDict = new Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>>()
        {
            {ColumnConfigEnum.mFeed, SDKV3.Feed.BelnoDex.Utility.mFeedSystemColumnItems},
        };

        /// <summary>
        /// Default dictionary cached by the parameterless GetColumnConfig; once set it is never
        /// rebuilt, and it is the object returned when stored data cannot be parsed.
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>>? mModelDict;
        #endregion
    }
}
