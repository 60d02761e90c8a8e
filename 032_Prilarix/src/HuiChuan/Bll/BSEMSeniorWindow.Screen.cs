using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemSeniorWindowSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    // The paste entry point the SEM window screen calls (SEMSeniorWindowControl), moved word for word
    // from BSEMSeniorWindow.MultiRestore.cs, which stays out (README).
    public partial class BSEMSeniorWindow
    {
        #region 复制

        /// <summary>
        /// 粘贴统一 根据复制类型 调用不同的粘贴方法
        /// </summary>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">目标推广计划</param>
        /// <param name="editType">粘贴类型</param>
        /// <param name="sourceDic">需要粘贴的源id</param>
        /// <param name="aProgress">进度条</param>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Any paste type other than Copy or Cut falls through and does nothing.
            switch (editType)
            {
                case Common.CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;

                case Common.CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }

        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="aTargetAcc">目标账户</param>
        /// <param name="targetPlans">推广目标计划</param>
        /// <param name="sourceDic">粘贴的ID</param>
        /// <param name="aProgress">进度条</param>  
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Each key of sourceDic is a source account id and its value lists the creative
                // ids to copy from that account.
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItem =>
                    {
                        // Each parallel chunk builds its own command list, so chunks never share
                        // one list.
                        List<Command> _Commands = new List<Command>();
                        foreach (var aIdeaId in aItem)
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            // A creative the source database no longer returns gives null and is
                            // skipped.
                            DataReaderItem? _SeM = GetSEMSeniorById(_SourceIndex, item, aIdeaId);
                            if (_SeM != null) InsertSingle(aTargetAcc, item, _SeM.Value, targetPlans, _Commands, aProgress);
                        }
                        if (_Commands.Count > 0)
                        {
                            // Each copied creative adds three commands (creative, idea list row,
                            // tag), so Count / 3 is the number of creatives in the batch; for
                            // example 30 commands report 10.
                            BCommandHelper.ExCommand(_TargetIndex, _Commands, aProgress, FooterText, _Commands.Count / 3);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }

        }




        #region 插入单个

        /// <summary>
        /// 插入单个创意和标签
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="aSourceAcc">源账户Id</param>
        /// <param name="aSource">数据</param>
        /// <param name="aTargetPlans">要进行复制到目标plan</param>
        /// <param name="aCommands">待执行的命令</param>
        /// <param name="aProgress"></param>
        private static void InsertSingle(long aTargetAcc, long aSourceAcc, DataReaderItem aSource, Dictionary<long, List<long>> aTargetPlans, List<Command> aCommands, Progress aProgress)
        {
            #region MyRegion

            // The title and picture paths are read once per source creative, and the same values
            // are used for every target group below.
            string _Title = (string)aSource[SEMSeniorWindowEditor.Title];
            string _Description = "";
            string _Pic1img = (string)aSource[SEMSeniorWindowEditor.Pic1img];
            string _Pic2img = (string)aSource[SEMSeniorWindowEditor.Pic2img];
            string _Pic3img = (string)aSource[SEMSeniorWindowEditor.Pic3img];
            string _Pic4img = (string)aSource[SEMSeniorWindowEditor.Pic4img];

            // Picture paths are converted only when pasting into another account; within one
            // account the stored paths are kept as they are.
            if (aTargetAcc != aSourceAcc)
            {
                _Pic1img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic1img);
                _Pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic2img);
                _Pic3img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic3img);
                _Pic4img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic4img);
            }
            #endregion

            #region 初始化新增项目
            Dictionary<SqlColumn, object> _AddNewItem = new Dictionary<SqlColumn, object>();
            _AddNewItem.Add(SEMSeniorWindowEditor.Title, aSource[SEMSeniorWindowEditor.Title]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Showurl, aSource[SEMSeniorWindowEditor.Showurl]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Targeturl, aSource[SEMSeniorWindowEditor.Targeturl]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_1, aSource[SEMSeniorWindowEditor.Subtitleh1_1]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_1, aSource[SEMSeniorWindowEditor.Subdesch1_1]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_1, aSource[SEMSeniorWindowEditor.Subpathurl_1]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_2, aSource[SEMSeniorWindowEditor.Subtitleh1_2]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_2, aSource[SEMSeniorWindowEditor.Subdesch1_2]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_2, aSource[SEMSeniorWindowEditor.Subpathurl_2]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_3, aSource[SEMSeniorWindowEditor.Subtitleh1_3]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_3, aSource[SEMSeniorWindowEditor.Subdesch1_3]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_3, aSource[SEMSeniorWindowEditor.Subpathurl_3]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Subtitleh1_4, aSource[SEMSeniorWindowEditor.Subtitleh1_4]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subdesch1_4, aSource[SEMSeniorWindowEditor.Subdesch1_4]);
            _AddNewItem.Add(SEMSeniorWindowEditor.Subpathurl_4, aSource[SEMSeniorWindowEditor.Subpathurl_4]);

            _AddNewItem.Add(SEMSeniorWindowEditor.Pic1img, _Pic1img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic2img, _Pic2img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic3img, _Pic3img);
            _AddNewItem.Add(SEMSeniorWindowEditor.Pic4img, _Pic4img);

            // Runs after the full column set is built; its return value goes into the creative
            // command and the tag command for every target group.
            string _MobileSitelink = SEMSeniorWindowValid.ValidColumns(_AddNewItem, aTargetAcc);

            #endregion

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Keys of aTargetPlans are plan ids and each value lists group ids; a plan with a
                // null or empty list gets no copy.
                foreach (long _PlanId in aTargetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (aTargetPlans[_PlanId] == null || aTargetPlans[_PlanId].Count == 0)
                    {
                        continue;
                    }
                    foreach (long _GroupId in aTargetPlans[_PlanId])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A new local idea id is taken for every target group, so one source
                        // creative pasted into three groups becomes three creatives.
                        long _IdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        aCommands.Add(SemSeniorWindowCommands.CreateInsertIdeaCommand(aSource, _IdeaId, _MobileSitelink, _AddNewItem));
                        aCommands.Add(BSEMIdeaList.InsertCommand(_IdeaId, _PlanId, _GroupId, _Title, _Description, 10129));
                        aCommands.Add(BTag.InsertTagCommand(_IdeaId, _GroupId, _PlanId, ETagType.Add, ELocalMateriayType.SEMSeniorWindow, _MobileSitelink, (string)aSource[SEMSeniorWindowEditor.RepeatTag]));
                        // When the shared list grows past AppConfig.LargeTaskCount it is run
                        // against the target database and cleared, which keeps large pastes in
                        // bounded batches; the caller runs whatever remains.
                        if (aCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, aCommands, aProgress, FooterText, aCommands.Count / 3);
                            aCommands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142838), ex);
            }
        }

        #endregion

        #endregion

        #region 剪切
        /// <summary>
        /// 剪切数据
        /// </summary>
        /// <param name="aTargetAcc">目标账户Id</param>
        /// <param name="aTargetPlans">要进行复制到目标plan</param>
        /// <param name="sourceDic">要进行剪切的源id</param>
        /// <param name="aProgress"></param>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> aTargetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // The base and editor column lists are combined to build the select command.
                var _SourceColumns = new List<SqlColumn>();
                _SourceColumns.AddRange(BaseColumns);
                _SourceColumns.AddRange(EditorColumns);
                var _SelectCommand = SemSeniorWindowCommands.SelectEditorIdeas(_SourceColumns);


                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // These lists are filled from several parallel chunks at once and read only
                    // after Parallel.ForEach has finished.
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), aItem =>
                    {
                        // Each chunk copies its rows to the target; a creative only added locally
                        // is queued for deletion, any other gets a Delete tag row (as BSEMSeniorCard).
                        List<DataReaderItem> _Rows = new List<DataReaderItem>();
                        lock (_SelectCommand)
                        {
                            _SelectCommand.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aItem.ToArray();
                            _Rows.AddRange(_SelectCommand.ExecuteDataReader(_SourceIndex).Read());
                        }
                        List<Command> _Commands = new List<Command>();
                        List<long> _ChunkDeleteAddId = new List<long>(), _ChunkUpdateId = new List<long>();
                        List<Parameters> _ChunkUpdateTags = new List<Parameters>();
                        foreach (DataReaderItem _Row in _Rows)
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            if ((int)_Row[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.Add)
                            {
                                _ChunkDeleteAddId.Add((long)_Row[IdeaList.IdeaId]);
                            }
                            else
                            {
                                _ChunkUpdateId.Add((long)_Row[IdeaList.IdeaId]);
                                _ChunkUpdateTags.Add(new Parameters(SemSeniorWindowCommands.BuildTagFilter(_Row, ETagType.Delete)));
                            }
                            InsertSingle(aTargetAcc, item, _Row, aTargetPlans, _Commands, aProgress);
                        }
                        if (_Commands.Count > 0)
                        {
                            BCommandHelper.ExCommand(_TargetIndex, _Commands, aProgress, FooterText, _Commands.Count / 3);
                        }
                        // A chunk cancelled before its copies ran keeps its sources; the ids of the
                        // chunks that were copied are still cut below.
                        if (aProgress != null && aProgress.IsCancel) return;
                        lock (_UpdateTags)
                        {
                            _DeleteAddId.AddRange(_ChunkDeleteAddId);
                            _UpdateId.AddRange(_ChunkUpdateId);
                            _UpdateTags.AddRange(_ChunkUpdateTags);
                        }
                    });

                    #region 删除修改

                    // The editor rows are marked as cut first, then their tag rows are inserted,
                    // and all of this happens before the deletes below.
                    if (_UpdateId.Count > 0)
                    {
                        // EditorTagType stands in no part: 3 is the cut tag BSEMSeniorCard writes (a choice).
                        var _UpdateCommand = SEMSeniorWindowEditor.Update(SEMSeniorWindowEditor.EditorTag == 3);
                        _UpdateCommand.WhereBuilder = SEMSeniorWindowEditor.IdeaId == _UpdateId.ToArray();
                        _UpdateCommand.ExecuteNonQuery(_SourceIndex);

                        Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }

                    // The creatives, their tags and their idea list rows are then removed from the
                    // source database for this account.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemSeniorWindowCommands.DeleteIdeasByIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorWindow, true, null);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion

        #region 公共方法



        /// <summary>
        /// 获取SEM大视窗ByID
        /// </summary>
        /// <param name="aDBIndex">库key</param>
        /// <param name="aAccountId"></param>
        /// <param name="aIdeaid"></param>
        /// <returns>sem大视窗</returns>
        private static DataReaderItem? GetSEMSeniorById(DBIndex? aDBIndex, long aAccountId, long aIdeaid)
        {
            List<SqlColumn> _MergeColumns = new List<SqlColumn>();
            _MergeColumns.AddRange(BaseColumns);
            _MergeColumns.AddRange(EditorColumns);
            Command _SelectCommand = SemSeniorWindowCommands.SelectEditorIdeas(_MergeColumns);
            _SelectCommand.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aIdeaid;
            // Returns the first matching row, or null when no creative has this id.
            foreach (DataReaderItem _Row in _SelectCommand.ExecuteDataReader(aDBIndex).Read())
            {
                return _Row;
            }
            return null;
        }

        #endregion
    }
}
