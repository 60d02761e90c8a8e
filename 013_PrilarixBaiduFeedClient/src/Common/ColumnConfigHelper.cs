/*
 * Supplies and persists the column layouts of the client's data grids. A static table maps each
 * grid kind to its default column list. Those defaults are copied into a dictionary keyed by the
 * enum's integer value, which is serialized to JSON and stored under the fixed config key 304.
 * GetColumnConfig merges a stored layout with the defaults. The overload that takes a list of grid
 * kinds fills in missing kinds, saves them back, and returns the visible columns flattened, with
 * fixed columns first. Defaults are handed out as copies made with Copy rather than as the table's
 * own objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.ExControl;
using ApplicationLog = Prilarix.Baidu.Feed.Client.Log;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ColumnConfigHelper
    {
        public static bool IsReport = false;

        static string appName;
        public static List<ExColumnConfigModel> mAccColumn = null;
        public static List<ExColumnConfigModel> mPlanColumn = null;
        public static List<ExColumnConfigModel> mGroupColumn = null;
        public static List<ExColumnConfigModel> mIdeaColumn = null;
        public static List<ExColumnConfigModel> mBasicColumn = null;
        public static List<ExColumnConfigModel> ImportColumn = null;

        /// <summary>
        /// Holds the default column list for each grid kind. The Ocpct kinds reuse the very same
        /// lists as the matching Search kinds, and both filter kinds share one list, so InitColumn
        /// gives each key its own copies of a shared source.
        /// </summary>
        private static Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>> aColConfigDic = new Dictionary<ColumnConfigEnum, List<ExColumnConfigModel>>
        {
            { ColumnConfigEnum.MainWindowAcc,     acc2_columnconfig_p },
            { ColumnConfigEnum.MainWindowPlan,    plan2_columnconfig_p},
            { ColumnConfigEnum.MainWindowGroup,   group2_columnconfig_p},
            { ColumnConfigEnum.MainWindowIdea,    idea2_columnconfig_p},
            { ColumnConfigEnum.BasicDate,         basic2_columnconfig_p},
            { ColumnConfigEnum.V3SearchAcc,       searchacc3_columnconfig_p},
            { ColumnConfigEnum.V3SearchPlan,      searchplan3_columnconfig_p},
            { ColumnConfigEnum.V3SearchGroup,     searchgroup3_columnconfig_p},
            { ColumnConfigEnum.V3SearchIdea,      searchidea3_columnconfig_p},
            { ColumnConfigEnum.V3SearchFilter,      searchfiliter_columnconfig_p},
            { ColumnConfigEnum.V3ReportAcc,       reportacc3_columnconfig_p},
            { ColumnConfigEnum.V3ReportPlan,      reportplan3_columnconfig_p},
            { ColumnConfigEnum.V3ReportGroup,     reportgroup3_columnconfig_p},
            { ColumnConfigEnum.V3ReportIdea,      reportidea3_columnconfig_p},
            { ColumnConfigEnum.V3OcpctAcc,        searchacc3_columnconfig_p},
            { ColumnConfigEnum.V3OcpctPlan,       searchplan3_columnconfig_p},
            { ColumnConfigEnum.V3OcpctGroup,      searchgroup3_columnconfig_p},
            { ColumnConfigEnum.V3OcpctIdea,       searchidea3_columnconfig_p},
            { ColumnConfigEnum.V3OcpcFilter,      searchfiliter_columnconfig_p},
            { ColumnConfigEnum.V3ImportOption,    importoption_columnconfig_p},
        };
        /// <summary>
        /// Built at type initialization from aColConfigDic, which is declared earlier in this file
        /// and is therefore initialized first. GetColumnConfig() returns this instance itself when
        /// nothing is stored.
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>> aDefaultColumnDic = InitColumn();

        /// <summary>
        /// Serializes the whole dictionary, skipping null members, and overwrites the stored value
        /// under key 304. It returns the store's own result, and any exception is logged and
        /// reported as false.
        /// </summary>
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            try
            {
                string aDataItemStr = MyJson.SerializeObjectIgnoreNull(aValue, "");
                return Prilarix.Data.V3.Ellanix.DataManager.Methods.SetColumnConfig(304, aDataItemStr);
            }
            catch (Exception ex)
            {
                ApplicationLog.Error(LogConst.GetColumnError, ex);
                return false;
            }
        }

        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()
        {
            try
            {
                if (aDefaultColumnDic == null)
                {
                    aDefaultColumnDic = InitColumn();
                }
                // Reads the same key 304 that SaveColumnConfig writes. A null result from
                // Deserialize is treated as no saved layout for the current user.
                string aStr = AppConfig.Method.GetColumnConfig(304);
                Dictionary<int, List<ExColumnConfigModel>> aCurDic = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>> > (aStr);
                if (aCurDic == null)///当前User无对应的表头配置
                {
                    // The defaults are written back and the cached default dictionary itself is
                    // returned, so a caller that edits it also changes the defaults that later
                    // merges use.
                    SaveColumnConfig(aDefaultColumnDic);
                    return aDefaultColumnDic;
                }
                ///非空，
                ///返回declineDic
                Dictionary<int, List<ExColumnConfigModel>> declineDic = new Dictionary<int, List<ExColumnConfigModel>>();
                // The result follows the defaults: only keys present in the defaults appear, and
                // stored keys or columns unknown to the defaults are dropped.
                foreach (var pair in aDefaultColumnDic.Keys)
                {
                    declineDic[pair] = new List<ExColumnConfigModel>();
                    List<ExColumnConfigModel> cols = aDefaultColumnDic[pair];
                    if (!aCurDic.ContainsKey(pair))///当前user无对应表格的配置
                    {
                        ///关联declineDic
                        ///按照默认的配置
                        declineDic[pair].AddRange(cols);
                    }
                    else
                    {
                        ///当前user有对应表格的配置；按照配置来

                        List<ExColumnConfigModel> curModels = aCurDic[pair];
                        // Column order comes from the default list. For example, defaults [A, B,
                        // C] with stored [C', A'] give [A', B, C'], where B is the default object
                        // because the user had none.
                        foreach (var col in cols)
                        {
                            // Columns are matched by ItemValue; if the stored list has two with
                            // the same ItemValue, Find takes the first.
                            ExColumnConfigModel curModel = curModels.Find(m => m.ItemValue == col.ItemValue);
                            if (curModel != null)///默认的与当前user都含有的列项目
                            {
                                declineDic[pair].Add(curModel);
                            }
                            else
                            {
                                ///当前user中没有的列项目，关联declineDic，
                                ///按照默认的配置
                                declineDic[pair].Add(col);///只要没有则是新增配置
                            }
                        }
                    }
                }
                // The merged result is returned but not saved, so the stored value keeps its old
                // shape until something calls SaveColumnConfig.
                return declineDic;
            }
            catch (Exception ex)
            {
                ApplicationLog.Error(LogConst.GetColumnError, ex);
                return null;
            }
        }
        

        //获取列表列头 
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // fixcount is set first so that the exception path returns it as 0 alongside an empty
            // list.
            fixcount = 0;
            try
            {

                Dictionary<int, List<ExColumnConfigModel>> releaseDic = null;

                string aDataItemStr = AppConfig.Method.GetColumnConfig(304);

                // If there is no stored value, or the stored value does not deserialize, the
                // method starts from a fresh default dictionary and saves it at once.
                if (string.IsNullOrEmpty(aDataItemStr))
                {
                    releaseDic = InitColumn();
                    SaveColumnConfig(releaseDic);
                }
                else
                {
                    releaseDic = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(aDataItemStr);
                    if (releaseDic == null)
                    {
                        releaseDic = InitColumn();
                        SaveColumnConfig(releaseDic);
                    }
                }
                if (releaseDic == null)
                {
                    return new List<ExColumnConfigModel>();
                }

                List<ExColumnConfigModel> fixCols = new List<ExColumnConfigModel>();
                List<ExColumnConfigModel> unFixCols = new List<ExColumnConfigModel>();

                int index = 0;
                bool isSave = false;
                // Grid kinds are processed in the given order. A kind missing from the stored
                // layout is filled from the defaults and marked for a single save after the loop.
                // A kind that is already stored keeps its columns as stored, with no new default
                // columns merged in.
                foreach (ColumnConfigEnum type in types)
                {
                    List<ExColumnConfigModel> items;
                    if(!releaseDic.TryGetValue((int)type, out items))
                    {
                        // GetModels returns null for a kind with no default list, and such a kind
                        // is skipped without being added.
                        items = GetModels(type);
                        if(items == null || items.Count == 0)
                        {
                            continue;
                        }
                        SaveAndReleaseDefaultColumn(type, items, releaseDic);
                        isSave = true;
                    }

                    if (items == null || items.Count == 0) continue;
                    foreach (ExColumnConfigModel model in items)
                    {
                        // Hidden columns are left out entirely. Each visible one is copied so that
                        // changing the returned columns does not alter releaseDic, which may be
                        // saved.
                        if (!model.IsShow) continue;
                        ExColumnConfigModel column = new ExColumnConfigModel();
                        column.Copy(model);

                        // Index counts visible columns across all requested kinds in encounter
                        // order, before the split into fixed and unfixed. It therefore records the
                        // position within the combined input, not within the result.
                        column.Index = index;
                        index++;

                        if (model.IsFixed)
                        {
                            fixCols.Add(column);
                        }
                        else
                        {
                            unFixCols.Add(column);
                        }
                    }
                }

                if(isSave)
                {
                    SaveColumnConfig(releaseDic);
                }

                // Each group is sorted by ItemIndex, and OrderBy is stable, so ties keep encounter
                // order. Example: A (fixed, ItemIndex 2) and B (unfixed, 1) from the first kind
                // and C (fixed, 1) from the second get Index 0, 1 and 2, and come out as [C, A, B]
                // with fixcount 2.
                var sortFixCols = fixCols.OrderBy(m => m.ItemIndex);
                var sortUnfixCols = unFixCols.OrderBy(m => m.ItemIndex);

                List<ExColumnConfigModel> modelList = new List<ExColumnConfigModel>();
                foreach (ExColumnConfigModel model in sortFixCols)
                {
                    modelList.Add(model);
                }

                foreach (ExColumnConfigModel model in sortUnfixCols)
                {
                    modelList.Add(model);
                }

                // fixcount tells the caller how many leading entries of the result are fixed
                // columns.
                fixcount = fixCols.Count;
                return modelList;
            }
            catch (Exception ex)
            {
                ApplicationLog.Error(LogConst.GetColumnError, ex);
                return new List<ExColumnConfigModel>();
            }
        }

        /// <param name="type"> type值，根据此值确认上下文环境</param>
        /// <param name="items">默认表头的item列项目</param>
        /// <param name="releaseDic">当前的配置dictionary，以type为key，表头的item列项目为value</param>
        private static void SaveAndReleaseDefaultColumn(ColumnConfigEnum type, List<ExColumnConfigModel> items, Dictionary<int, List<ExColumnConfigModel>> releaseDic)
        {
            int aKey = (int)type;
            // Creates the key's list if absent, then appends copies of only those items whose
            // ItemValue the list lacks. Existing entries stay in place untouched, and a later
            // duplicate within items is skipped because its first copy is already there.
            if (!releaseDic.ContainsKey(aKey))
            {
                releaseDic[aKey] = new List<ExColumnConfigModel>();
            }
            foreach (var item in items)
            {
                ///这个条件判断说明默认表头中的Item在当前用户的表头中并不存在，
                ///如果存在会走else。则会被过滤掉
                if (releaseDic[aKey].Find(p => p.ItemValue == item.ItemValue) == null)
                {
                    ///当前会被SaveAndReleaseDefaultColumn
                    ///则会在内存中添加项目，添加的项目为默认表头中存在但当前用户的表头中却没有的Item

                    ExColumnConfigModel column = new ExColumnConfigModel();
                    column.Copy(item);
                    releaseDic[aKey].Add(column);
                }
            }
        }

        //初始化默认列表列头
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // Each call returns a new dictionary with fresh copies, keyed by the enum's int value,
            // which is the same form GetColumnConfig stores and reads.
            Dictionary<int, List<ExColumnConfigModel>> result = new Dictionary<int, List<ExColumnConfigModel>>();
            foreach(var type in aColConfigDic.Keys)
            {
                SaveAndReleaseDefaultColumn(type, aColConfigDic[type], result);
            }
            return result;
        }

        //获取表头全部字段
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum)
        {
            try
            {
                List<ExColumnConfigModel> items;
                // A kind not in the table yields null rather than an empty list; a kind that is
                // found is returned as copies.
                if (!aColConfigDic.TryGetValue(aEnum, out items))
                {
                    return null;
                }
                return CopyCols(items);
            }
            catch (Exception ex)
            {
                ApplicationLog.Error(LogConst.GetColumnError, ex);
                return null;
            }
        }

        private static List<ExColumnConfigModel> CopyCols(List<ExColumnConfigModel> aHeaderList)
        {
            // Each entry becomes a new model filled by Copy, so the list and its elements are new
            // objects; how much nested data they still share depends on what Copy copies.
            List<ExColumnConfigModel> result = new List<ExColumnConfigModel>();
            foreach (var item in aHeaderList)
            {
                ExColumnConfigModel column = new ExColumnConfigModel();
                column.Copy(item);
                result.Add(column);
            }
            return result;
        }

        public static void SaveColumn(string value)
        {
            // Writes the given string under key 304 as is, with no serialization or exception
            // handling. The string must already be in the JSON form that GetColumnConfig
            // deserializes, and any failure reaches the caller.
            Prilarix.Data.V3.Ellanix.DataManager.Methods.SetColumnConfig(304, value);
        }

        // 013 PlanControl's form: the grid's column layout under the type, handed on to ClientHelper's
        // debounced save.
        public static void SaveConfig(ColumnConfigEnum type, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns)
        {
            // SaveColumnWidth forwards here too, so width changes and layout changes both take
            // this one path.
            global::ClientHelpers.ClientHelper.DelaySaveColumnConfig(type, columns);
        }

        // 013 FastAdd's form (its grid's header changed): the widths saved with the layout.
        public static void SaveColumnWidth(ColumnConfigEnum type, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns)
            => SaveConfig(type, columns);
    }
}
