/*
 * Batch-updates Android app detail editor rows for one account and reads single rows back by
 * component ID. AppChanged and UpdateBindType share one flow: resolve the account's database
 * index, split the ID list into sublists, and run a context object's per-sublist method through
 * Parallel.ForEach, returning the success count the context holds. Cancellation is checked before
 * and after the parallel run, and either check returns 0. The private helpers build editor
 * parameter arrays, test a row's EditorTag, and keep a JSON list of per-column validation errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 应用
    /// </summary>
    public partial class BComponentAndroidAppDetail
    {
        /// <summary>
        /// 应用信息
        /// </summary>
        /// <param name="aId">主键ID</param>
        /// <param name="accId">用户ID</param>
        /// <param name="AppInfo">应用信息</param>
        /// <param name="aProgress">进度条</param>
        /// <returns></returns>
        public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
        {
            // The context object carries everything the parallel workers share: progress, app
            // info, database index and the success counter.
            var context = new AppChangeContext();
            context.aProgress = aProgress;
            context.AppInfo = AppInfo;
            try
            {
                // A cancel requested before any work returns 0 without touching the database.
                if (context.aProgress != null && context.aProgress.IsCancel) { return 0; }
                context._Index = Helper.DBKeyHelper.GetDBIndex(accId);


                // Each sublist becomes one Parallel.ForEach iteration, so the split decides how
                // much work each worker does.
                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);


                // The counter is reset before the workers start, because the workers and the final
                // return both use this one field.
                context._SuccessCount = 0;
                Parallel.ForEach(_Ids, context.UpdateAppInfo);
                
                // A cancel seen after the run still returns 0, even if some sublists were already
                // written.
                if (context.aProgress != null && context.aProgress.IsCancel) { return 0; }

                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into 0, so callers cannot tell a failure from
                // a cancel or from zero successes. This includes the AggregateException that
                // Parallel.ForEach raises when a worker throws.
                Diagnostics.AppLogger.Logger.Error("[代码错误]更新应用创意错误" , ex);
                return 0;
            }

        }

        /// <summary>
        /// Follows the same flow as AppChanged, but the workers apply a binding level and a bind-ID
        /// string instead of app info.
        /// </summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            var context = new BindTypeContext();
            context.aProgress = aProgress;
            context.aBindLevel = aBindLevel;
            context.aBindIDs = aBindIDs;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel) { return 0; }
                context._Index = Helper.DBKeyHelper.GetDBIndex(accId);

                List<List<long>> _Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);


                context._SuccessCount = 0;
                Parallel.ForEach(_Ids, context.UpdateBindings);

                if (context.aProgress != null && context.aProgress.IsCancel) { return 0; }

                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error("[代码错误]更新应用创意绑定类型错误", ex);
                return 0;
            }

        }

        /// <summary>
        /// 生成给编辑表添加的 Parameters
        /// </summary>
        /// <param name="a">要改的列</param>
        /// <param name="b">改的值</param>
        /// <param name="e">标记 0:增加 1:修改</param>
        /// <param name="i">本地验证状态</param>
        /// <returns></returns>
        private static Parameters BuildEditParameters(Column a, object b, int e, string i = null)
        {
            ParameterArray ons = new ParameterArray();
            // The column and value go into the array first, and the fixed fields below are
            // appended after them.
            BTag.GetParameter(a, b, ref ons, true);
            //素材库关联应用需要选中素材时必填
            if (a.Name == HuiChuan.ComponentAndroidAppDetailEditor.MaterialLibRelations.Name)
            {
                // When the material-library relation column is edited, Appid and Channelid are
                // also sent as 0, so these fields are always present in that edit.
                ons.Add(HuiChuan.ComponentAndroidAppDetailEditor.Appid, (int?)0);
                ons.Add(HuiChuan.ComponentAndroidAppDetailEditor.Channelid, (int?)0);
            }
            if (e == 0)
            {
                // For an add (e == 0), the row gets EditorTag 2. A modify does not add the tag.
                ons.Add(HuiChuan.ComponentAndroidAppDetailEditor.EditorTag, (int?)2);
            }
            // LocalStatus is always appended, even when i is null.
            ons.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, i);
            return ons;
        }

        /// <summary>
        /// Appends to the caller's array and returns that same instance. Unlike
        /// BuildEditParameters, it leaves out LocalStatus and MaterialLibRelations when their
        /// arguments are null.
        /// </summary>
        private static Parameters AddStatusParameters(ParameterArray a, int b, string e = null, string i = null)
        {
            if (b == 0)
            {
                a.Add(HuiChuan.ComponentAndroidAppDetailEditor.EditorTag, (int?)2);
            }
            if (i != null)
            {
                a.Add(HuiChuan.ComponentAndroidAppDetailEditor.MaterialLibRelations, i);
            }
            if (e != null)
            {
                a.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, e);
            }
            return a;
        }




        /// <summary>
        /// Returns false only when EditorTag equals 0. The index argument is not read, and the int
        /// cast needs the stored value to be an int.
        /// </summary>
        private static bool HasEditorTag(DBIndex index, DataReaderItem item)
        {
            bool result = true;
            if ((int)item[HuiChuan.ComponentAndroidAppDetailEditor.EditorTag] == 0)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// This is the exact inverse of HasEditorTag and returns true only when EditorTag equals 0.
        /// </summary>
        private static bool HasNoEditorTag(DBIndex index, DataReaderItem item)
        {
            bool result = true;
            if ((int)item[HuiChuan.ComponentAndroidAppDetailEditor.EditorTag] != 0)
            {
                result = false;
            }
            return result;
        }

        private static string UpdateLocalStatus(ValidResult _ValidResult, List<LocalStatusModel> _ValidColumns,
            string _ValidColumn)
        {
            // The column name goes into the context so its RemoveAll predicates can match entries
            // against it.
            var context = new LocalStatusContext();
            context.ValidColumn = _ValidColumn;
            if (_ValidResult != null)
            {
                if (_ValidColumns == null)
                {
                    _ValidColumns = new List<LocalStatusModel>();
                }
                else
                {
                    // An existing entry for this column is removed before the new one is added, so
                    // a column keeps at most one current error code.
                    _ValidColumns.RemoveAll(context.IsValidColumnName);
                }

                _ValidColumns.Add(new LocalStatusModel()
                {
                    ColumnName = context.ValidColumn,
                    ErrorCode = _ValidResult.ErrorCode
                });
            }
            else
            {
                if (_ValidColumns != null)
                {
                    // With no validation result, matching entries are dropped. The caller's list
                    // is changed in place in both branches.
                    _ValidColumns.RemoveAll(context.IsValidColumnEntry);
                }
            }

            if (_ValidColumns == null || _ValidColumns.Count == 0)
            {
                // When no errors remain, the result is an empty string, not an empty JSON array.
                return "";
            }
            else
            {
                return MyJson.SerializeObject(_ValidColumns, "");
            }
        }


        public static DataReaderItem? GetAndroidApps(long aAccID, long aIdeaID)
        {
            try
            {
                // Only these columns are read, so callers must not expect other fields on the
                // returned item.
                var columns = new List<SqlColumn>()
                {
                    HuiChuan.ComponentAndroidAppDetailEditor.Appid, //应用ID
                    HuiChuan.ComponentAndroidAppDetailEditor.Appname, //应用名称
                    HuiChuan.ComponentAndroidAppDetailEditor.Apppic, //应用图片
                    HuiChuan.ComponentAndroidAppDetailEditor.Appdownloadurl, //APP下载（APK）
                    HuiChuan.ComponentAndroidAppDetailEditor.Appversionname, //应用版本名称
                    HuiChuan.ComponentAndroidAppDetailEditor.Appdeveloper, //开发者名称
                    HuiChuan.ComponentAndroidAppDetailEditor.Apppermission, //应用权限网页链接
                    HuiChuan.ComponentAndroidAppDetailEditor.Appprivacy,
                    HuiChuan.ComponentAndroidAppDetailEditor.EditorTag,      //修改标识
                    HuiChuan.ComponentAndroidAppDetailEditor.MaterialLibRelations //素材库关联
                };
                //生成数据库操作语句
                var cmd = HuiChuan.ComponentAndroidAppDetailEditor.Select(columns.ToArray());
                cmd.WhereBuilder = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == aIdeaID;
                // The database index comes from the account ID, so the same component ID can
                // resolve to different databases for different accounts.
                DataReader reader = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(aAccID));
                if (reader == null || reader.Count == 0)
                {
                    return null;
                }
                else
                {
                    // Only the first matching row is returned, even if several rows share the
                    // component ID.
                    return reader.Read().FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and yields null, the same result as finding no row.
                Diagnostics.AppLogger.Logger.Error("[代码错误]获取App信息失败", e);
                return null;
            }
        }

        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            var _Index = Helper.DBKeyHelper.GetDBIndex(aAccId);
            // Select() with no columns is used here, unlike GetAndroidApps, which lists its
            // columns. Exceptions are not caught in this method.
            var cmd = HuiChuan.ComponentAndroidAppDetailEditor.Select();
            cmd.WhereBuilder =
                HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == aComponentID;
            var getItem = cmd.ExecuteDataReader(_Index).Read();
            if (getItem != null)
            {
                // Read can return an empty sequence; in that case null is returned below.
                var items = getItem.ToList();
                if (items.Count > 0)
                {
                    return items.First();
                }
            }
            return null;
        }

        public static SqlColumn[] SelectedColumn
        {
            // Getting and setting both go straight to the static DefaultColumns, so setting this
            // changes the columns seen by every caller.
            get { return DefaultColumns; }
            set { DefaultColumns = value; }
        }
    }
    
}
