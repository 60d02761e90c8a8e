/*
 * Manages per-table column layouts held as a dictionary keyed by the integer value of
 * ColumnConfigEnum, each entry a list of column models, stored as one serialized string in the
 * app's column-config store under key 154. Defaults come from mConfigValueDicOld through
 * InitColumn and GetModels, which always hand out new model objects filled with Copy. When the
 * store is empty or cannot be parsed, readers fall back to these defaults and write them back
 * through SaveColumnConfig. One GetColumnConfig overload flattens the visible columns of the
 * requested types into a display list, and the other overlays the stored models onto the defaults
 * by column Name.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 列配置Helper类,所有列配置的相关操作都需要通过该类管理
    /// </summary>
    public partial class ColumnConfigHelper
    {
        private static string LINE = "\r\n";

        #region 其他

        /// <summary>
        /// 所有默认配置
        /// Key值为ColumnConfigEnum的整数值
        /// </summary>
        private static Dictionary<int, List<ExColumnConfigModel>> mConfigValueDic = null;

        #endregion

        /// <summary>
        /// Serializes the whole map, omitting null properties, and writes it to slot 154, so
        /// callers must pass every type and not only the one they changed. Returns the store's
        /// result, or false after logging if serialization or the store throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue)
        {
            try
            {
                string value = aValue.SerializeObjectIgnoreNull();
                return AppConfig.Method.SetColumnConfig(154, value);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("LogHelper.Logging");
                log.Error("保存列配置数据报错!", ex);
                return false;
            }
        }

        /// <summary>
        /// 取得所有列配置数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> GetAllColumnConfig()
        {
            Dictionary<int, List<ExColumnConfigModel>> returnValue = null;
            // Reads slot 154 with no fallback or save. An empty value gives null, and this method
            // has no try block, so a Deserialize exception reaches the caller.
            string strConfig = AppConfig.Method.GetColumnConfig(154);
            if (!string.IsNullOrEmpty(strConfig))
            {
                returnValue = strConfig.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>();
            }
            return returnValue;
        }
        #region 获取列配置
        /// <summary>
        /// 获取列配置(重载)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetColumnConfig(List<ColumnConfigEnum> types, out int fixcount)
        {
            // Set before the try so the out value is 0 when the catch returns an empty list.
            fixcount = 0;
            //取得配置中所有配置列
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> mergeValue = null;
                string strConfig = AppConfig.Method.GetColumnConfig(154);
                // A missing or unparseable stored value is replaced by freshly built defaults,
                // which are persisted at once so the next read finds them.
                if (string.IsNullOrEmpty(strConfig))
                {
                    mergeValue = InitColumn();
                    SaveColumnConfig(mergeValue);
                }
                else
                {
                    mergeValue = strConfig.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>();
                    if (mergeValue == null)
                    {
                        mergeValue = InitColumn();
                        SaveColumnConfig(mergeValue);
                    }
                }

                if (mergeValue == null)
                {
                    return new List<ExColumnConfigModel>();
                }

                List<ExColumnConfigModel> lockList = new List<ExColumnConfigModel>();
                List<ExColumnConfigModel> normalList = new List<ExColumnConfigModel>();

                int index = 0;
                bool bNeedSave = false;
                // Types are handled in the order given. A type absent from the stored map gets
                // copies of its defaults and is added to the map, flagged for one save after the
                // loop. If it has no defaults, the key is added with a null list and skipped.
                foreach (var item in types)
                {
                    List<ExColumnConfigModel> lConfigModels = null;
                    if (!mergeValue.TryGetValue((int)item,out lConfigModels))
                    {
                        lConfigModels = GetModels(item);
                        mergeValue[(int)item] = lConfigModels;
                        bNeedSave = true;
                    }
                    if (lConfigModels == null || lConfigModels.Count == 0)
                    {
                        continue;
                    }

                    foreach (var subitem in lConfigModels)
                    {
                        // Hidden columns are left out of the result but stay in the stored map.
                        if (subitem.IsShow == false)
                        {
                            continue;
                        }
                        // Index is set on a new model filled by Copy, not on the stored model,
                        // which may be written back at 132.
                        ExColumnConfigModel model = new ExColumnConfigModel();
                        model.Copy(subitem);
                        model.Index = index;
                        if (subitem.IsFixed)
                        {
                            lockList.Add(model);
                        }
                        else
                        {
                            normalList.Add(model);
                        }
                    }
                }
                if (bNeedSave)
                {
                    SaveColumnConfig(mergeValue);
                }

                // Every model gets the same Index value from 119, and LINQ OrderBy is stable, so
                // each list keeps the order in which columns were added: the types in their given
                // order, then each type's stored column order.
                var lockOrderByList = lockList.OrderBy(p => p.Index);
                var normalOrderByList = normalList.OrderBy(p => p.Index);

                List<ExColumnConfigModel> returnerList = new List<ExColumnConfigModel>();
                foreach (var item in lockOrderByList)
                {
                    returnerList.Add(item);
                }
                foreach (var item in normalOrderByList)
                {
                    returnerList.Add(item);
                }

                // Fixed columns lead the list and fixcount counts them. For example, with columns
                // A fixed, B normal and C fixed but hidden, the result is [A, B] with fixcount 1.
                fixcount = lockList.Count;
                return returnerList;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("LogHelper.Logging");
                log.Error("解析列配置数据报错!", ex);
                return new List<ExColumnConfigModel>();
            }
        }

        /// <summary>
        /// 获取所有配置
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig()
        {
            try
            {
                // The defaults are built once and reused as the base layout for every later call.
                if (mConfigValueDic == null)
                {
                    mConfigValueDic = InitColumn();
                }
                Dictionary<int, List<ExColumnConfigModel>> deserializeDic = AppConfig.Method.GetColumnConfig(154).Deserialize<Dictionary<int, List<ExColumnConfigModel>>>();
                // When the stored value yields null, the defaults are saved and the cached
                // dictionary itself is returned, not a copy.
                if (deserializeDic == null)
                {
                    SaveColumnConfig(mConfigValueDic);
                    return mConfigValueDic;
                }

                Dictionary<int, List<ExColumnConfigModel>> returnDic = new Dictionary<int, List<ExColumnConfigModel>>();
                // The result has only the default keys, so stored types without defaults are
                // dropped. Within a type, columns follow the default order, and a stored model
                // with the same Name replaces the default one. For example, defaults [A, B, C] and
                // stored [B', D] give [A, B', C], and D is dropped.
                foreach (var key in mConfigValueDic.Keys)
                {
                    returnDic[key] = new List<ExColumnConfigModel>();
                    var oriMergeDic = mConfigValueDic[key];
                    if (!deserializeDic.ContainsKey(key))
                    {
                        returnDic[key].AddRange(oriMergeDic);
                        continue;
                    }
                    var deserializeColumnModelList = deserializeDic[key];
                    foreach (var oriItem in oriMergeDic)
                    {
                        var find = deserializeColumnModelList.Find(item => item.Name == oriItem.Name);
                        if (find != null)
                        {
                            returnDic[key].Add(find);
                            continue;
                        }
                        returnDic[key].Add(oriItem);
                    }
                }
                return returnDic;
            }
            catch (Exception ex)
            {
                // On error this overload returns null, while the list overload returns an empty
                // list.
                ILog log = LogManager.GetLogger("LogHelper.Logging");
                log.Error("解析列配置数据报错!", ex);
                return null;
            }
        }

        /// <summary>
        /// 遍历所有默认配置,所有值加入到字典中
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<int, List<ExColumnConfigModel>> InitColumn()
        {
            // Builds a new dictionary on each call, so callers may change the result without
            // touching mConfigValueDicOld's lists.
            Dictionary<int, List<ExColumnConfigModel>> result = new Dictionary<int, List<ExColumnConfigModel>>();
            foreach (var item in mConfigValueDicOld.Keys)
            {
                ConverToIntKeyDic(item, mConfigValueDicOld[item], result);
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ConverToIntKeyDic(ColumnConfigEnum aEnum,List<ExColumnConfigModel> aModels ,Dictionary<int, List<ExColumnConfigModel>> aDics)
        {
            // Turns the enum key into its integer value and merges the models into that key's
            // list. A column is added only if no column with the same Name is already there, so
            // the first one wins. For example, models A, A (second copy), B give [A, B].
            int typeInt = (int)aEnum;
            if (!aDics.ContainsKey(typeInt))
            {
                aDics[typeInt] = new List<ExColumnConfigModel>();
            }
            // aModels must not be null.
            foreach (var item in aModels)
            {
                if (aDics[typeInt].Find(config => config.Name == item.Name) == null)
                {
                    ExColumnConfigModel exColumnConfigModel = new ExColumnConfigModel();
                    exColumnConfigModel.Copy(item);
                    aDics[typeInt].Add(exColumnConfigModel);
                }
            }
            return;
        }

        /// <summary>
        /// 根据类型获取默认配置
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<ExColumnConfigModel> GetModels(ColumnConfigEnum aEnum)
        {
            try
            {
                List<ExColumnConfigModel> models;
                // Returns null when the type has no defaults. GetColumnConfig then stores that
                // null under the type's key.
                if (!mConfigValueDicOld.TryGetValue(aEnum, out models))
                {
                    return null;
                }
                // Returns a new list, so the caller can put it into the merged map without sharing
                // the default list.
                return CopyList(models);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("LogHelper.Logging");
                log.Error("根据类型取得列配置报错! 类型：" + aEnum.ToString(), ex);
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<ExColumnConfigModel> CopyList(List<ExColumnConfigModel> aList)
        {
            // Each item is copied into a new model with Copy. A null aList throws from the
            // foreach, and GetModels catches and logs it.
            List<ExColumnConfigModel> returnerList = new List<ExColumnConfigModel>();
            foreach (var item in aList)
            {
                ExColumnConfigModel model = new ExColumnConfigModel();
                model.Copy(item);
                returnerList.Add(model);
            }
            return returnerList;
        }

        #endregion
    }
}
