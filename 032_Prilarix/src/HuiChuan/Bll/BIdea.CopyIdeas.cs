/*
 * Moves the ideas of one plan into another plan: it reads their editor rows, inserts each as a new
 * idea with its own tag and list entry, then deletes the originals. Every read and write goes to
 * the database chosen by fromPlanId. A cancel check in Progress runs before the work and before
 * each row. Failed inserts and cancels decide whether all originals are deleted, only those
 * already copied, or none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 创意池
    /// </summary>
    public partial class BIdea
    {
        #region 复制素材 1.60.905.909

        /// <summary>
        /// A static column set kept for the whole class, shared by every caller; CopyIdeas does not
        /// read it.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return cachedColumns; }
            set { cachedColumns = value; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="fromPlanId"></param>
        /// <param name="planId"></param>
        /// <param name="fromUnitId"></param>
        /// <param name="fromSubPlanId"></param>
        /// <param name="progress"></param>
        /// 1.60.905.918
        internal static void CopyIdeas(
            long fromPlanId, long planId, long fromUnitId, long fromSubPlanId,
            Progress progress)
        {
            try
            {
                // A cancel before any work returns at once, with nothing read or written.
                if (progress != null && progress.IsCancel)
                {
                    return;
                }

                var DBindex = DBKeyHelper.GetDBIndex(fromPlanId);

                #region 复制工具图片素材 全选1.60.906.926

                // 取出要复制的素材
                var cmdIde = IdeaList.Select(Array.Empty<SqlColumn>());
                // Only the ideas of planId are collected; their ids drive the editor query below.
                cmdIde.WhereBuilder = IdeaList.PlanId == planId;

                var ideaColumnReader = cmdIde.ExecuteDataReader(DBindex);

                List<long> lstIdeaId = new List<long>();
                List<long> copiedIds = new List<long>();
                bool insertFailed = false;

                foreach (var reader in ideaColumnReader.Read())
                {
                    lstIdeaId.Add((long)reader[IdeaList.IdeaId]);
                }

                var JoinCMD = BIdeaBigPicEditor.GetJoinSelectCommand(EditorColumns);

                // The editor rows are matched against the ids collected above, so each row read
                // below belongs to one of those ideas.
                JoinCMD.WhereBuilder = IdeaBigPicEditor.IdeaId == lstIdeaId.ToArray();

                var ideaBigColumnReader = JoinCMD.ExecuteDataReader(DBindex);

                foreach (var reader in ideaBigColumnReader.Read())
                {
                    // Cancelling here stops the copy; the originals of the rows already copied
                    // are still deleted below.
                    if (progress != null && progress.IsCancel)
                    {
                        break;
                    }

                    // Each copied row gets a fresh id from AddMaterialID for fromPlanId; SetUUID
                    // after the loop runs even after a cancel or failed insert.
                    var addId = AddMaterialID.GetAddID(fromPlanId, ELocalMateriayType.Idea);
                    var count = BIdeaBigPicEditor.Past(DBindex, reader, addId, string.Empty);//1.60.905.918
                    // A failed public copy is only logged and does not set insertFailed, so on its
                    // own it does not keep the originals.
                    var countPublic = BIdeaBigPicEditor.PastPub(DBindex, reader, fromSubPlanId);//1.60.907.916
                    // A failed insert is logged; the loop goes on, and a failed copy of the idea's
                    // own rows keeps the originals.
                    if (count<=0)
                    {
                        insertFailed = true;
                        AppLogger.Logger.Error(string.Format(LanguageHelper.Lang(LangModule.DataClass,"InsertFail"), reader[IdeaBigPicEditor.Title]));
                    }
                    if (countPublic <= 0)
                    {
                        AppLogger.Logger.Error(string.Format(LanguageHelper.Lang(LangModule.DataClass,"InsertFail"), reader[IdeaBigPicEditor.Title]));
                    }

                    // The tag carries over the row's LocalStatus and RepeatTag, cast to string.
                    var countTag = BTag.InsertTag(DBindex, addId, fromSubPlanId, fromUnitId, ETagType.Add, ELocalMateriayType.Idea
                        , (string)reader[IdeaBigPicEditor.LocalStatus], (string)reader[IdeaBigPicEditor.RepeatTag]);
                    if (countTag <= 0)
                    {
                        insertFailed = true;
                        AppLogger.Logger.Error(LanguageHelper.Lang(LangModule.Noun,"InsertTagFail"));
                    }
                    var countEditor = BSEMIdeaList.Insert(DBindex, addId, fromUnitId, fromSubPlanId, (string)reader[IdeaBigPicEditor.Title], "", 0);

                    if (countEditor <= 0)
                    {
                        insertFailed = true;
                        AppLogger.Logger.Error(string.Format(LanguageHelper.Lang(LangModule.DataClass,"InsertPastFail"), reader[IdeaBigPicEditor.Title]));//1.60.905.918
                    }
                    // The source id is recorded even when an insert for this row failed;
                    // insertFailed then stops every delete.
                    copiedIds.Add((long)reader[IdeaBigPicEditor.IdeaId]);
                }

                AddMaterialID.SetUUID(fromPlanId);

                #endregion

                // Originals are kept when any insert failed, so no idea is lost.
                if (insertFailed)
                {
                    return;
                }

                // On a cancel only the originals of the rows already copied are deleted, and
                // nothing when no row was copied.
                bool cancelled = progress != null && progress.IsCancel;
                // Example: three ideas, cancelled after two rows. copiedIds holds two ids, so only
                // those two originals are deleted and the third stays in place.
                if (cancelled && copiedIds.Count == 0)
                {
                    return;
                }

                //剪切  
                DeleteIdea(fromPlanId, cancelled ? copiedIds : lstIdeaId, null);
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so the caller gets no signal. If it is
                // thrown before the delete, the originals remain.
                AppLogger.Logger.Error(LanguageHelper.Lang(LangModule.Noun,"CopyIdeaFail"), e);
            }
        }

        #endregion
    }
}
