using System;
using System.Collections.Generic;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The account import's paste (PasteIdeasToGroup), moved word for word from BSEMSeniorIosApp.PlanSync.cs, which stays out (README).
    public partial class BSEMSeniorIosApp
    {
        /// <summary>
        /// 保存数据到Sql
        /// </summary>
        internal static void PasteIdeasToGroup(long sourceDbId, long newPlanId, long targetTaskId, long targetPlanId,
            long targetGroupId, ParameterOperat translate = ParameterOperat.None)
        {
            try
            {
                /// 创建数据库连接
                DBIndex sourceDB = DBKeyHelper.GetDBIndex(sourceDbId);
                DBIndex targetDB = DBKeyHelper.GetDBIndex(targetTaskId);
                /// 复制的字段
                List<SqlColumn> addSqlColumns = new List<SqlColumn>();
                addSqlColumns.AddRange(AiodJP49Rq);
                addSqlColumns.AddRange(AppColumns);

                #region 创意

                /// 创意表Select
                Command addSelect = HuiChuan.IdeaList.Select(addSqlColumns.ToArray());
                addSelect.InnerJoin(HuiChuan.SEMSeniorIosAppEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosAppEditor.IdeaId));
                /// 只查询对应计划的数据
                addSelect.WhereBuilder = HuiChuan.IdeaList.PlanId == newPlanId;
                DataReader dataReader = addSelect.ExecuteDataReader(sourceDB);
                /// 源方案对象
                List<Command> insertCommand = new List<Command>();
                foreach (var item in dataReader.Read())
                {
                    string newGroupName = (string)item[HuiChuan.SEMSeniorIosAppEditor.Title];
                    string newLibRelations = "";
                    string newAppPic = (string)item[HuiChuan.SEMSeniorIosAppEditor.Apppic];
                    string srcLibRelations = (string)item[HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations];
                    // An Appid that is not a number also counts as 0. For those rows the picture
                    // path is rewritten for the target task and the library relations are cleared.
                    if (MyConvert.ToLong((string)item[HuiChuan.SEMSeniorIosAppEditor.Appid], 0) == 0)
                    {
                        // 没有对应应用中心的ID，需要处理图片
                        newAppPic = BTag.ConvertImagePath(targetTaskId, sourceDbId, newAppPic);
                        // 没有ID的，不需要复制标签
                        srcLibRelations = "";
                    }

                    string newUrl = (string)item[HuiChuan.SEMSeniorIosAppEditor.Targeturl];
                    // Yes adds the task-specific parameter to the target URL and No strips it.
                    // With None the URL is copied as it is.
                    if (translate == ParameterOperat.Yes)
                    {
                        /// 转换目标URL
                        string aid = string.Format(DefaultValueConfig.DefaultXLPara, targetTaskId);
                        newUrl = BTag.GetAddXlParamNewUrl(newUrl, aid);
                    }
                    else if (translate == ParameterOperat.No)
                    {
                        newUrl = BTag.GetDelXlParamNewUrl(newUrl);
                    }

                    #region 验证
                    // The status is computed from the values that will be written, that is the
                    // rewritten URL, picture and relations, not from the source row.
                    Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Title, item[HuiChuan.SEMSeniorIosAppEditor.Title]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Showurl, item[HuiChuan.SEMSeniorIosAppEditor.Showurl]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Targeturl, newUrl);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appdesc, item[HuiChuan.SEMSeniorIosAppEditor.Appdesc]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appid, item[HuiChuan.SEMSeniorIosAppEditor.Appid]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appname, item[HuiChuan.SEMSeniorIosAppEditor.Appname]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl, item[HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations, srcLibRelations);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Apppic, newAppPic);
                    string localStatus = SEMSeniorIosAppValid.ValidColumns(columnValues, targetTaskId);
                    #endregion

                    // A new local ID is taken for every row, so pasting the same plan twice gives
                    // duplicates rather than overwrites.
                    long newMaterialID = Common.AddMaterialID.GetAddID(targetTaskId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(insertCommand, newMaterialID, targetGroupId, targetPlanId, item, columnValues, localStatus,
                        SemHelpers.IosAppIdeaQueries.BuildInsertIdeaEditor, SemHelpers.IosAppIdeaQueries.BuildTagCommand, newGroupName, newLibRelations, 10127);
                    // Flushes once the pending commands exceed the configured size, which keeps
                    // memory bounded on large plans. The final flush below takes the remainder,
                    // which may be empty.
                    if (insertCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetDB, insertCommand);
                        insertCommand.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(targetDB, insertCommand);
                #endregion
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Common.ErrorCode.Default10090, ex);
            }
        }
    }
}
