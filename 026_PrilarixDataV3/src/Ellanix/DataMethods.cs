/*
 * Reads and writes the client's local data through the MainDatabase table objects. Each public
 * method builds insert, update, delete or select commands for one table and runs them against the
 * index from GetDBIndex. The private ModelToParameterArray overloads and the Format*Modal helpers
 * map a model to column/value pairs, so a table's insert and update paths share one mapping. User
 * settings all go through GetUserConfig and SetUserConfig, which key one UserConfig value by an
 * operation type and a product id; many small typed getters and setters sit on top of that pair.
 * Methods that need several commands pass them as one array to Operation.ExecuteNonQuery. The
 * static _reportConfig caches report settings between ReportConfig and the two report setters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;
using EProduct = QuaveNor.EProduct;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using MaterialReportItem = QuaveNor.Ellanix.V4.MaterialReportItem;
using AnxinReportItem = QuaveNor.Ellanix.V4.AnxinReportItem;
using HistoryTaskItem = QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem;
using TaskRecordItem = QuaveNor.Ellanix.TaskRecord.TaskRecordItem;
using TextItemRsp = QuaveNor.Ellanix.Material.TextItemRsp;
using TagEditItem = QuaveNor.Ellanix.Material.TagEditItem;
using TextSetTextTagItem = QuaveNor.Ellanix.Material.TextSetTextTagItem;
using TextSetTextTagRsp = QuaveNor.Ellanix.Material.TextSetTextTagRsp;

namespace Prilarix.Data.V3.Ellanix
{
    public partial class DataMethods
    {
        /// <summary>
        /// Static, so every instance shares it. SetReportSetEvent and SetBReportSetEvent both
        /// overwrite it, and ReportConfig fills it lazily the first time it is read.
        /// </summary>
        private static MReportConfig _reportConfig;

        #region 素材裁剪关系

        /// <summary>
        /// 获取素材裁剪关系
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="type"></param>
        /// <param name="sourceMd5"></param>
        /// <returns></returns>
        public string GetSmartCropRelation(EPlatform plat, int type, string sourceMd5)
        {
            // Only TargetMd5 is selected, so ExecuteScalar below yields that one column from the
            // first matching row.
            var command = MainDatabase.SmartCropRelation.Select(MainDatabase.SmartCropRelation.TargetMd5);
            // A row matches only when source hash, platform id and relation type all agree; the &
            // operators join the three conditions with AND.
            command.WhereBuilder = MainDatabase.SmartCropRelation.SourceMd5 == sourceMd5 &
                                   MainDatabase.SmartCropRelation.PlatId == (int)plat & MainDatabase.SmartCropRelation.Type == type;

            var result = command.ExecuteScalar(GetDBIndex());
            // When no row matches and ExecuteScalar yields null, the ?. operator returns null
            // instead of throwing, so callers must read null as "no relation recorded".
            return result?.ToString();
        }

        /// <summary>
        /// 添加视频/图片重复/原图-裁剪副本关系记录
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="type"></param>
        /// <param name="sourceMd5"></param>
        /// <param name="targetMd5"></param>
        /// <returns></returns>
        public int AddSmartCropRelation(EPlatform plat, int type, string sourceMd5, string targetMd5)
        {
            // Inserts one row built by the four-argument mapping overload and returns the affected
            // row count from ExecuteNonQuery.
            var command = MainDatabase.SmartCropRelation.Insert(
                ModelToParameterArray(plat, type, sourceMd5, targetMd5));
            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// Maps the four relation values to SmartCropRelation columns. plat is passed as the enum
        /// value here, while GetSmartCropRelation compares PlatId with (int)plat.
        /// </summary>
        private Parameters ModelToParameterArray(EPlatform plat, int type, string sourceMd5, string targetMd5)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.SmartCropRelation.PlatId, plat);
            parameters.Add(MainDatabase.SmartCropRelation.Type, type);
            parameters.Add(MainDatabase.SmartCropRelation.SourceMd5, sourceMd5);
            parameters.Add(MainDatabase.SmartCropRelation.TargetMd5, targetMd5);

            return parameters;
        }

        #endregion

        #region 目录任务管理

        /// <summary>
        /// 添加目录任务
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int ListEvent(params HistoryTaskItem[] datas)
        {
            // Collects only this level's items. Children are written by the recursive call below,
            // never added to this list.
            var ts = new List<HistoryTaskItem>();
            foreach (var data in datas)
            {
                // An item with no TaskId is skipped together with its whole subtree, because the
                // child recursion comes after this check.
                if (string.IsNullOrEmpty(data.TaskId))
                    continue;
                // Each child level is inserted by its own Insert command before this level's rows
                // are written. The recursive call's row count is discarded, so the value returned
                // covers only the items at this level.
                if (data.Children != null)
                    ListEvent(data.Children.ToArray());
                ts.Add(data);
            }

            // An empty batch returns 0 without building an insert, for example when every item
            // lacks a TaskId.
            if (ts.Count <= 0) return 0;
            // All kept items go into one multi-row insert. ts.Select(ModelToParameterArray) picks
            // the HistoryTaskItem overload from the element type.
            var command = MainDatabase.HistoryTask.Insert(ts.Select(ModelToParameterArray).ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// 修改目录任务
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int EditEvent(params HistoryTaskItem[] datas)
        {
            // Builds one UpdateIgnoreNull per item and runs them all in one call. No where
            // condition is passed here, unlike AsynEditEvent, which limits each update to TaskId
            // == data.TaskId.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.HistoryTask.UpdateIgnoreNull(ModelToParameterArray(d))).ToArray());
        }

        /// <summary>
        /// 异步更新目录任务
        /// </summary>
        /// <param name="datas"></param>
        public void AsynEditEvent(params HistoryTaskItem[] datas)
        {
            // Each item gets its own asynchronous update, so the method returns before the writes
            // finish and reports no count.
            foreach (var data in datas)
            {
                Operation.AsyncExecuteNonQuery(GetDBIndex(), MainDatabase.HistoryTask.UpdateIgnoreNull(ModelToParameterArray(data),
                    MainDatabase.HistoryTask.TaskId == data.TaskId));
            }
        }

        /// <summary>
        /// 删除目录任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int DeleteEvent(string taskId, bool isParent = true)
        {
            // With isParent true, the delete also removes rows whose ParentTaskId equals taskId,
            // which reaches direct children only. With false, only the row with that TaskId is
            // removed.
            var command = MainDatabase.HistoryTask.Delete(isParent ? MainDatabase.HistoryTask.TaskId == taskId | MainDatabase.HistoryTask.ParentTaskId == taskId : MainDatabase.HistoryTask.TaskId == taskId);

            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// Maps every HistoryTask column. State is stored as its int value, and the result feeds
        /// both the insert path and the two update paths.
        /// </summary>
        private Parameters ModelToParameterArray(HistoryTaskItem model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.HistoryTask.Plat, model.Plat);
            parameters.Add(MainDatabase.HistoryTask.AccountId, model.AccountId);
            parameters.Add(MainDatabase.HistoryTask.TaskId, model.TaskId);
            parameters.Add(MainDatabase.HistoryTask.ParentTaskId, model.ParentTaskId);
            parameters.Add(MainDatabase.HistoryTask.State, (int)model.State);
            parameters.Add(MainDatabase.HistoryTask.CreateTime, model.CreateTime);
            parameters.Add(MainDatabase.HistoryTask.CompleteTime, model.CompleteTime);
            parameters.Add(MainDatabase.HistoryTask.TaskName, model.TaskName);
            parameters.Add(MainDatabase.HistoryTask.TaskType, model.TaskType);
            parameters.Add(MainDatabase.HistoryTask.TaskDetail, model.TaskDetail);
            parameters.Add(MainDatabase.HistoryTask.ErrorLogPath, model.ErrorLogPath);
            parameters.Add(MainDatabase.HistoryTask.TaskText, model.TaskText);
            parameters.Add(MainDatabase.HistoryTask.TaskTypeDesc, model.TaskTypeDesc);
            parameters.Add(MainDatabase.HistoryTask.ShowCancel, model.ShowCancel);
            parameters.Add(MainDatabase.HistoryTask.Product, model.Product);
            parameters.Add(MainDatabase.HistoryTask.SubTitle, model.SubTitle);
            parameters.Add(MainDatabase.HistoryTask.RunType, model.RunType);
            return parameters;
        }

        #endregion

        #region 任务历史查询记录管理

        /// <summary>
        /// 添加任务历史查询记录
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int ListEvent(params TaskRecordItem[] datas)
        {
            // One multi-row insert of all records with no filtering. The element type picks the
            // TaskRecordItem overload of ModelToParameterArray.
            var command = MainDatabase.TaskRecord.Insert(datas.Select(ModelToParameterArray).ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// 修改任务历史查询记录
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int EditEvent(params TaskRecordItem[] datas)
        {
            // A record is identified by five parts: Product, Plat, AccountId, TaskType and
            // RunType. Each item updates the rows that match its own key, and all the updates run
            // in one ExecuteNonQuery call.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.TaskRecord.UpdateIgnoreNull(ModelToParameterArray(d),
                                                                MainDatabase.TaskRecord.Product == (int)d.Product &
                                                                MainDatabase.TaskRecord.Plat == (int)d.Plat &
                                                                MainDatabase.TaskRecord.AccountId == d.AccountId &
                                                                MainDatabase.TaskRecord.TaskType == (int)d.TaskType &
                                                                MainDatabase.TaskRecord.RunType == (int)d.RunType)).ToArray());
        }

        /// <summary>
        /// 异步更新任务历史查询记录
        /// </summary>
        /// <param name="datas"></param>
        public void AsynEditEvent(params TaskRecordItem[] datas)
        {
            // Uses the same five-part key as EditEvent, but each update is queued asynchronously
            // and nothing is returned.
            foreach (var data in datas)
            {
                Operation.AsyncExecuteNonQuery(GetDBIndex(), MainDatabase.TaskRecord.UpdateIgnoreNull(ModelToParameterArray(data),
                    MainDatabase.TaskRecord.Product == (int)data.Product & MainDatabase.TaskRecord.Plat == (int)data.Plat &
                        MainDatabase.TaskRecord.AccountId == data.AccountId & MainDatabase.TaskRecord.TaskType == (int)data.TaskType &
                        MainDatabase.TaskRecord.RunType == (int)data.RunType));
            }
        }

        /// <summary>
        /// 删除任务历史查询记录
        /// </summary>
        /// <param name="product"></param>
        /// <param name="plat"></param>
        /// <param name="accountId"></param>
        /// <param name="taskType"></param>
        /// <param name="runType"></param>
        /// <returns></returns>
        public int DeleteEvent(EProduct product, QuaveNor.EPlatform plat, long accountId, ETaskType taskType, ERunType runType)
        {
            // Deletes by the same five-part key used for updates, so all rows that share that key
            // are removed together.
            var command = MainDatabase.TaskRecord.Delete(MainDatabase.TaskRecord.Product == (int)product & MainDatabase.TaskRecord.Plat == (int)plat &
                MainDatabase.TaskRecord.AccountId == accountId & MainDatabase.TaskRecord.TaskType == (int)taskType &
                MainDatabase.TaskRecord.RunType == (int)runType);

            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// Maps the TaskRecord columns, key columns included. On update, the key columns are
        /// written with the same values the where clause matched on.
        /// </summary>
        private Parameters ModelToParameterArray(TaskRecordItem model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.TaskRecord.Plat, model.Plat);
            parameters.Add(MainDatabase.TaskRecord.AccountId, model.AccountId);
            parameters.Add(MainDatabase.TaskRecord.AccountName, model.AccountName);
            parameters.Add(MainDatabase.TaskRecord.UpdateTime, model.UpdateTime);
            parameters.Add(MainDatabase.TaskRecord.CreateTime, model.CreateTime);
            parameters.Add(MainDatabase.TaskRecord.CompleteTime, model.CompleteTime);
            parameters.Add(MainDatabase.TaskRecord.TaskType, model.TaskType);
            parameters.Add(MainDatabase.TaskRecord.State, (int)model.State);
            parameters.Add(MainDatabase.TaskRecord.Product, model.Product);
            parameters.Add(MainDatabase.TaskRecord.RunType, model.RunType);
            parameters.Add(MainDatabase.TaskRecord.Tag, model.Tag);
            return parameters;
        }

        #endregion

        #region 用户配置

        /// <summary>
        /// 获取查询数据弹窗不再显示 开关
        /// </summary>
        /// <returns></returns>
        public bool GetShowRoleSelectEvent()
        {
            // The switch is stored as the text "1" or "0". Only a stored value that converts to 1
            // reads as true.
            return GetUserConfig(ConfigOperType.ShowRoleSelect).ToInt() == 1;
        }

        /// <summary>
        /// 设置查询数据弹窗不再显示 开关
        /// </summary>
        /// <param name="data">1：不再显示</param>
        /// <returns></returns>
        public bool SetShowRoleSelectEvent(bool data)
        {
            // Writes "1" for true and "0" for false, the form the getter compares against 1.
            return SetUserConfig(ConfigOperType.ShowRoleSelect, data ? "1" : "0");
        }

        /// <summary>
        /// 获取 下载数据 清除原文件 开关
        /// </summary>
        /// <returns></returns>
        public bool GetDownDataClearFlagEvent()
        {
            // Uses the same 1/0 encoding as the role-select switch, under the DownDataClearFlag
            // key with product id 0.
            return GetUserConfig(ConfigOperType.DownDataClearFlag).ToInt() == 1;
        }

        /// <summary>
        /// 设置 下载数据 清除原文件 开关
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetDownDataClearFlagEvent(bool data)
        {
            return SetUserConfig(ConfigOperType.DownDataClearFlag, data ? "1" : "0");
        }

        /// <summary>
        /// 获取报表统计设置
        /// </summary>
        /// <returns></returns>
        public MReportConfig GetReportSetEvent()
        {
            // Reads the JSON text stored under ReportSet and deserializes it. ?.ToString() passes
            // null on when no row exists.
            var result = MyJson.Deserialize<MReportConfig>(GetUserConfig(ConfigOperType.ReportSet)?.ToString());

            // 关掉环比，重置环比日期
            if (result != null && !result.isMomRatio)
            {
                // When isMomRatio is false, both compare dates are cleared so that saved
                // comparison ranges do not reach callers. For example, a stored config with
                // isMomRatio false and a startCompareDate set comes back with both dates null.
                result.startCompareDate = null;
                result.endCompareDate = null;
            }

            // The result is not put into _reportConfig here; only ReportConfig and the two setters
            // assign the cache.
            return result;
        }

        /// <summary>
        /// 设置报表统计
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetReportSetEvent(MReportConfig data)
        {
            // The assignment inside the argument updates the shared cache before serializing, so
            // ReportConfig returns this object even if the write reports false.
            return SetUserConfig(ConfigOperType.ReportSet, MyJson.SerializeObject(_reportConfig = data));
        }

        /// <summary>
        /// 获取B报表统计设置
        /// </summary>
        /// <returns></returns>
        public MReportConfig GetBReportSetEvent()
        {
            // Same flow as GetReportSetEvent, but under the BReportSet key; the compare dates are
            // cleared the same way.
            var result = MyJson.Deserialize<MReportConfig>(GetUserConfig(ConfigOperType.BReportSet)?.ToString());

            // 关掉环比，重置环比日期
            if (result != null && !result.isMomRatio)
            {
                result.startCompareDate = null;
                result.endCompareDate = null;
            }

            return result;
        }

        /// <summary>
        /// 设置B报表统计
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetBReportSetEvent(MReportConfig data)
        {
            // Also assigns _reportConfig, so after the B settings are saved, ReportConfig returns
            // this B object rather than the one stored under ReportSet.
            return SetUserConfig(ConfigOperType.BReportSet, MyJson.SerializeObject(_reportConfig = data));
        }

        /// <summary>
        /// 获取选择团队ID
        /// </summary>
        /// <returns></returns>
        public List<long> GetSelOrgSetEvent()
        {
            // The stored value is the JSON written by SetSelOrgSetEvent; for example, the text
            // [12,34] gives a list of two ids.
            var result = MyJson.Deserialize<List<long>>(GetUserConfig(ConfigOperType.SelOrgs)?.ToString());

            return result;
        }

        /// <summary>
        /// 设置选择团队ID
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetSelOrgSetEvent(List<long> data)
        {
            // Serializes the whole list to JSON text under SelOrgs, using product id 0.
            return SetUserConfig(ConfigOperType.SelOrgs, MyJson.SerializeObject(data));
        }

        /// <summary>
        /// 获取追投报表统计设置
        /// </summary>
        /// <returns></returns>
        public MaterialReportItem GetMaterialReportConfigEvent()
        {
            // Reads JSON stored under MaterialReportConfig with product id 0. No defaults or date
            // clearing are applied, unlike the two report getters.
            var result = MyJson.Deserialize<MaterialReportItem>(GetUserConfig(ConfigOperType.MaterialReportConfig)?.ToString());
            return result;
        }

        /// <summary>
        /// 设置追投报表统计
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetMaterialReportConfigEvent(MaterialReportItem data)
        {
            // Serializes the whole item; the getter above reads it back unchanged.
            return SetUserConfig(ConfigOperType.MaterialReportConfig, MyJson.SerializeObject(data));
        }

        /// <summary>
        /// 获取时间段报表统计设置
        /// </summary>
        /// <returns></returns>
        public AnxinReportItem GetAnxinReportConfigEvent()
        {
            // Same read pattern as the material report, under the AnxinReportConfig key.
            var result = MyJson.Deserialize<AnxinReportItem>(GetUserConfig(ConfigOperType.AnxinReportConfig)?.ToString());
            return result;
        }

        /// <summary>
        /// 设置时间段报表统计
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetAnxinReportConfigEvent(AnxinReportItem data)
        {
            return SetUserConfig(ConfigOperType.AnxinReportConfig, MyJson.SerializeObject(data));
        }

        /// <summary>
        /// 获取导出路径
        /// </summary>
        /// <returns></returns>
        public string GetExportPathEvent()
        {
            // Falls back to the user's desktop folder when no path is stored or the stored folder
            // no longer exists on disk.
            var path = GetUserConfig(ConfigOperType.ExportPath)?.ToString();
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            return path;
        }

        /// <summary>
        /// The signed-in user's id as the tracking calls send it (DataCache.UserId, 0 when no session).
        /// </summary>
        public string GetUserIDEvent()
        {
            return DataCache.UserId.ToString();
        }

        /// <summary>
        /// 设置导出目录
        /// </summary>
        /// <param name="data"></param>
        public void SetExportPathEvent(string data)
        {
            // Empty or nonexistent paths are ignored without error, so only folders that exist at
            // save time are stored. The getter checks again because a folder can be removed later.
            if (string.IsNullOrEmpty(data) || !Directory.Exists(data))
                return;
            SetUserConfig(ConfigOperType.ExportPath, data);
        }

        /// <summary>
        /// 获取任务文件路径
        /// </summary>
        /// <returns></returns>
        public string GetOpenPathEvent(int product = 0)
        {
            // Unlike the export path, the open path is stored per product id (default 0). Its
            // fallback is DesktopDirectory, the physical desktop folder.
            var path = GetUserConfig(ConfigOperType.OpenPath, product)?.ToString();
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            return path;
        }

        /// <summary>
        /// 设置任务文件路径
        /// </summary>
        /// <param name="data"></param>
        public void SetOpenPathEvent(string data, int product = 0)
        {
            // Same existence check as SetExportPathEvent, but written under the given product id.
            if (string.IsNullOrEmpty(data) || !Directory.Exists(data))
                return;
            SetUserConfig(ConfigOperType.OpenPath, data, product);
        }

        /// <summary>
        /// 获取列表配置
        /// </summary>
        /// <returns></returns>
        public string GetColumnConfig(int productid)
        {
            // Column settings are kept per product id as opaque text; the result is null when
            // nothing is stored.
            var config = GetUserConfig(ConfigOperType.ColumnConfig, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// 设置列表配置
        /// </summary>
        /// <returns></returns>
        public bool SetColumnConfig(int productid, string value)
        {
            // Returns true when the insert in SetUserConfig affected at least one row.
            return SetUserConfig(ConfigOperType.ColumnConfig, value, productid);
        }

        /// <summary>
        /// 获取当前团队
        /// </summary>
        /// <returns></returns>
        public string GetCurrentOrgEvent()
        {
            // Product id 0 is passed explicitly, so the current team is one value shared by all
            // products.
            var orgid = GetUserConfig(ConfigOperType.CurrentOrgId, 0)?.ToString();
            return orgid;
        }

        /// <summary>
        /// 设置当前团队
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetCurrentOrgEvent(string data)
        {
            return SetUserConfig(ConfigOperType.CurrentOrgId, data, 0);
        }

        /// <summary>
        /// Loads the report settings lazily: first from the shared cache, then from the stored
        /// ReportSet JSON, and last from built-in defaults, which are cached as well.
        /// </summary>
        public MReportConfig ReportConfig
        {
            get
            {
                // A stored config is loaded only while the cache is empty. Once the cache is set,
                // later database changes are not read again here.
                if (_reportConfig == null) _reportConfig = GetReportSetEvent();
                // The default range runs from eight days ago to yesterday at the current time of
                // day. For example, read on day 10 it spans day 2 to day 9, with device 0 and no
                // ratio comparison.
                return _reportConfig ?? (_reportConfig = new MReportConfig()
                {
                    device = 0,
                    startDate = DateTime.Now.AddDays(-8),
                    endDate = DateTime.Now.AddDays(-1),
                    isMomRatio = false
                });
            }
        }

        /// <summary>
        /// 获取草稿数据
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        public string GetDraftConfigEvent(int productid)
        {
            // Drafts are per-product text stored under the DradtConfig key, spelled as it stands.
            var config = GetUserConfig(ConfigOperType.DradtConfig, productid)?.ToString();
            return config;
        }
        /// <summary>
        /// 保存草稿数据
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetDraftConfigEvent(int productid, string value)
        {
            // Stores the draft text under the same key and product id that GetDraftConfigEvent
            // reads.
            return SetUserConfig(ConfigOperType.DradtConfig, value, productid);
        }
        /// <summary>
        /// 保存临时数据到本地
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetSmartCreatTempEvent(int productid, string value)
        {
            // Five temporary-data keys each keep their own per-product text: SmartCreatTemp,
            // SmartCreatPlanTemp, SmartCreatTargetTemp, SmartCreatIdeaTemp and
            // SmartCreatStrategyTemp.
            return SetUserConfig(ConfigOperType.SmartCreatTemp, value, productid);
        }

        /// <summary>
        /// 获取本地保存的临时数据
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        public string GetSmartCreatTempEvent(int productid)
        {
            // Returns the stored text as is, or null when no row matches this product id.
            var config = GetUserConfig(ConfigOperType.SmartCreatTemp, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// 保存计划临时数据到本地
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetSmartCreatPlanTempEvent(int productid, string value)
        {
            // Plan data has its own key, separate from the general temporary data above.
            return SetUserConfig(ConfigOperType.SmartCreatPlanTemp, value, productid);
        }

        /// <summary>
        /// 获取本地保存的计划数据
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        public string GetSmartCreatPlanTempEvent(int productid)
        {
            // Reads back the plan text for this product, or null when none is stored.
            var config = GetUserConfig(ConfigOperType.SmartCreatPlanTemp, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// 保存单元临时数据到本地
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetSmartCreatTargetTempEvent(int productid, string value)
        {
            // Target data uses its own key, so saving it leaves the plan and general entries
            // alone.
            return SetUserConfig(ConfigOperType.SmartCreatTargetTemp, value, productid);
        }

        /// <summary>
        /// 获取本地保存的单元数据
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        public string GetSmartCreatTargetTempEvent(int productid)
        {
            // Returns the target text for this product, or null when none matches.
            var config = GetUserConfig(ConfigOperType.SmartCreatTargetTemp, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// Reads the idea-stage text stored per product id.
        /// </summary>
        public string GetSmartCreatIdeaTempEvent(int productid)
        {
            var config = GetUserConfig(ConfigOperType.SmartCreatIdeaTemp, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// Writes the idea-stage text under SmartCreatIdeaTemp for this product.
        /// </summary>
        public bool SetSmartCreatIdeaTempEvent(int productid, string value)
        {
            return SetUserConfig(ConfigOperType.SmartCreatIdeaTemp, value, productid);
        }

        /// <summary>
        /// Writes the strategy-stage text under SmartCreatStrategyTemp for this product.
        /// </summary>
        public bool SetSmartCreatStrategyTempEvent(int productid, string value)
        {
            return SetUserConfig(ConfigOperType.SmartCreatStrategyTemp, value, productid);
        }

        /// <summary>
        /// Reads the strategy-stage text, or null when none is stored.
        /// </summary>
        public string GetSmartCreatStrategyTempEvent(int productid)
        {
            var config = GetUserConfig(ConfigOperType.SmartCreatStrategyTemp, productid)?.ToString();
            return config;
        }

        /// <summary>
        /// 删除本地数据
        /// </summary>
        /// <param name="product"></param>
        /// <param name="plat"></param>
        public bool DeleteDB(int product, int plat)
        {
            var result = false;

            // Only plat values 6 and 7 go further; any other platform returns false before the run
            // marker is read or written.
            if (plat != 7 && plat != 6) return result; // 现在只有 快手，小红书 需要删除
            try
            {
                // IsRunDeleteDB works as a run-once marker per product: any stored value, whatever
                // its text, means the cleanup already ran.
                var isrun = GetUserConfig(ConfigOperType.IsRunDeleteDB, product);
                // Returning here still runs the finally block, so the marker is written again.
                if (isrun != null) return false;

                // Any exception from the deletion is caught and ignored, so the method still
                // writes the marker and returns.
                FileManager.DeleteDirectory("");
            }
            catch (Exception)
            {
            }
            finally
            {
                // The marker is written on every path past the platform check (success, exception,
                // or an existing marker), so a later call for this product stops at the check
                // above once the write succeeds.
                SetUserConfig(ConfigOperType.IsRunDeleteDB, "1", product);
            }

            return result;
        }

        #endregion

        #region 实用方法

        /// <summary>
        /// Every command in this class runs against this index, so pointing the class at another
        /// database means changing only this method.
        /// </summary>
        private DBIndex GetDBIndex()
        {
            return MainDatabase.GetDBIndex();
        }

        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <returns></returns>
        private object GetUserConfig(ConfigOperType type, int productid = 0)
        {
            // Reads the single OperValue column. ExecuteScalar returns it from the first matching
            // row, or null when the type/product pair has no row.
            var command = MainDatabase.UserConfig.Select(MainDatabase.UserConfig.OperValue);
            // Both the operation type and the product id must match. Product 0 is the shared slot
            // used by the settings that take no product.
            command.WhereBuilder = MainDatabase.UserConfig.OperType == (int)type & MainDatabase.UserConfig.ProductId == productid;

            return command.ExecuteScalar(GetDBIndex());
        }

        private bool SetUserConfig(ConfigOperType type, string data, int productid = 0)
        {
            // Each call issues an insert of product id, type and value, passed as == expressions.
            // No select or update is made first.
            var command = MainDatabase.UserConfig.Insert(
                MainDatabase.UserConfig.ProductId == productid,
                MainDatabase.UserConfig.OperType == (int)type,
                MainDatabase.UserConfig.OperValue == data
            );
            // Success means at least one row was affected; zero rows gives false.
            return command.ExecuteNonQuery(GetDBIndex()) > 0;
        }

        #endregion
        #region 素材名称与上传视频
        /// <summary>
        /// All names go into one multi-row insert. Unlike the history-task ListEvent, there is no
        /// empty-batch check, so an empty array still reaches Insert.
        /// </summary>
        public int ListMaterialEvent(MaterialName[] datas)
        {
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(ModelToParameterArray(data));
            }
            var command = MainDatabase.MaterialNames.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }
        /// <summary>
        /// Every column is added with false as the third argument, the value the TextItemRsp
        /// mapping passes on its insert path.
        /// </summary>
        private ParameterArray ModelToParameterArray(MaterialName model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.MaterialNames.MD5, model.MD5, false);
            parameters.Add(MainDatabase.MaterialNames.Plat, model.Plat, false);
            parameters.Add(MainDatabase.MaterialNames.Material_Name, model.Material_Name, false);
            return parameters;
        }
        /// <summary>
        /// Records source and target MD5 pairs per account and platform in one multi-row insert,
        /// with no empty-batch check.
        /// </summary>
        public int UploadVideoMaterialEvent(UploadVideoMaterial[] datas)
        {
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(ModelToParameterArray(data));
            }
            var command = MainDatabase.UploadVideoItem.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }
        private ParameterArray ModelToParameterArray(UploadVideoMaterial model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.UploadVideoItem.AccountId, model.AccountId, false);
            parameters.Add(MainDatabase.UploadVideoItem.SMd5, model.SMd5, false);
            parameters.Add(MainDatabase.UploadVideoItem.Plat, model.Plat, false);
            parameters.Add(MainDatabase.UploadVideoItem.TMd5, model.TMd5, false);
            return parameters;
        }


        #endregion

        #region 文本
        /// <summary>
        /// 文本列表
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TextListEvent(params TextItemRsp[] datas)
        {
            // Commands run in list order in one ExecuteNonQuery call. The first removes every tag
            // relation of the incoming article ids, so relations are rebuilt from data.Tags. For
            // example, ids 5 and 9 with tags {1,2} and none give rows (5,1) and (5,2) and nothing
            // for 9.
            var cmds = new List<Command>();
            //删除旧数据
            cmds.Add(MainDatabase.ArticleTagRelation.Delete(MainDatabase.ArticleTagRelation.ArticleId == datas.Select(x => x.Id).ToArray()));
            //添加
            var list = new List<Parameters>();
            // Relation rows for all texts are gathered here and added as a single InsertOrIgnore
            // after the loop.
            var tagRelationInsert = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(ModelToParameterArray(data));
                // A text with no tags adds no relation rows, but the earlier delete still applies,
                // so it ends up with no relations.
                if (data.Tags != null && data.Tags.Count > 0)
                {
                    // Reuses the TextSetTextTagItem mapping, which yields one ArticleId/TagId row
                    // per tag id.
                    tagRelationInsert.AddRange(ModelToParameterArray(new TextSetTextTagItem()
                    {
                        MaterialId = data.Id,
                        TagIds = data.Tags
                    }));
                }
            }
            // Skips the relation command when no text carries tags, so no empty insert is added.
            if (tagRelationInsert.Any())
                cmds.Add(MainDatabase.ArticleTagRelation.InsertOrIgnore(tagRelationInsert.ToArray()));
            // The articles themselves are inserted last, after their relations. The result is
            // whatever Operation.ExecuteNonQuery returns for the whole batch.
            cmds.Add(MainDatabase.Article.Insert(list.ToArray()));
            var result = Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
            return result;
        }
        /// <summary>
        /// 文本编辑
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TextEditEvent(params TextItemRsp[] datas)
        {
            // Uses plain Update with isUpdate true; each row is matched by Article.Id.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.Article.Update(ModelToParameterArray(d, true),
                                                                MainDatabase.Article.Id == d.Id)).ToArray());
        }
        /// <summary>
        /// 文本删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TextDeleteEvent(params long[] datas)
        {
            var cmds = new List<Command>();
            // An empty id array passes null as the condition, and the relation delete below does
            // the same.
            cmds.Add(MainDatabase.Article.Delete(datas.Length == 0 ? null : MainDatabase.Article.Id == datas));
            cmds.Add(MainDatabase.ArticleTagRelation.Delete(datas.Length == 0 ? null : MainDatabase.ArticleTagRelation.ArticleId == datas));
            // Articles and their tag relations are deleted in one batch call, both matched on the
            // same id list.
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }
        /// <summary>
        /// isUpdate is forwarded as the third Add argument for each column. Inserts pass false,
        /// while TextEditEvent and the relation methods pass true.
        /// </summary>
        private ParameterArray ModelToParameterArray(TextItemRsp model, bool isUpdate = false)
        {
            var parameters = new ParameterArray();
            // Id is added even on update, where the row is also selected by Id in the where
            // clause.
            parameters.Add(MainDatabase.Article.Id, model.Id, isUpdate);

            parameters.Add(MainDatabase.Article.Text, model.Text, isUpdate);
            parameters.Add(MainDatabase.Article.UpdateTime, model.UTime, isUpdate);
            return parameters;
        }
        #endregion

        #region 文本标签
        /// <summary>
        /// 文本标签列表
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TagListEvent(params TagEditItem[] datas)
        {
            // One parameter set per tag, all sent in a single multi-row insert.
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(ModelToParameterArray(data));
            }
            var command = MainDatabase.ArticleTag.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }
        /// <summary>
        /// 文本标签编辑
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TagEditEvent(params TagEditItem[] datas)
        {
            // Tags are matched by TagId through UpdateIgnoreNull, while the new-tag edit further
            // down uses plain Update.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.ArticleTag.UpdateIgnoreNull(ModelToParameterArray(d),
                                                                MainDatabase.ArticleTag.Id == d.TagId)).ToArray());
        }
        /// <summary>
        /// 文本标签删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TagDeleteEvent(params long[] datas)
        {
            var cmds = new List<Command>();
            // Removing a tag also removes its article relations in the same batch, matched on
            // TagId.
            cmds.Add(MainDatabase.ArticleTag.Delete(datas.Length == 0 ? null : MainDatabase.ArticleTag.Id == datas));
            cmds.Add(MainDatabase.ArticleTagRelation.Delete(datas.Length == 0 ? null : MainDatabase.ArticleTagRelation.TagId == datas));
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }
        private ParameterArray ModelToParameterArray(TagEditItem model)
        {
            var parameters = new ParameterArray();
            // TagId fills the table's Id column, the same column TagEditEvent matches on.
            parameters.Add(MainDatabase.ArticleTag.Id, model.TagId);

            parameters.Add(MainDatabase.ArticleTag.Name, model.TagName);
            parameters.Add(MainDatabase.ArticleTag.UpdateTime, model.UTime);
            return parameters;
        }
        #endregion

        #region 素材、标签关系表

        /// <summary>
        /// 素材&标签关系
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="rsp"></param>
        /// <returns></returns>
        public int TextTagRelationListEvent(TextSetTextTagItem[] datas, TextSetTextTagRsp rsp)
        {
            // Article updates collect in cmds during the loop; the relation insert is appended
            // after the loop, so it runs last.
            var cmds = new List<Command>();
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                // Each item expands to one relation row per tag id. Its article's UpdateTime is
                // then set to rsp.UTime, the same stamp for every item.
                list.AddRange(ModelToParameterArray(data));

                //更新文本素材的修改时间
                cmds.Add(MainDatabase.Article.Update(ModelToParameterArray(new TextItemRsp()
                {
                    Id = data.MaterialId,
                    UTime = rsp.UTime
                }, true), MainDatabase.Article.Id == data.MaterialId));
            }

            // All relation rows from every item go into one InsertOrIgnore command, as in
            // TextListEvent.
            cmds.Add(MainDatabase.ArticleTagRelation.InsertOrIgnore(list.ToArray()));
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }
        /// <summary>
        /// 素材&标签关系
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="rsp"></param>
        /// <returns></returns>
        public int TextTagRelationDeleteEvent(TextSetTextTagItem[] datas, TextSetTextTagRsp rsp)
        {
            var cmds = new List<Command>();
            foreach (var data in datas)
            {
                // Deletes only the listed tag ids for that article, so the article's other tag
                // relations stay.
                cmds.Add(MainDatabase.ArticleTagRelation.Delete(MainDatabase.ArticleTagRelation.ArticleId == data.MaterialId & MainDatabase.ArticleTagRelation.TagId == data.TagIds.ToArray()));

                //更新文本素材的修改时间
                cmds.Add(MainDatabase.Article.Update(ModelToParameterArray(new TextItemRsp()
                {
                    Id = data.MaterialId,
                    UTime = rsp.UTime
                }, true), MainDatabase.Article.Id == data.MaterialId));
            }
            // Every delete and timestamp update runs in one ExecuteNonQuery call.
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }
        /// <summary>
        /// Returns one parameter set per tag id, all sharing MaterialId; an empty TagIds gives an
        /// empty list.
        /// </summary>
        private List<Parameters> ModelToParameterArray(TextSetTextTagItem model)
        {
            var list = new List<Parameters>();
            ParameterArray parameters = null;
            foreach (var id in model.TagIds)
            {
                // A new ParameterArray per id is needed because each list entry becomes its own
                // row.
                parameters = new ParameterArray();
                parameters.Add(MainDatabase.ArticleTagRelation.ArticleId, model.MaterialId);
                parameters.Add(MainDatabase.ArticleTagRelation.TagId, id);
                list.Add(parameters);
            }
            return list;
        }
        #endregion

        #region 新标签

        /// <summary>
        /// 标签列表
        /// </summary>
        /// <returns></returns>
        public int NewTagListEvent(TagType[] datas, int _Type)
        {
            // _Type is written into every row's Type column through FormatNewTagModal.
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(FormatNewTagModal(data, false, _Type));
            }
            var command = MainDatabase.Tag.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }
        /// <summary>
        /// 标签编辑
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int NewTagEditEvent(params TagType[] datas)
        {
            // Edits match on TagId. FormatNewTagModal's type argument is left at its default here,
            // so the Type column is written as 0.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.Tag.Update(FormatNewTagModal(d, true),
                                                                MainDatabase.Tag.TagId == d.TagId)).ToArray());
        }
        /// <summary>
        /// 标签删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int NewTagDeleteEvent(params long[] datas)
        {
            var cmds = new List<Command>();
            // Only Tag rows are removed; TagValue rows that refer to these ids are not touched
            // here.
            cmds.Add(MainDatabase.Tag.Delete(datas.Length == 0 ? null : MainDatabase.Tag.TagId == datas));
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }

        /// <summary>
        /// 标签删除所有数据
        /// </summary>
        public void NewTagDeleteDataEvent()
        {
            // Delete() with no condition is issued on Tag, TagGroup and TagValue, all in one batch
            // call.
            var cmds = new List<Command>();
            cmds.Add(MainDatabase.Tag.Delete());
            cmds.Add(MainDatabase.TagGroup.Delete());
            cmds.Add(MainDatabase.TagValue.Delete());
            Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }

        private ParameterArray FormatNewTagModal(TagType model, bool isUpdate = false, int type = 0)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.Tag.TagId, model.TagId);

            parameters.Add(MainDatabase.Tag.TagName, model.TagName);
            parameters.Add(MainDatabase.Tag.TagColor, model.TagColor);
            parameters.Add(MainDatabase.Tag.SearchKey, model.SearchKey);
            // A tag whose ParentId is 0 gets its group id as ParentId. For example, ParentId 0 and
            // TagGroupId 3 store ParentId 3, so top-level tags hang under their group.
            if (model.ParentId != 0)
            {
                parameters.Add(MainDatabase.Tag.ParentId, model.ParentId);
            }
            else
            {
                parameters.Add(MainDatabase.Tag.ParentId, model.TagGroupId);
            }
            parameters.Add(MainDatabase.Tag.TagGroupId, model.TagGroupId);
            parameters.Add(MainDatabase.Tag.Type, type);
            return parameters;
        }

        #endregion

        #region 标签分组

        /// <summary>
        /// 标签分组列表
        /// </summary>
        /// <returns></returns>
        public int TagGroupListEvent(TagGroupType[] datas, int _Type)
        {
            // _Type is written into each group row's Type column.
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(FormatTagGroupModal(data, false, _Type));
            }
            var command = MainDatabase.TagGroup.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }
        /// <summary>
        /// 标签分组编辑
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TagGroupEditEvent(params TagGroupType[] datas)
        {
            // Edits match on TagGroupId and, as with tags, write Type as the default 0.
            return Operation.ExecuteNonQuery(GetDBIndex(), (from d in datas
                                                            select MainDatabase.TagGroup.Update(FormatTagGroupModal(d, true),
                                                                MainDatabase.TagGroup.TagGroupId == d.TagGroupId)).ToArray());
        }

        /// <summary>
        /// 标签分组删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int TagGroupDeleteEvent(params long[] datas)
        {
            var cmds = new List<Command>();
            // Only the groups are deleted; their Tag rows are left as they are.
            cmds.Add(MainDatabase.TagGroup.Delete(datas.Length == 0 ? null : MainDatabase.TagGroup.TagGroupId == datas));
            return Operation.ExecuteNonQuery(GetDBIndex(), cmds.ToArray());
        }

        private ParameterArray FormatTagGroupModal(TagGroupType model, bool isUpdate = false, int type = 0)
        {

            // GroupTypes is split into two parallel lists kept in the same order, so index i
            // refers to the same entry in both. For example, entries (1,"A") and (2,"B") store
            // [1,2] and ["A","B"].
            var GroupType = new List<int>();
            var TypeName = new List<string>();
            foreach (var item in model.GroupTypes)
            {
                GroupType.Add((int)item.GroupType);
                TypeName.Add(item.TypeName);
            }
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.TagGroup.TagGroupId, model.TagGroupId);
            parameters.Add(MainDatabase.TagGroup.TagGroupName, model.TagGroupName);
            // Both lists are stored as JSON text columns.
            parameters.Add(MainDatabase.TagGroup.GroupType, MyJson.SerializeObject(GroupType));
            parameters.Add(MainDatabase.TagGroup.TypeName, MyJson.SerializeObject(TypeName));
            parameters.Add(MainDatabase.TagGroup.TagGroupId, model.TagGroupId);
            parameters.Add(MainDatabase.TagGroup.Type, type);
            parameters.Add(MainDatabase.TagGroup.CTime, model.CTime);
            return parameters;
        }

        #endregion
        #region 标签库关联前台选项

        public TagType[] GetTags(EPlatform plat, string accountKey)
        {
            // Only TagValue.TagId is selected; the left join to Tag adds no columns to what is
            // read back.
            var command = MainDatabase.TagValue.Select(MainDatabase.TagValue.TagId);
            // TagType 1 limits the rows to one kind of tag value, and accountKey plus platform
            // narrow them to one account.
            command.WhereBuilder = MainDatabase.TagValue.PlatformId == (int)plat & MainDatabase.TagValue.TagType == 1 & MainDatabase.TagValue.AccountKey == accountKey;
            command.LeftJoin(MainDatabase.TagValue, MainDatabase.Tag, new[] { new ColumnPair(MainDatabase.TagValue.TagId, MainDatabase.Tag.TagId) });
            var reader = command.ExecuteDataReader(GetDBIndex());
            var tags = reader?.Read();
            var result = new List<TagType>();
            foreach (var tag in tags)
            {
                // Each row becomes a TagType carrying only TagId; the cast expects the column to
                // come back as a long.
                result.Add(new TagType()
                {
                    TagId = (long)tag[MainDatabase.TagValue.TagId]
                });
            }
            return result.ToArray();
        }

        /// <summary>
        /// One multi-row insert; each item's TagValue property goes into the CTagValue column.
        /// </summary>
        public int TagValueListEvent(params TagValueType[] datas)
        {
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(FormatTagValueTypeModal(data));
            }
            var command = MainDatabase.TagValue.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }

        public int TagValueDeleteEvent(params QuaveNor.Ellanix.V4.TagValue.DeleteModel[] datas)
        {
            var total = 0;
            // Splits the deletions into chunks of 500 so each delete carries a bounded number of
            // OR branches. For example, 1,203 items run as 500, 500 and 203.
            foreach (var data in ListSplitHelper<QuaveNor.Ellanix.V4.TagValue.DeleteModel>.SplitByCount(new List<QuaveNor.Ellanix.V4.TagValue.DeleteModel>(datas), 500))
            {
                // A new WhereBuilder per chunk keeps conditions from earlier chunks out of later
                // deletes.
                var where = new WhereBuilder();
                // Each item adds one OR branch that must match TagId, TagType and the tag value
                // together, so only exact triples are removed.
                foreach (var item in data)
                {
                    where.Or(MainDatabase.TagValue.TagId == item.TagId & MainDatabase.TagValue.TagType == (int)item.TagType & MainDatabase.TagValue.CTagValue == item.TagValues);
                }

                var command = MainDatabase.TagValue.Delete(where);
                // Row counts from all chunks are added together for the return value.
                total += command.ExecuteNonQuery(GetDBIndex());
            }
            return total;
        }

        /// <summary>
        /// Maps the model's TagValue to the CTagValue column, the same column TagValueDeleteEvent
        /// matches on.
        /// </summary>
        private ParameterArray FormatTagValueTypeModal(TagValueType model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.TagValue.TagGroupId, model.TagGroupId);

            parameters.Add(MainDatabase.TagValue.TagId, model.TagId);
            parameters.Add(MainDatabase.TagValue.TagType, model.TagType);
            parameters.Add(MainDatabase.TagValue.CTagValue, model.TagValue);
            parameters.Add(MainDatabase.TagValue.AccountKey, model.AccountKey);
            parameters.Add(MainDatabase.TagValue.PlatformId, model.PlatformId);
            return parameters;
        }
        #endregion

        #region 视频素材管理

        /// <summary>
        /// 视频素材管理
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int VideoMaterialEvent(VideoMaterial[] datas)
        {
            // Source and target URL pairs per account and platform go into one multi-row insert.
            var list = new List<Parameters>();
            foreach (var data in datas)
            {
                list.Add(ModelToParameterArray(data));
            }
            var command = MainDatabase.VideoRelation.Insert(list.ToArray());
            return command.ExecuteNonQuery(GetDBIndex());
        }

        /// <summary>
        /// SUrl and TUrl map to the SourceUrl and TargetUrl columns.
        /// </summary>
        private ParameterArray ModelToParameterArray(VideoMaterial model)
        {
            var parameters = new ParameterArray();
            parameters.Add(MainDatabase.VideoRelation.AccountId, model.AccountId);
            parameters.Add(MainDatabase.VideoRelation.SourceUrl, model.SUrl);
            parameters.Add(MainDatabase.VideoRelation.PlatId, model.Plat);
            parameters.Add(MainDatabase.VideoRelation.TargetUrl, model.TUrl);
            return parameters;
        }


        #endregion

        /// <summary>
        /// 获取任务池配置
        /// </summary>
        /// <param name="productid"></param>
        /// <returns></returns>
        public string GetTaskPoolCapacityConfig(int productid)
        {
            // Capacity settings are opaque per-product text; the result is null when none is
            // stored.
            var config = GetUserConfig(ConfigOperType.TaskPoolCapacityConfig, productid)?.ToString();
            return config;
        }
        /// <summary>
        /// 保存任务池配置
        /// </summary>
        /// <param name="productid"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetTaskPoolCapacityConfig(int productid, string value)
        {
            // Returns whether the insert in SetUserConfig affected any row.
            return SetUserConfig(ConfigOperType.TaskPoolCapacityConfig, value, productid);
        }

    }
}
