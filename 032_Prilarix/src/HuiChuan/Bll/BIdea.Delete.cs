using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// BIdea.EditorUpdates's DeleteIdea (which BIdea.CopyIdeas/.EditWorkers's cut calls), moved here (the rest of BIdea.EditorUpdates is written against
	/// tables and classes no part holds); its deletes and Delete tag use the built BIdeaBigPicEditor/BTag/BIdeaList forms.
	/// </summary>
	public partial class BIdea
	{
	    public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return SuccessCount;
                }

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumn = new List<SqlColumn>()
                {
                    IdeaBigPicEditor.EditorTag,
                    IdeaBigPicEditor.IdeaId,
                    IdeaBigPicEditor.LocalStatus,
                    IdeaBigPicEditor.RepeatTag
                };
                _NeedColumn.AddRange(ExtraColumns);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aIdeaIDs =>
                {
                    // A chunk count can never be below zero, so only a null chunk is skipped here.
                    if (aIdeaIDs == null || aIdeaIDs.Count < 0)
                    {
                        return;
                    }
                    if (aProgress != null && aProgress.IsCancel == true)
                    {
                        return;
                    }


                    Command _command = BIdeaBigPicEditor.GetJoinSelectCommand(_NeedColumn);
                    _command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaIDs.ToArray();
                    foreach (DataReaderItem dataReaderItem in _command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                break;
                            }

                            // The lock makes the read-increment-write of the shared progress value
                            // atomic across the parallel chunks; the Interlocked call on a local
                            // copy adds nothing by itself.
                            lock (CopyLock)
                            {
                                int i1 = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref i1);
                                aProgress.SetValue(i1);
                            }
                        }

                        // An idea still tagged Add exists only locally, so it and its tags and
                        // list row are removed outright instead of being marked deleted.
                        if (MyConvert.ToInt(dataReaderItem[IdeaBigPicEditor.EditorTag]) == (int)ETagType.Add)
                        {
                            //直接删除了创意
                            BIdeaBigPicEditor.Delete(_Index, new List<long> { dataReaderItem[IdeaBigPicEditor.IdeaId].ToLong() });
                            BTag.DeleteTag(_Index, new List<long> { dataReaderItem[IdeaBigPicEditor.IdeaId].ToLong() }, ELocalMateriayType.Idea, true, null);
                            BIdeaList.Delete(_Index, new List<long> { dataReaderItem[IdeaBigPicEditor.IdeaId].ToLong() });
                            continue;
                        }
                        // An idea already known on the server is only tagged Delete, and a Delete
                        // tag row is stored in the Tag table so the change can be submitted or
                        // reverted.
                        Command _CommandCount = IdeaBigPicEditor.Update(new[]
                        {
                            IdeaBigPicEditor.EditorTag == (int)ETagType.Delete,
                        });
                        _CommandCount.WhereBuilder = IdeaBigPicEditor.IdeaId == dataReaderItem[IdeaBigPicEditor.IdeaId].ToLong();
                        _CommandCount.ExecuteNonQuery(_Index);

                        BTag.InsertTag(_Index, dataReaderItem[IdeaBigPicEditor.IdeaId].ToLong(),
                                (long)dataReaderItem[IdeaList.PlanId], (long)dataReaderItem[IdeaList.GroupId],
                                ETagType.Delete, ELocalMateriayType.Idea,
                                (string)dataReaderItem[IdeaBigPicEditor.LocalStatus], (string)dataReaderItem[IdeaBigPicEditor.RepeatTag]);
                        // SuccessCount is incremented from several parallel chunks without
                        // synchronisation, so the returned count is not guaranteed to be exact;
                        // locally removed Add ideas are not counted.
                        SuccessCount += 1;
                    }
                });
                return SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return SuccessCount;
            }
        }
	}
}
