using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.SDKV3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using System.Collections.Concurrent;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The account import's paste (PasteIdeasByParent), moved word for word from BSEMSenitorLabeltext.CopyCut.cs, which stays out (README).
    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// 解决重复标签.导入创意
        /// </summary>
        /// <param name="aSourceAcc"></param>
        /// <param name="aSourcePlanId">被复制计划的ID</param>
        /// <param name="aTargetAcc"></param>
        /// <param name="aParentId"></param>
        /// <param name="aNewPlanID">重命名的ID</param>
        /// <param name="parameterOperat">链接操作</param>
        internal static void PasteIdeasByParent(long aSourceAcc, long aSourcePlanId, long aTargetAcc, long aParentId, long aNewPlanID, ParameterOperat parameterOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                List<SqlColumn> constographNya2 = new List<SqlColumn>();
                constographNya2.AddRange(BaseColumns);
                constographNya2.AddRange(EditorColumns);  //判空字段
                // The inner join drops idea-list rows that have no editor row, so only ideas with
                // editor data are pasted.
                Command WhereCommand = IdeaList.Select(constographNya2.ToArray());
                WhereCommand.InnerJoin(SEMSenitorLabeltextEditor, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltextEditor.IdeaId));
                // Rows are chosen by the source plan id. They are inserted under aNewPlanID and
                // aParentId in the target.
                WhereCommand.WhereBuilder = IdeaList.PlanId == aSourcePlanId;

                var aDataReader = WhereCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _Command = new List<Command>();
                foreach (var item in aDataReader.Read())
                {
                    string Title = (string)item[SEMSenitorLabeltextEditor.Title];
                    string Desctext = (string)item[SEMSenitorLabeltextEditor.Desctext];
                    string Picimg = (string)item[SEMSenitorLabeltextEditor.Picimg];
                    // As in copy, the image path is converted only when the source and target
                    // accounts differ.
                    if (aTargetAcc != aSourceAcc)
                    {
                        Picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, Picimg); //潮创图片类型
                    }

                    //链接处理
                    string Targeturl = (string)item[SEMSenitorLabeltextEditor.Targeturl];
                    string Subpathurl_1 = (string)item[SEMSenitorLabeltextEditor.Subpathurl_1];
                    string Subpathurl_2 = (string)item[SEMSenitorLabeltextEditor.Subpathurl_2];
                    string Subpathurl_3 = (string)item[SEMSenitorLabeltextEditor.Subpathurl_3];
                    // Yes adds the tracking param, which is built from the target account, to the
                    // target url and all three sub-path urls. No strips it from them. None leaves
                    // the links unchanged.
                    if (parameterOperat == ParameterOperat.Yes)
                    {
                        var XlParam = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        Targeturl = BTag.GetAddXlParamNewUrl(Targeturl, XlParam);
                        Subpathurl_1 = BTag.GetAddXlParamNewUrl(Subpathurl_1, XlParam);
                        Subpathurl_2 = BTag.GetAddXlParamNewUrl(Subpathurl_2, XlParam);
                        Subpathurl_3 = BTag.GetAddXlParamNewUrl(Subpathurl_3, XlParam);
                    }
                    else if (parameterOperat == ParameterOperat.No)
                    {
                        Targeturl = BTag.GetDelXlParamNewUrl(Targeturl);
                        Subpathurl_1 = BTag.GetDelXlParamNewUrl(Subpathurl_1);
                        Subpathurl_2 = BTag.GetDelXlParamNewUrl(Subpathurl_2);
                        Subpathurl_3 = BTag.GetDelXlParamNewUrl(Subpathurl_3);
                    }
                    // Validation sees the rewritten links and image path, so it checks exactly
                    // what will be inserted.
                    Dictionary<SqlColumn, object> colVal = new Dictionary<SqlColumn, object>();
                    colVal.Add(SEMSenitorLabeltextEditor.Title, item[SEMSenitorLabeltextEditor.Title]);
                    colVal.Add(SEMSenitorLabeltextEditor.Desctext, item[SEMSenitorLabeltextEditor.Desctext]);
                    colVal.Add(SEMSenitorLabeltextEditor.Showurl, item[SEMSenitorLabeltextEditor.Showurl]);
                    colVal.Add(SEMSenitorLabeltextEditor.Targeturl, Targeturl);
                    colVal.Add(SEMSenitorLabeltextEditor.Tag1h1, item[SEMSenitorLabeltextEditor.Tag1h1]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_1, item[SEMSenitorLabeltextEditor.Subpathtext_1]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_1, Subpathurl_1);
                    colVal.Add(SEMSenitorLabeltextEditor.Tag2h1, item[SEMSenitorLabeltextEditor.Tag2h1]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_2, item[SEMSenitorLabeltextEditor.Subpathtext_2]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_2, Subpathurl_2);
                    colVal.Add(SEMSenitorLabeltextEditor.Tag3h1, item[SEMSenitorLabeltextEditor.Tag3h1]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathtext_3, item[SEMSenitorLabeltextEditor.Subpathtext_3]);
                    colVal.Add(SEMSenitorLabeltextEditor.Subpathurl_3, Subpathurl_3);
                    colVal.Add(SEMSenitorLabeltextEditor.Picimg, Picimg);
                    string aValidString = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumns(colVal, aTargetAcc);


                    // Each pasted idea gets a new local id in the target account.
                    long aTargetIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

                    BCommandHelper.IdeaPasteByParent(_Command, aTargetIdeaId, aNewPlanID, aParentId, item, colVal, aValidString,
                        IdeaQueryBuilder.CreateInsertIdeaCommand, IdeaQueryBuilder.InsertTagWithValues, Title, Desctext, 10138);

                    // Batches are flushed past LargeTaskCount to bound memory. The final call
                    // below runs whatever remains, which may be an empty list.
                    if (_Command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_TargetIndex, _Command);
                        _Command.Clear();
                    }

                }
                BCommandHelper.ExCommandNoProgress(_TargetIndex, _Command);
            }
            catch (Exception aE)
            {
                // Batches flushed before an exception stay written, so a failure can leave a
                // partial paste.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), aE);
            }
        }
    }
}
