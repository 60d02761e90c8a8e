using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PastePlanIdeas), moved word for word from BSEMSeniorServerBook.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorServerBook
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PastePlanIdeas(long aSourceAcc, long planId, long aTargetAcc, long targetPlanId, long targetGroupId, ParameterOperat aParameterOperat = ParameterOperat.None)
        {
            try
            {
                var _Index = DBKeyHelper.GetDBIndex(aSourceAcc);

                var _Index1 = DBKeyHelper.GetDBIndex(aTargetAcc);

                var newSelectColumns = new List<SqlColumn>();
                newSelectColumns.AddRange(IdeaColumns);
                newSelectColumns.AddRange(EditorColumns);
                var _SelectCommand = IdeaList.Select(newSelectColumns.ToArray());
                _SelectCommand.InnerJoin(SEMSeniorServerBookEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));
                _SelectCommand.WhereBuilder = IdeaList.PlanId == planId;

                var _DataReader = _SelectCommand.ExecuteDataReader(_Index);
                List<Command> commandList = new List<Command>();
                foreach (var item in _DataReader.Read())
                {
                    var _Title = (string)item[SEMSeniorServerBookEditor.Title];//标题

                    var _Desctext = (string)item[SEMSeniorServerBookEditor.Desctext];//描述

                    string _DisplayUrlPath = (string)item[SEMSeniorServerBookEditor.Picimg];//图片链接

                    if (aSourceAcc != aTargetAcc)
                    {
                        _DisplayUrlPath = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _DisplayUrlPath);
                    }

                    var _TargetUrl = (string)item[SEMSeniorServerBookEditor.Targeturl];

                    var _Subpathurl_1 = (string)item[SEMSeniorServerBookEditor.Subpathurl_1];

                    var _Subpathurl_2 = (string)item[SEMSeniorServerBookEditor.Subpathurl_2];

                    var _Subpathurl_3 = (string)item[SEMSeniorServerBookEditor.Subpathurl_3];
                    if (aParameterOperat == ParameterOperat.Yes)
                    {
                        // The added parameter is built from DefaultValueConfig.DefaultXLPara with
                        // the target account number formatted into it.
                        var xlAddPara = String.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        _TargetUrl = BTag.GetAddXlParamNewUrl(_TargetUrl, xlAddPara);

                        _Subpathurl_1 = BTag.GetAddXlParamNewUrl(_Subpathurl_1, xlAddPara);

                        _Subpathurl_2 = BTag.GetAddXlParamNewUrl(_Subpathurl_2, xlAddPara);

                        _Subpathurl_3 = BTag.GetAddXlParamNewUrl(_Subpathurl_3, xlAddPara);
                    }
                    else if (aParameterOperat == ParameterOperat.No)
                    {
                        _TargetUrl = BTag.GetDelXlParamNewUrl(_TargetUrl);

                        _Subpathurl_1 = BTag.GetDelXlParamNewUrl(_Subpathurl_1);

                        _Subpathurl_2 = BTag.GetDelXlParamNewUrl(_Subpathurl_2);

                        _Subpathurl_3 = BTag.GetDelXlParamNewUrl(_Subpathurl_3);
                    }

                    var _Columns = new Dictionary<SqlColumn, object>();
                    _Columns.Add(SEMSeniorServerBookEditor.Title, item[SEMSeniorServerBookEditor.Title]);//推广标题
                    _Columns.Add(SEMSeniorServerBookEditor.Showurl, item[SEMSeniorServerBookEditor.Showurl]);//推广链接
                    _Columns.Add(SEMSeniorServerBookEditor.Targeturl, _TargetUrl);//目标链接
                    _Columns.Add(SEMSeniorServerBookEditor.Desctext, item[SEMSeniorServerBookEditor.Desctext]);//推广描述
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_1, item[SEMSeniorServerBookEditor.Subpathh1_1]);//标签1
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_1_1, item[SEMSeniorServerBookEditor.Subpathh1_1_1]);//标签1预览
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_1, _Subpathurl_1);//自定义短链1
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_2, item[SEMSeniorServerBookEditor.Subpathh1_2]);//标签2
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_2_1, item[SEMSeniorServerBookEditor.Subpathh1_2_1]);//标签2预览
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_2, _Subpathurl_2);//自定义短链2
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_3, item[SEMSeniorServerBookEditor.Subpathh1_3]);//标签3
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathh1_3_1, item[SEMSeniorServerBookEditor.Subpathh1_3_1]);//标签3预览
                    _Columns.Add(SEMSeniorServerBookEditor.Subpathurl_3, _Subpathurl_3);//自定义短链3
                    _Columns.Add(SEMSeniorServerBookEditor.Picimg, _DisplayUrlPath);//图片链接

                    var _ValidMessage = SEMSeniorServerBookValid.ValidColumns(_Columns, aTargetAcc);

                    // Despite its name, this value is the new idea id, allocated from the target
                    // account.
                    var newPlanID = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(commandList, newPlanID, targetGroupId, targetPlanId, item, _Columns, _ValidMessage, CommandFactories2.SemBookCommands.CreateIdeaInsert, CommandFactories2.SemBookCommands.CreateTagInsert, _Title, _Desctext, 10118);

                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index1, commandList);

                        commandList.Clear();
                    }
                }

                // This flushes the remaining commands to the target database. Every earlier read
                // used the source database.
                BCommandHelper.ExCommandNoProgress(_Index1, commandList);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
