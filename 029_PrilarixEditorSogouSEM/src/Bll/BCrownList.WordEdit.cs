// The common word edit of BCrownList.cs (WordEditCommon and its row worker), moved word for word from that
// piece, which stays out of the build; 030 WordEditManager calls it.
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 引擎端皇冠展位业务类
    /// </summary>
    public partial class BCrownList
    {
        // These two fields moved here from BCrownList.cs with the word edit. No file assigns them: the values are a
        // choice, those WordEditCommon needs (its rows also read the ad group and plan of the row model; the step key
        // is its own name, as the class's other report keys in ReportKeys.cs).
        private static List<SqlColumn> mSpecialColumns = new List<SqlColumn> { Sem.CrownListEditor.AdgroupId, Sem.CrownListEditor.PlanId };

        private static string _AccObjName = nameof(_AccObjName);

        /// <summary>
        /// 通用编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, ExControl.WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                {
                    return;
                }
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                var _Where = new List<SqlColumn>();
                _Where.AddRange(mAllColumns);
                _Where.AddRange(mSpecialColumns);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }
                var sqlCommand = Data.V3.Sem.CrownListEditor.Select(_Where.ToArray());
                sqlCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, _model);
                int i = 0;
                sqlCommand.ExecuteDataReader(_Index, drr =>
                {
                    //如果是取消，则结束查询
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    var _Columns = new ParameterArray();
                    if (ApplyCommonEdit(acc, drr, wordCommonEditModel, ref _Columns))
                    {
                        var recordModel = new MCrownList(drr, drr[Sem.CrownListEditor.Id]);

                        // Plan and group ids are recorded only for rows that were actually
                        // changed.
                        GroupIds.Add(recordModel.GroupId);
                        PlanIds.Add(recordModel.PlanId);
                        recordModel.RepeatTextReadState(_ParentIds);
                        //敏感词检测
                        if (LanguageValid.IsAllowPopup)
                        {
                            LanguageValid.IfSensitiveValid(recordModel, BCrownListEditor.UpdateSensitiveColumns);
                        }
                        // The update leaves the status alone and writes only the edited columns
                        // plus LocalStatus. IsSync is passed through.
                        commands.Add(recordModel.CommandUpdateNoStatus(_Columns, wordCommonEditModel.IsSync));

                        if (aProgress != null)
                        {
                            BTag.Report(aProgress, _AccObjName, ref i, 2);
                        }
                    }
                    return true;
                }, 10000, true);
                // These lists are returned without de-duplication and may repeat ids.
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, _AccObjName, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error(WordEditX.JjFuPan + OperationX.OpXgShuXg, ex);
            }
        }

        private static bool ApplyCommonEdit(long acc, DataReaderItem _Drr, ExControl.WordCommonEditModel wordCommonEditModel
            , ref ParameterArray _Columns)
        {
            bool result = true;
            try
            {
                bool _DrrUpdateNoStatus = false;

                var _Row = ReadCrownList(_Drr, Sem.CrownListEditor.Id, "");
                //变长值查询
                foreach (var editColumn in wordCommonEditModel.Columns)
                {
                    // With IsSkipNull set, empty cells are left untouched. Otherwise an empty cell
                    // is still passed to the edit helper.
                    if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)_Drr[editColumn.Column]))
                    {
                        continue;
                    }
                    else
                    {
                        var _Result = WordEditHelper.WordEditCommon((string)_Drr[editColumn.Column]
                                                                , wordCommonEditModel.CommonString).Result;
                        if (_Result)
                        {
                            _Columns.Add(editColumn.Column, wordCommonEditModel.CommonString, false);
                            // Once any column has been edited the flag stays true, so the row is
                            // written and revalidated.
                            _DrrUpdateNoStatus = _DrrUpdateNoStatus || result;

                            SetCrownListRowValue(_Row, editColumn.Column, wordCommonEditModel.CommonString);
                        }
                    }
                }
                // A row where no column was changed returns false, so the caller adds no command
                // and does not count it in the plan, group or progress totals.
                if (!_DrrUpdateNoStatus)
                {
                    return _DrrUpdateNoStatus;
                }
                // The validation result is serialized, read back as LocalStatusModel items and
                // serialized again while ignoring nulls. This stores it in the LocalStatusModel
                // shape, with empty fields left out.
                var _Report = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(_Row, acc))));
                _Columns.Add(Sem.CrownListEditor.LocalStatus, _Report, false);
                return _DrrUpdateNoStatus;
            }
            catch (Exception ex)
            {
                // An exception while editing one row returns false, so that row is skipped rather
                // than ending the whole edit.
                LogHelper.Error(WordEditX.JjFuPan + _Opacc_DelX.ShanChu, ex);
                return false;
            }
        }
    }
}
