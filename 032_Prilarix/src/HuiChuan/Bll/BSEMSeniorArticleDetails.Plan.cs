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
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorArticleDetails
    {
        // DeleteOrphanedArticles: moved word for word from BSEMSeniorArticleDetails.CopyCut.cs.
        /// <summary>
        /// Cleans up the creatives of one plan by EditorTag. A tag of 0 is left alone, 1 is
        /// deleted, and any other value is restored from SEMSeniorArticleDetails through a left
        /// join. Finally, the tags of all of the plan's ideas are removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteOrphanedArticles(long aAcc, long aPlanid, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }

            DBIndex _Indexd = DBKeyHelper.GetDBIndex(aAcc);

            Command _SelectCommand = HuiChuanTables.IdeaList.Select(HuiChuanTables.IdeaList.IdeaId);
            _SelectCommand.WhereBuilder = HuiChuanTables.IdeaList.PlanId == aPlanid;

            DataReader _DataReaderFozu = _SelectCommand.ExecuteDataReader(_Indexd);

            List<long> _IdeaLists = new List<long>();
            foreach (var _DataReaderFozuItem in _DataReaderFozu.Read())
            {
                long _IdeaList = (long)_DataReaderFozuItem[HuiChuanTables.IdeaList.IdeaId];

                _IdeaLists.Add(_IdeaList);
            }


            // A plan without ideas needs no cleanup, including no tag removal.
            if (_IdeaLists == null || _IdeaLists.Count == 0)
            {
                return;
            }

            //要删除的创意
            List<long> _DeleteIdeaId = new List<long>();

            //要修改的创意
            List<long> _UpdateIdeaId = new List<long>();

            Command _DeleteSelect = HuiChuanTables.SEMSeniorArticleDetailsEditor.Select(
            HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId,
            HuiChuanTables.SEMSeniorArticleDetailsEditor.EditorTag
            );
            _DeleteSelect.WhereBuilder = HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId == _IdeaLists.ToArray();
            DataReader _DeleteDataReader = _DeleteSelect.ExecuteDataReader(_Indexd);

            Command _UpdateSelectCommand = HuiChuanTables.IdeaList.Select(IdeaSelectColumns.ToArray());

            _UpdateSelectCommand.LeftJoin(HuiChuanTables.SEMSeniorArticleDetails,
                new ColumnPair(HuiChuanTables.IdeaList.IdeaId, HuiChuanTables.SEMSeniorArticleDetails.IdeaId));

            foreach (var _DeleteDataReaderItem in _DeleteDataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                int _EductorTag = (int)_DeleteDataReaderItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.EditorTag];

                // The order of these checks matters: 0 and 1 are handled first, so every other tag
                // value falls through to the update list.
                if (_EductorTag == 0)
                {
                    continue;
                }

                if (_EductorTag == 1)
                {
                    //要删除的创意
                    _DeleteIdeaId.Add((long)_DeleteDataReaderItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId]);
                    continue;
                }

                //要修改的创意
                _UpdateIdeaId.Add((long)_DeleteDataReaderItem[HuiChuanTables.SEMSeniorArticleDetailsEditor.IdeaId]);

            }

            //删除创意
            if (_DeleteIdeaId.Count > 0)
            {
                //批量删除指令
                if (SemArticleQueries.DeleteArticlesByIds(_Indexd, _DeleteIdeaId) <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(_Indexd, _DeleteIdeaId);
            }

            if (_UpdateIdeaId.Count > 0)
            {
                //修改的
                _UpdateSelectCommand.WhereBuilder = HuiChuanTables.SEMSeniorArticleDetails.IdeaId == _UpdateIdeaId.ToArray();
                DataReader _UpdateDataReader = _UpdateSelectCommand.ExecuteDataReader(_Indexd);

                List<Command> _UpdateCommandList = new List<Command>();
                foreach (var _UpdateDataReaderItem in _UpdateDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command _UpdateCommand = SemArticleQueries.BuildUpdateFromReader(_UpdateDataReaderItem, (long)_UpdateDataReaderItem[HuiChuanTables.SEMSeniorArticleDetails.IdeaId]);

                    // Rows for which no update command can be built are skipped.
                    if (_UpdateCommand != null)
                    {
                        _UpdateCommandList.Add(_UpdateCommand);
                    }
                }

                if (_UpdateCommandList.Count > 0)
                {
                    //执行批量指令
                    Operation.ExecuteNonQuery(_Indexd, _UpdateCommandList.ToArray());
                }
            }

            //删除标签
            BTag.DeleteTag(_Indexd, _IdeaLists, ELocalMateriayType.SEMSeniorArticleDetails, true, null);

        }
    }
}
