using CsvHelper;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using Prilarix.SDKV3.Ellanix;
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (CopyArticleDetailsToPlan), moved word for word from BSEMSeniorArticleDetails.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// Copies every creative of one plan into a single group of another plan, possibly in
        /// another account. aOperat decides whether tracking parameters in the target URL and
        /// sub-paths are added, stripped or left as they are (None).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyArticleDetailsToPlan(long aAcc, long aPlanId, long newAccountid,
                                    long newPlanid, long newGroupid, ParameterOperat aOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(aAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(newAccountid);

                //查询列
                List<SqlColumn> _SelectColumns = new List<SqlColumn>();

                _SelectColumns.AddRange(ArticleColumns);

                _SelectColumns.AddRange(ExtraSelectColumns);

                Command _SelectCommand = HuiChuanTables.IdeaList.Select(_SelectColumns.ToArray());

                // The inner join restricts the copy to ideas that have an editor row; ideas
                // without one are not copied.
                _SelectCommand.InnerJoin(HuiChuanTables.SEMSeniorArticleDetailsEditor,
                    new ColumnPair(HuiChuanTables.IdeaList.IdeaId, HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId));

                _SelectCommand.WhereBuilder = HuiChuanTables.IdeaList.PlanId == aPlanId;

                DataReader _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

                List<Command> _CommandList = new List<Command>();

                //第一层列表
                foreach (var item in _DataReader.Read())
                {
                    string _Title = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Title];
                    string _Desctext = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext];
                    string _Pic1img = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic1img];
                    string _Pic2img = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic2img];

                    // Image paths are rewritten only across accounts, as in the pasted copy.
                    if (aAcc != newAccountid)
                    {
                        //图片路径里面的acc更新为新账户
                        _Pic1img = BTag.ConvertImagePath(newAccountid, aAcc, _Pic1img);

                        //图片路径里面的acc更新为新账户
                        _Pic2img = BTag.ConvertImagePath(newAccountid, aAcc, _Pic2img);

                    }

                    string _Targeturl = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Targeturl];

                    //判断参数
                    string _SubPath1 = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_1];
                    string _SubPath2 = (string)item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_2];


                    // The added parameter is built from the new account id, so the same source URL
                    // gets a different parameter in each target account. Only the target URL and
                    // the two sub-paths are changed; Showurl is copied as is.
                    if (aOperat == ParameterOperat.Yes)
                    {
                        string _NewParameter = string.Format(DefaultValueConfig.DefaultXLPara, newAccountid);

                        //20191031 修复BUG:目标网址和辅域名需要判断是否已经有参数,没有代参数就自动增加
                        _Targeturl = BTag.GetAddXlParamNewUrl(_Targeturl, _NewParameter);

                        //20191031 修复BUG:目标网址和辅域名需要判断是否已经有参数,没有代参数就自动增加
                        _SubPath1 = BTag.GetAddXlParamNewUrl(_SubPath1, _NewParameter);

                        //20191031 修复BUG:目标网址和辅域名需要判断是否已经有参数,没有代参数就自动增加
                        _SubPath2 = BTag.GetAddXlParamNewUrl(_SubPath2, _NewParameter);

                    }
                    else if (aOperat == ParameterOperat.No)
                    {
                        //删除增加的参数
                        _Targeturl = BTag.GetDelXlParamNewUrl(_Targeturl);

                        _SubPath1 = BTag.GetDelXlParamNewUrl(_SubPath1);

                        _SubPath2 = BTag.GetDelXlParamNewUrl(_SubPath2);

                    }

                    Dictionary<SqlColumn, object> _UpdateColumnsAndValues = new Dictionary<SqlColumn, object>();

                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Title, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Title]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Desctext]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Showurl, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Showurl]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Targeturl, _Targeturl);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_1, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_1]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_1, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_1]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_1, _SubPath1);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_2, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subtitleh1_2]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_2, item[HuiChuanTables.SEMSeniorArticleDetailsEditor.Subdesch1_2]);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Subpathurl_2, _SubPath2);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic1img, _Pic1img);
                    _UpdateColumnsAndValues.Add(HuiChuanTables.SEMSeniorArticleDetailsEditor.Pic2img, _Pic2img);

                    //20190924 重新生成最有有效列
                    string _ValidColumns = SEMSeniorArticleDetailsValid.ValidColumns(_UpdateColumnsAndValues, newAccountid);

                    // Each copied creative gets its own new material id in the target account.
                    long _MaterialId = AddMaterialID.GetAddID(newAccountid, ELocalMateriayType.Idea);

                    BCommandHelper.IdeaPasteByParent(_CommandList, _MaterialId, newGroupid, newPlanid, item, _UpdateColumnsAndValues, _ValidColumns,
                        SemArticleQueries.BuildArticleInsert, SemArticleQueries.InsertTagRecord, _Title, _Desctext, 10130);

                    // Commands are flushed in batches once the threshold is passed, to bound
                    // memory on large plans.
                    if (_CommandList.Count > AppConfig.LargeTaskCount)
                    {

                        BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandList);

                        _CommandList.Clear();
                    }
                }

                // This final flush runs whatever is left after the loop, possibly an empty list
                // when the plan has no creatives.
                BCommandHelper.ExCommandNoProgress(_TargetIndex, _CommandList);
            }
            catch (Exception ex)
            {
                // Any error aborts the rest of the copy. Batches already flushed stay written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
