using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (PasteIdeasToPlan), moved word for word from BSEMSeniorProductDetails.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorProductDetails
    {
        internal static void PasteIdeasToPlan(long aSourceAcc, long aSourcePlanId, long aTargetAcc, long aTargetPlanId, long aTargetGroupId, Prilarix.HuiChuan.Model.Import.ParameterOperat aParameterOperat = Prilarix.HuiChuan.Model.Import.ParameterOperat.None)
        {
            try
            {
                var _SourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                //查询计划下的核心字段和编辑字段(不加编辑状态为3的条件，因为当数据编辑界面未选中计划时，插入的数据在计划粒度表无法查到，导致计算此计划下高端产品物料数量为0)
                var _SelectColumns = new List<SqlColumn>();
                _SelectColumns.AddRange(BaseColumns);
                _SelectColumns.AddRange(DeleteColumns);
                var _SelectCommand = IdeaList.Select(_SelectColumns.ToArray());
                _SelectCommand.InnerJoin(SEMSeniorProductDetailsEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorProductDetailsEditor.IdeaId));
                _SelectCommand.WhereBuilder = IdeaList.PlanId == aSourcePlanId;
                var _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                //开始指令组装
                var _CommandList = new List<Command>();

                //遍历数据源
                foreach (var dataReader in _DataReader.Read())
                {
                    //处理值
                    string _Title = (string)dataReader[SEMSeniorProductDetailsEditor.Title];
                    string _Desctext = (string)dataReader[SEMSeniorProductDetailsEditor.Desctext];
                    string _Picimg = (string)dataReader[SEMSeniorProductDetailsEditor.Picimg_1];
                    //图片基础路径修改
                    if (aSourceAcc != aTargetAcc)
                    {
                        _Picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Picimg);
                    }
                    string _Targeturl = (string)dataReader[SEMSeniorProductDetailsEditor.Targeturl];
                    string _Subpathurl_1 = (string)dataReader[SEMSeniorProductDetailsEditor.Subpathurl_1];
                    // With Yes, the tracking parameter formatted with the target account id is
                    // added to both the target URL and the sub-path URL. With No it is removed
                    // from both. With None, the default, both URLs are kept as they are.
                    if (aParameterOperat == Model.Import.ParameterOperat.Yes)
                    {
                        string _xlparam = string.Format(Prilarix.HuiChuan.Common.DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        _Targeturl = BTag.GetAddXlParamNewUrl(_Targeturl, _xlparam);
                        _Subpathurl_1 = BTag.GetAddXlParamNewUrl(_Subpathurl_1, _xlparam);
                    }
                    else if (aParameterOperat == Model.Import.ParameterOperat.No)
                    {
                        _Targeturl = BTag.GetDelXlParamNewUrl(_Targeturl);
                        _Subpathurl_1 = BTag.GetDelXlParamNewUrl(_Subpathurl_1);
                    }

                    var _KeyValues = new Dictionary<SqlColumn, object>();
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Title, dataReader[SEMSeniorProductDetailsEditor.Title]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Desctext, dataReader[SEMSeniorProductDetailsEditor.Desctext]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Showurl, dataReader[SEMSeniorProductDetailsEditor.Showurl]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Targeturl, _Targeturl);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_1_1]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_1_2]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_2_1]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_2_2]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_3_1]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, dataReader[SEMSeniorProductDetailsEditor.Subpathh1_1_3_2]);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathurl_1, _Subpathurl_1);
                    _KeyValues.Add(SEMSeniorProductDetailsEditor.Picimg_1, _Picimg);
                    var _Sql = SEMSeniorProductDetailsValid.ValidColumns(_KeyValues, aTargetAcc);
                    var _NewAddId = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(aTargetAcc, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea);

                    //核心数据注入
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaPasteByParent(_CommandList, _NewAddId, aTargetGroupId, aTargetPlanId, dataReader, _KeyValues, _Sql, EditorQueries.BuildEditorInsertCommand, EditorQueries.BuildTagInsertCommand,
                         _Title, _Desctext, 10119);

                    //单次组装过多
                    if (_CommandList.Count > AppConfig.LargeTaskCount)
                    {
                        // When the batch grows past LargeTaskCount it is run without progress
                        // reporting and cleared, so memory stays bounded on large plans.
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandList);
                        _CommandList.Clear();
                    }
                }

                //执行剩下的指令
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandList);

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(_LogCaption.ImportProductLog, ex);
            }
        }
    }
}
