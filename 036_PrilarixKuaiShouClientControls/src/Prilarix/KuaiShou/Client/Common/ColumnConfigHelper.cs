/*
 * Holds one static default column list per ColumnConfigEnum value and reconciles those defaults
 * with the user's column settings, which are stored as a single JSON dictionary from int type to
 * column list under config key 302. InitColumn builds the full default dictionary from copies of
 * the static lists. Both GetColumnConfig overloads fall back to these defaults and write them back
 * through SaveColumnConfig when nothing usable is stored. The overload taking a type list flattens
 * the visible columns of the requested types into one list with the fixed columns first. The
 * parameterless overload returns every default type with saved entries laid over the defaults by
 * column Key, while GetAllColumnConfig only reads and deserializes the stored value.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Common
{
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// 报表列表
        /// </summary>
        public static List<int> mReportTypes = new List<int>();
        public static bool IsReport = false;
        private static string mConfigValue;
        #region 账户列表
        /// <summary>
        /// 账户列表列
        /// </summary>
        public static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 计划列表
        /// <summary>
        /// 计划列表列
        /// </summary>
        public static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 单元列表
        /// <summary>
        /// 单元列表列
        /// </summary>
        public static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 创意列表
        /// <summary>
        /// 创意列表列
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>
        {
        };

        /// <summary>
        /// Defaults for ColumnConfigEnum.AdvCreativeReport; InitColumn and GetModels both map this
        /// list to that type.
        /// </summary>
        public static List<ExColumnConfigModel> mAdvProgramIdeaColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 展现转化
        /// <summary>
        /// 展现行为
        /// </summary>
        public static List<ExColumnConfigModel> mShowColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 互动行为
        /// <summary>
        /// 互动行为
        /// </summary>
        public static List<ExColumnConfigModel> mInteractColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 应用下载
        /// <summary>
        /// 应用下载
        /// </summary>
        public static List<ExColumnConfigModel> mAppDownColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 落地页跳转
        /// <summary>
        /// 落地页跳转
        /// </summary>
        public static List<ExColumnConfigModel> mLandingPageColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 账户报表
        /// <summary>
        /// 账户报表
        /// </summary>
        public static List<ExColumnConfigModel> mAccountReportColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 计划报表
        /// <summary>
        /// 计划报表
        /// </summary>
        public static List<ExColumnConfigModel> mPlanReportColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 单元报表
        /// <summary>
        /// 单元报表
        /// </summary>
        public static List<ExColumnConfigModel> mGroupReportColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion
        #region 创意报表
        /// <summary>
        /// 创意报表
        /// </summary>
        public static List<ExColumnConfigModel> mIdeaReportColumn = new List<ExColumnConfigModel>
        {
        };

        /// <summary>
        /// Defaults for ColumnConfigEnum.ReportAdvCreative; InitColumn and GetModels both map this
        /// list to that type.
        /// </summary>
        public static List<ExColumnConfigModel> mAdvProgramIdeaReportColumn = new List<ExColumnConfigModel>
        {
        };
        #endregion

        /// <summary>
        /// Default dictionary built on the first call of the parameterless GetColumnConfig and
        /// reused on later calls; lists returned by that method can hold these same model
        /// instances.
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>> mAllColumn;

        /// <summary>
        /// 读取缓存数据不排序
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> GetAllColumnConfig()
        {
            Dictionary<int, List<ExColumnConfigModel>> configs = null;
            // Returns null when nothing is stored; unlike the GetColumnConfig overloads, no
            // defaults are substituted and nothing is saved, and with no try block any exception
            // from reading or deserializing reaches the caller.
            string str = AppConfig.Method.GetColumnConfig(302);
            if (!string.IsNullOrEmpty(str))
            {
                configs = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(str);
            }
            return configs;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            try
            {
                // Null members are left out of the JSON. Any exception while serializing or
                // storing is logged and reported as false rather than thrown, so callers that
                // ignore the result, as both GetColumnConfig overloads do, carry on with their
                // in-memory data.
                string value = MyJson.SerializeObjectIgnoreNull(aValue);
                return Prilarix.Data.V3.Ellanix.DataManager.Methods.SetColumnConfig(302, value);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SaveColumnConfig error", ex);
                return false;
            }
        }
        /// <summary>
        /// 获取所有的显示的列
        /// -- 问题：之前版本上存储的类型和模块的变动导致原有的个性化设置会不生效或异常
        /// </summary>
        /// <param name="types">需要获取的列的类型</param>
        /// <param name="fixcount">固定列的数量</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types,out int fixcount)
        {
            // fixcount is set first so that it is 0 on every early return, including the empty
            // list returned after an exception.
            fixcount = 0;
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> datas = null;
                string str = AppConfig.Method.GetColumnConfig(302);
                // An empty stored value, or one that deserializes to null, is replaced by fresh
                // defaults, which are saved so the next read finds them; a failed save is only
                // logged inside SaveColumnConfig.
                if (string.IsNullOrEmpty(str))
                {
                    datas = InitColumn();
                    SaveColumnConfig(datas);
                }
                else
                {
                    datas = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(str);
                    if(datas == null)
                    {
                        datas = InitColumn();
                        SaveColumnConfig(datas);
                    }
                }
                if (datas == null)
                {
                    return new List<ExColumnConfigModel>();
                }
                List<ExColumnConfigModel> fixs = new List<ExColumnConfigModel>();
                List<ExColumnConfigModel> opts = new List<ExColumnConfigModel>();
                // index is never advanced, so every copied column gets Index 0; the OrderBy calls
                // below are stable, so they keep the collection order: types in the order given,
                // then columns in list order within each type.
                int index = 0;
                foreach (ColumnConfigEnum type in types)
                {
                    // When the saved data lacks this type (a saved blob from before the type
                    // existed), the default columns for the type are used instead.
                    List<ExColumnConfigModel> models = datas.ContainsKey((int)type) ? datas[(int)type] : GetModels(type);
                    // A type that GetModels does not map yields null and an empty list yields
                    // nothing, so both are skipped without affecting fixcount.
                    if(models == null || models.Count == 0)
                    {
                        continue;
                    }
                    foreach (var item in models)
                    {
                        // Only visible columns are kept, and each is copied into a new model
                        // before Index is set, so the Index assignment lands on the copy rather
                        // than on the model held in datas.
                        if (item.IsShow)
                        {
                            ExColumnConfigModel tmp = new ExColumnConfigModel();
                            tmp.Copy(item);
                            tmp.Index = index;
                            if (item.IsFixed)
                            {
                                fixs.Add(tmp);
                            }
                            else
                            {
                                opts.Add(tmp);
                            }
                        }
                    }
                }
                //排序，按照index排序
                var sortFixs = fixs.OrderBy(t => t.Index);
                var sortOpts = opts.OrderBy(t => t.Index);
                List<ExColumnConfigModel> rets = new List<ExColumnConfigModel>();
                // Fixed columns go before optional ones, so the first fixcount entries of the
                // result are exactly the fixed columns. For example, types [A, B] where A shows
                // fixed X and optional Y and B shows fixed Z give [X, Z, Y] and fixcount 2.
                foreach (var item in sortFixs)
                {
                    rets.Add(item);
                }
                foreach (var item in sortOpts)
                {
                    rets.Add(item);
                }
                fixcount = fixs.Count;
                return rets;
            }
            catch (Exception ex)
            {
                // On any exception the caller gets an empty list with fixcount still 0.
                LogHelper.Log.Error("GetColumnConfig error", ex);
                return new List<ExColumnConfigModel>();
            }
        }
        /// <summary>
        /// 获取所有的显示的列
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()
        {
            try
            {
                // The defaults are built only once; later calls reuse the cached dictionary.
                if (mAllColumn == null)
                {
                    mAllColumn = InitColumn();
                }
                // The stored value is read again on every call. If it deserializes to null, the
                // defaults are saved and the cached dictionary itself is returned, so a caller
                // that edits it edits the cache.
                Dictionary<int, List<ExColumnConfigModel>> datas = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(AppConfig.Method.GetColumnConfig(302));
                if (datas == null)
                {
                    SaveColumnConfig(mAllColumn);
                    return mAllColumn;
                }
                Dictionary<int, List<ExColumnConfigModel>> rets = new Dictionary<int, List<ExColumnConfigModel>>();
                // The result has exactly the keys of the defaults: saved types with no default
                // list are dropped, and types never saved get the default list as it is, holding
                // the cached model objects.
                foreach (int key in mAllColumn.Keys)
                {
                    rets[key] = new List<ExColumnConfigModel>();
                    List<ExColumnConfigModel> oriList = mAllColumn[key];
                    if (!datas.ContainsKey(key))
                    {
                        rets[key].AddRange(oriList);
                        continue;
                    }
                    List<ExColumnConfigModel> cacheList = datas[key];
                    // The default order is kept. For each default column, the first saved column
                    // with the same Key replaces it, and saved columns whose Key has no default
                    // are not carried over. For example, defaults [a, b, c] and saved [c', a']
                    // give [a', b, c'].
                    foreach (var oriItem in oriList)
                    {
                        ExColumnConfigModel cache = cacheList.Find((t) =>
                        {
                            return t.Key == oriItem.Key;
                        });
                        if (cache != null)
                        {
                            rets[key].Add(cache);
                        }
                        else
                        {
                            rets[key].Add(oriItem);
                        }
                    }
                }
                return rets;
            }
            catch (Exception ex)
            {
                // On an exception this overload returns null, unlike the type-list overload, which
                // returns an empty list.
                LogHelper.Log.Error("GetColumnConfig error", ex);
                return null;
            }
        }
        /// <summary>
        /// 根据枚举类型转换成对应数据的模型
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // Each static default list is copied entry by entry under its type, so the static
            // model objects themselves are not placed in the returned dictionary.
            Dictionary<int, List<ExColumnConfigModel>> datas = new Dictionary<int, List<ExColumnConfigModel>>();
            AddColumns(ColumnConfigEnum.AccountReport, mAccColumn, datas);
            AddColumns(ColumnConfigEnum.QuanCunReport, mPlanColumn, datas);
            AddColumns(ColumnConfigEnum.UnitReport, mGroupColumn, datas);
            AddColumns(ColumnConfigEnum.CreativeReport, mIdeaColumn, datas);
            AddColumns(ColumnConfigEnum.AdvCreativeReport, mAdvProgramIdeaColumn, datas);
            AddColumns(ColumnConfigEnum.PresentBehavior, mShowColumn, datas);
            AddColumns(ColumnConfigEnum.InteractiveBehavior, mInteractColumn, datas);
            AddColumns(ColumnConfigEnum.AppDownload, mAppDownColumn, datas);
            AddColumns(ColumnConfigEnum.LandingPagejump, mLandingPageColumn, datas);
            AddColumns(ColumnConfigEnum.ReportAccount, mAccountReportColumn, datas);
            AddColumns(ColumnConfigEnum.ReportQuanCun, mPlanReportColumn, datas);
            AddColumns(ColumnConfigEnum.ReportUnit, mGroupReportColumn, datas);
            AddColumns(ColumnConfigEnum.ReportCreative, mIdeaReportColumn, datas);
            AddColumns(ColumnConfigEnum.ReportAdvCreative, mAdvProgramIdeaReportColumn, datas);
            return datas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddColumns(ColumnConfigEnum aType, List<ExColumnConfigModel> aModels, Dictionary<int, List<ExColumnConfigModel>> aResult)
        {
            // The list for a type is created only when absent, so a second call for the same type
            // merges into it. An item is skipped when a model with its Key is already present, so
            // the first occurrence of each Key wins.
            int type = (int)aType;
            if (!aResult.ContainsKey(type))
            {
                aResult[type] = new List<ExColumnConfigModel>();
            }
            foreach (var item in aModels)
            {
                if(aResult[type].Find((t) => { return t.Key == item.Key; }) == null) {
                    ExColumnConfigModel tmp = new ExColumnConfigModel();
                    tmp.Copy(item);
                    aResult[type].Add(tmp);
                }
            }
        }

        /// <summary>
        /// 根据枚举类型获取对应的模型
        /// </summary>
        /// <param name="aEnum"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum)
        {
            try
            {
                // The mapping mirrors InitColumn's. Any other value returns null, which
                // GetColumnConfig(types, out fixcount) treats as a type with no columns.
                switch (aEnum)
                {
                    case ColumnConfigEnum.AccountReport:
                        return CopyModels(mAccColumn);
                    case ColumnConfigEnum.QuanCunReport:
                        return CopyModels(mPlanColumn);
                    case ColumnConfigEnum.UnitReport:
                        return CopyModels(mGroupColumn);
                    case ColumnConfigEnum.CreativeReport:
                        return CopyModels(mIdeaColumn);
                    case ColumnConfigEnum.AdvCreativeReport:
                        return CopyModels(mAdvProgramIdeaColumn);
                    case ColumnConfigEnum.PresentBehavior:
                        return CopyModels(mShowColumn);
                    case ColumnConfigEnum.InteractiveBehavior:
                        return CopyModels(mInteractColumn);
                    case ColumnConfigEnum.AppDownload:
                        return CopyModels(mAppDownColumn);
                    case ColumnConfigEnum.LandingPagejump:
                        return CopyModels(mLandingPageColumn);
                    case ColumnConfigEnum.ReportAccount:
                        return CopyModels(mAccountReportColumn);
                    case ColumnConfigEnum.ReportQuanCun:
                        return CopyModels(mPlanReportColumn);
                    case ColumnConfigEnum.ReportUnit:
                        return CopyModels(mGroupReportColumn);
                    case ColumnConfigEnum.ReportCreative:
                        return CopyModels(mIdeaReportColumn);
                    case ColumnConfigEnum.ReportAdvCreative:
                        return CopyModels(mAdvProgramIdeaReportColumn);
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetModels error", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<ExColumnConfigModel> CopyModels(List<ExColumnConfigModel> aModels)
        {
            // Builds one new model per source entry via Copy, in the same order. A null source
            // list throws in the foreach, which GetModels catches, logs and turns into null.
            List<ExColumnConfigModel> rets = new List<ExColumnConfigModel>();
            foreach (var item in aModels)
            {
                ExColumnConfigModel t = new ExColumnConfigModel();
                t.Copy(item);
                rets.Add(t);
            }
            return rets;
        }
    }
}
