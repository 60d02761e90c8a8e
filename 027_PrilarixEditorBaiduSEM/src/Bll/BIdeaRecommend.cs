/*
 * Copies recommended creative material into the account's editable idea tables. Each Add method
 * resolves the account's database index and reads source rows from the IdeaRecommendMateria
 * tables, or takes MIdea objects from the caller. GetAddRowStatus then checks four URL columns and
 * turns the results into a JSON local-status string. An IdeaEditor row, an IdeaList row and a tag
 * row are then written under a newly allocated idea id. The two bulk Add overloads run up to four
 * workers through Parallel.ForEach and share one Progress object, whose value is raised under a
 * lock and whose cancel flag is checked between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Editor.BaiduSEM.Valid;
using static Prilarix.Data.V3.Sem;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Stateless helper: every member is static, so all callers share the column list, the lock
    /// object and the display map.
    /// </summary>
    public class BIdeaRecommend
    {
        /// <summary>
        /// Mixes columns from IdeaRecommendMateria and IdeaRecommendMateriaList, so a select built
        /// from this list also returns IdeaId, GroupId and PlanId. The first Add casts GroupId and
        /// PlanId to long, so both must stay in this list.
        /// </summary>
        static List<SqlColumn> AllColumn = new List<SqlColumn> {
            Sem.IdeaRecommendMateria.PcDisplayUrl,
            Sem.IdeaRecommendMateria.MobileDisplayUrl ,
            Sem.IdeaRecommendMateria.MobileDestinationUrl,
            Sem.IdeaRecommendMateria.Click ,
            Sem.IdeaRecommendMateria.CreativeMd5,
            Sem.IdeaRecommendMateria.CrowdAttentionSellPoint,
            Sem.IdeaRecommendMateria.Ctr,
            Sem.IdeaRecommendMateria.Description1,
            Sem.IdeaRecommendMateria.Description2,
             Sem.IdeaRecommendMateria.DevicePreference ,
            Sem.IdeaRecommendMateriaList.IdeaId,
            Sem.IdeaRecommendMateria.PcDestinationUrl ,
            Sem.IdeaRecommendMateria.Title  ,
            Sem.IdeaRecommendMateriaList.GroupId,
            Sem.IdeaRecommendMateriaList.PlanId
        };
        /// <summary>
        /// Used only as the object that both bulk Add overloads lock on while they raise the shared
        /// progress value.
        /// </summary>
        static string key = "xkwntcbbbgl2";
        /// <summary>
        /// Creates one editor idea for every source row whose CreativeMd5 is in Ids. The ids are
        /// queried in chunks, and the chunks are processed in parallel.
        /// </summary>
        public static void Add(Progress aProgress, long acc, List<string> Ids)
        {
            try
            {
                int _SuccessCount = 0;

                // Returns before any database work if the caller has already cancelled.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Every read and write below uses this index, so all rows for one account land in
                // the same database.
                DBIndex _Index = DBKeyHelper.GetTableIndex((int)EDbIndexType.PassportDb, acc);
                // Splits the ids into chunks of AppConfig.TaskCount, and each chunk becomes one
                // query. For example, 10 ids with a TaskCount of 4 give chunks of 4, 4 and 2.
                var pIds = ListSplitHelper<string>.SplitByCount(Ids, AppConfig.TaskCount);
                ParallelOptions option = new ParallelOptions();

                // Caps concurrency at four chunks at a time, each with its own query and insert
                // commands.
                option.MaxDegreeOfParallelism = 4;
                Parallel.ForEach(pIds, option, list =>
                 {
                     // Cancellation is checked again inside each worker, so chunks that have not
                     // started yet are skipped.
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }

                     Command cmdselect = Sem.IdeaRecommendMateria.Select(AllColumn.ToArray());
                     // A single select per chunk, filtered on the chunk's MD5 values, rather than
                     // one query per id.
                     cmdselect.WhereBuilder = Sem.IdeaRecommendMateria.CreativeMd5 == list.ToArray();
                     DataReader dr = cmdselect.ExecuteDataReader(_Index);
                     foreach (DataReaderItem row in dr.Read())
                     {
                         // Validates the row's URL columns before the insert, so the JSON status
                         // is stored with the new editor row.
                         var addRowStatus = GetAddRowStatus(acc, row);
                         if (aProgress != null)
                         {
                             // A return here ends only this chunk's row loop. Other workers stop
                             // on their own next cancel check.
                             if (aProgress.IsCancel)
                             {
                                 return;
                             }
                             // The read, increment and write of aProgress.Value must happen as one
                             // step, or two workers could read the same value and lose a count.
                             // Progress rises once per source row, before the row's inserts run.
                             lock (key)
                             {
                                 int iprocess = MyConvert.ToInt(aProgress.Value, 0);
                                 Interlocked.Increment(ref iprocess);
                                 aProgress.SetValue(iprocess);
                             }
                         }

                         // Each source row gets a new local idea id for this account, so the same
                         // recommendation added twice yields two ideas.
                         var nIdeaId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                         // The && chain short-circuits: the IdeaList insert runs only if the
                         // editor insert returned zero or more, and the tag insert runs only if
                         // the list insert also did. A row is counted as a success only when the
                         // tag insert reports more than zero.
                         if (Sem.IdeaEditor.Insert(
                             Sem.IdeaEditor.IdeaId == nIdeaId,
                             Sem.IdeaEditor.Description1 == (string)row[Sem.IdeaRecommendMateria.Description1],
                             Sem.IdeaEditor.Description2 == (string)row[Sem.IdeaRecommendMateria.Description2],
                             Sem.IdeaEditor.Title == (string)row[Sem.IdeaRecommendMateria.Title],
                             Sem.IdeaEditor.DevicePreference == (string)row[Sem.IdeaRecommendMateria.DevicePreference],
                             Sem.IdeaEditor.MobileDestinationUrl == (string)row[Sem.IdeaRecommendMateria.MobileDestinationUrl],
                             Sem.IdeaEditor.MobileDisplayUrl == (string)row[Sem.IdeaRecommendMateria.MobileDisplayUrl],
                             Sem.IdeaEditor.PcDestinationUrl == (string)row[Sem.IdeaRecommendMateria.PcDestinationUrl],
                             Sem.IdeaEditor.PcDisplayUrl == (string)row[Sem.IdeaRecommendMateria.PcDisplayUrl],
                             Sem.IdeaEditor.Tag == (short)ETagType.Add,
                             Sem.IdeaEditor.Pause == 0,
                             Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea),
                             Sem.IdeaEditor.LocalStatus == addRowStatus
                             ).ExecuteNonQuery(_Index) >= 0
                             && BIdeaList.Insert(_Index, nIdeaId, (long)row[Sem.IdeaRecommendMateriaList.GroupId],
                             (long)row[Sem.IdeaRecommendMateriaList.PlanId], (string)row[Sem.IdeaRecommendMateria.Title],
                             (string)row[Sem.IdeaRecommendMateria.Description1],
                             (string)row[Sem.IdeaRecommendMateria.Description2], 0) >= 0
                             && BTag.InsertTag(_Index, nIdeaId,
                              (long)row[Sem.IdeaRecommendMateriaList.GroupId],
                             (long)row[Sem.IdeaRecommendMateriaList.PlanId], ETagType.Add,
                             ELocalMateriayType.Idea) > 0)
                         {
                             // Interlocked is needed because all workers update this captured
                             // counter at the same time.
                             Interlocked.Increment(ref _SuccessCount);
                         }
                     }
                 });
            }
            catch (Exception ex)
            {
                ////异常处理
                LogHelper.Log.Error(StringResource.Get(56258), ex);
            }
        }

        /// <summary>
        /// Adds every idea in ideas to every group in _GroupIds, reading each group's plan id from
        /// GroupList. For example, 3 groups and 2 ideas produce 6 editor rows and advance progress
        /// by 3.
        /// </summary>
        public static void Add(Progress aProgress, long acc, List<MIdea> ideas, List<long> _GroupIds)
        {
            try
            {

                int _SuccessCount = 0;


                // Returns before any work if the operation was cancelled before it started.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _Index = DBKeyHelper.GetTableIndex((int)EDbIndexType.PassportDb, acc);
                ParallelOptions option = new ParallelOptions();
                option.MaxDegreeOfParallelism = 4;
                // Each parallel item is one group id, even though the lambda parameter is named
                // list.
                var task = Parallel.ForEach(_GroupIds, option, list =>
                 {
                     if (aProgress != null && aProgress.IsCancel)
                     {
                         return;
                     }
                     Command cg = Sem.GroupList.Select(Sem.GroupList.PlanId);

                     cg.WhereBuilder = Sem.GroupList.GroupId == list;

                     DataReader drg = cg.ExecuteDataReader(_Index);
                     // If the group has no GroupList row, planId stays 0. If it has several, the
                     // last row read wins.
                     long planId = 0;
                     foreach (var row in drg.Read())
                     {
                         planId = (long)row[Sem.GroupList.PlanId];
                     }
                     // Progress rises once per group, before that group's ideas are inserted.
                     if (aProgress != null)
                     {
                         if (aProgress.IsCancel)
                         {
                             return;
                         }
                         lock (key)
                         {
                             int iprocess = MyConvert.ToInt(aProgress.Value, 0);
                             Interlocked.Increment(ref iprocess);
                             aProgress.SetValue(iprocess);
                         }
                     }
                     foreach (MIdea idea in ideas)
                     {
                         // The status is worked out again for each group. The idea is the same
                         // each time, so the JSON comes out the same unless the validator's result
                         // changes.
                         var localStaus = GetAddRowStatus(acc, idea);
                         var nIdeaId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                         if (Sem.IdeaEditor.Insert(
                             Sem.IdeaEditor.IdeaId == nIdeaId,
                             Sem.IdeaEditor.Description1 == idea.Desc1,
                             Sem.IdeaEditor.Description2 == idea.Desc2,
                             Sem.IdeaEditor.Title == idea.IdeaTitle,
                             Sem.IdeaEditor.MobileDestinationUrl == idea.MobileDestinationUrl,
                             Sem.IdeaEditor.MobileDisplayUrl == idea.mobileDisplayUrl,
                             Sem.IdeaEditor.PcDestinationUrl == idea.VisitUrl,
                             Sem.IdeaEditor.PcDisplayUrl == idea.ShowUrl,
                             Sem.IdeaEditor.Tag == (short)ETagType.Add,
                             Sem.IdeaEditor.LocalStatus == localStaus,
                             Sem.IdeaEditor.Pause == 0,
                             Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                             ).ExecuteNonQuery(_Index) < 0)
                         {
                             // A failed editor insert ends this group's worker. Ideas later in the
                             // list are not added to this group, but other groups carry on.
                             return;
                         }

                         // The list row takes the group id and the plan id found above. A negative
                         // result stops this group, just like a failed editor insert.
                         if (BIdeaList.Insert(_Index, nIdeaId, list, planId, idea.IdeaTitle, idea.Desc1, idea.Desc2, 0) < 0)
                         {
                             return;
                         }

                         // Only a positive tag insert counts as a success. A zero result does not
                         // stop the loop.
                         if (BTag.InsertTag(_Index, nIdeaId, list,
                             planId, ETagType.Add, ELocalMateriayType.Idea) > 0)
                         {
                             Interlocked.Increment(ref _SuccessCount);
                         }
                     }
                 });

            }
            catch (Exception ex)
            {
                ////异常处理
                LogHelper.Log.Error(StringResource.Get(56258), ex);
            }
        }


        /// <summary>
        /// Adds a single idea, taking its group and plan from the recommendation list row whose
        /// CreativeMd5 equals ideaid. Returns false only when the editor insert reports a negative
        /// result.
        /// </summary>
        public static bool Add(long acc, string ideaid, MIdea item)
        {
            var index = DBKeyHelper.GetTableIndex((int)EDbIndexType.PassportDb, acc);
            Command cg = Sem.IdeaRecommendMateriaList.Select();
            cg.WhereBuilder = Sem.IdeaRecommendMateriaList.CreativeMd5 == ideaid;
            DataReader drg = cg.ExecuteDataReader(index);
            // Both ids stay 0 when no list row matches, and the idea is still inserted with those
            // ids.
            long groupid = 0;
            long planid = 0;
            // If several list rows share the MD5, the values from the last row read are kept.
            foreach (var irow in drg.Read())
            {
                groupid = (long)irow[Sem.IdeaRecommendMateriaList.GroupId];
                planid = (long)irow[Sem.IdeaRecommendMateriaList.PlanId];
            }
            var localStaus = GetAddRowStatus(acc, item);
            var nIdeaId = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
            // Unlike the bulk overloads, this insert also writes MiniProgramUrl and does not set
            // Pause.
            if (Sem.IdeaEditor.Insert(
                Sem.IdeaEditor.IdeaId == nIdeaId,
                Sem.IdeaEditor.Title == item.IdeaTitle,
                Sem.IdeaEditor.Description1 == item.Desc1,
                Sem.IdeaEditor.Description2 == item.Desc2,
                Sem.IdeaEditor.PcDisplayUrl == item.ShowUrl,
                Sem.IdeaEditor.PcDestinationUrl == item.VisitUrl,
                Sem.IdeaEditor.MobileDisplayUrl == item.mobileDisplayUrl,
                Sem.IdeaEditor.MobileDestinationUrl == item.MobileDestinationUrl,
                Sem.IdeaEditor.MiniProgramUrl == item.miniProgramUrl,
                Sem.IdeaEditor.Tag == (short)ETagType.Add,
                Sem.IdeaEditor.LocalStatus == localStaus,
                Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                ).ExecuteNonQuery(index) < 0)
            {
                return false;
            }
            else
            {
                // The results of the IdeaList and tag inserts are not checked, so true means only
                // that the editor insert succeeded.
                BIdeaList.Insert(index, nIdeaId, groupid, planid, item.IdeaTitle, item.Desc1, item.Desc2, 0);
                BTag.InsertTag(index, nIdeaId, groupid, planid, ETagType.Add, ELocalMateriayType.Idea);
                return true;
            }
        }



        /// <summary>
        /// 验证本地状态
        /// </summary>
        static string GetAddRowStatus(long OwnerAcc, MIdea Data)
        {
            // Runs IdeaValid on the PC destination URL, the mobile destination URL, the PC display
            // URL and the mobile display URL, in that order. Each non-null result becomes one
            // entry keyed by the editor column name. If all four pass with null, the result is the
            // JSON of an empty list.
            try
            {
                List<LocalStatusModel> localStatuses = new List<LocalStatusModel>();
                ValidResult vr = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDestinationUrl, Data.VisitUrl, OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.PcDestinationUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDestinationUrl, Data.MobileDestinationUrl, OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.MobileDestinationUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDisplayUrl, Data.ShowUrl, OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.PcDisplayUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDisplayUrl, Data.mobileDisplayUrl, OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.MobileDisplayUrl.Name);
                }
                // localStatuses starts as a new list, and UpdateLocalStatus returns a list
                // whenever it is called with a result, so the JSON branch is the normal path.
                if (localStatuses != null)
                {
                    return MyJson.SerializeObject(localStatuses);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringResource.Get(57976), ex);
                return "";
            }
        }

        /// <summary>
        /// Same checks as the MIdea overload, but the values are read straight from a source row of
        /// IdeaRecommendMateria. The raw column values are passed through without casting.
        /// </summary>
        static string GetAddRowStatus(long OwnerAcc, Prilarix.Data.V3.DataReaderItem row)
        {
            try
            {
                List<LocalStatusModel> localStatuses = new List<LocalStatusModel>();
                ValidResult vr = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDestinationUrl, row[Sem.IdeaRecommendMateria.PcDestinationUrl], OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.PcDestinationUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDestinationUrl, row[Sem.IdeaRecommendMateria.MobileDestinationUrl], OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.MobileDestinationUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDisplayUrl, row[Sem.IdeaRecommendMateria.PcDisplayUrl], OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.PcDisplayUrl.Name);
                }
                vr = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDisplayUrl, row[Sem.IdeaRecommendMateria.MobileDisplayUrl], OwnerAcc);
                if (vr != null)
                {
                    localStatuses = UpdateLocalStatus(vr, localStatuses, Sem.IdeaEditor.MobileDisplayUrl.Name);
                }
                if (localStatuses != null)
                {
                    return MyJson.SerializeObject(localStatuses);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(StringResource.Get(57976), ex);
                return "";
            }
        }


        /// <summary>
        /// Keeps at most one entry per column name. With a result, any old entry for the column is
        /// removed and a new one is added with the result's ErrorCode. Without a result, the old
        /// entry is only removed.
        /// </summary>
        private static List<LocalStatusModel> UpdateLocalStatus(ValidResult vr, List<LocalStatusModel> localStatus, string ValidColumn)
        {
            if (vr != null)
            {
                if (localStatus == null)
                {
                    // A null list is replaced by a new one, so the method returns a list whenever
                    // it is given a result.
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    // Example: a list holding PcDestinationUrl with code A, given a new result
                    // with code B, ends with a single PcDestinationUrl entry carrying B.
                    localStatus.RemoveAll(p => p.ColumnName == ValidColumn);
                }
                localStatus.Add(new LocalStatusModel() { ColumnName = ValidColumn, ErrorCode = vr.ErrorCode });
            }
            else
            {
                if (localStatus != null)
                {
                    localStatus.RemoveAll(p => p.ColumnName == ValidColumn);
                }
            }
            return localStatus;
        }


        /// <summary>
        /// Builds MIdea objects from recommendation material, grouped by account. Each dictionary
        /// key is an account, used to pick its database index, and each value is the list of
        /// CreativeMd5 values to load. An empty dictionary gives an empty list.
        /// </summary>
        public static List<MIdea> GetIdeaList(Dictionary<long, List<string>> _IdeaDic)
        {
            List<MIdea> ideas = new List<MIdea>();
            foreach (var keyValue in _IdeaDic)
            {
                var index = DBKeyHelper.GetTableIndex((int)EDbIndexType.PassportDb, keyValue.Key);
                var materialIds = keyValue.Value;
                Command cmd = Sem.IdeaRecommendMateria.Select(AllColumn.ToArray());
                // One query per account, filtered on all of that account's MD5 values together.
                cmd.WhereBuilder = Sem.IdeaRecommendMateria.CreativeMd5 == materialIds.ToArray();
                foreach (var row1 in cmd.ExecuteDataReader(index).Read())
                {
                    // Only text and URL fields are copied. Group, plan, device preference and
                    // statistics columns are not carried into MIdea.
                    ideas.Add(new MIdea
                    {

                        Desc1 = (string)row1[Sem.IdeaRecommendMateria.Description1],
                        Desc2 = (string)row1[Sem.IdeaRecommendMateria.Description2],
                        MobileDestinationUrl = (string)row1[Sem.IdeaRecommendMateria.MobileDestinationUrl],
                        mobileDisplayUrl = (string)row1[Sem.IdeaRecommendMateria.MobileDisplayUrl],
                        IdeaTitle = (string)row1[Sem.IdeaRecommendMateria.Title],
                        ShowUrl = (string)row1[Sem.IdeaRecommendMateria.PcDisplayUrl],
                        VisitUrl = (string)row1[Sem.IdeaRecommendMateria.PcDestinationUrl]

                    });
                }
            }

            return ideas;
        }

        /// <summary>
        /// Maps localised column captions to the database columns shown for a recommendation. The
        /// initializer adds entries one by one, so if two resource strings resolve to the same
        /// text, type initialization throws.
        /// </summary>
        public  static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {  StringResource.Get(17150),  Sem.Account.PlatId} ,
            {  StringResource.Get(43778), Sem.Account.AccountId  } ,
            {  StringResource.Get(43800),  Sem.Account.AccountName} ,
            {  StringResource.Get(47876),  Sem.PlanList.PlanId} ,
            { StringResource.Get(9012),  Sem.PlanEditor.PlanName},
            {  StringResource.Get(47892),  Sem.GroupList.GroupId} ,
            {   StringResource.Get(9242),  Sem.GroupEditor.GroupName} ,
            {  StringResource.Get(58048),  Sem.IdeaRecommendMateria.CreativeMd5} ,
            {  StringResource.Get(47910), Sem.IdeaRecommendMateria.IdeaId  } ,
            { StringResource.Get(2492),  Sem.IdeaRecommendMateria.Title } ,
            { StringResource.Get(2556), Sem.IdeaRecommendMateria.Description1  } ,
            {  StringResource.Get(2528), Sem.IdeaRecommendMateria.Description2  },
            {  StringResource.Get(9634), Sem.IdeaRecommendMateria.MobileDestinationUrl } ,
            {  StringResource.Get(9760),Sem.IdeaRecommendMateria.MobileDisplayUrl  } ,
            { StringResource.Get(58074), Sem.IdeaRecommendMateria.CrowdAttentionSellPoint  } ,
            {  StringResource.Get(43888), Sem.IdeaRecommendMateria.Click } ,
            { StringResource.Get(43914), Sem.IdeaRecommendMateria.Ctr  } ,
            {  StringResource.Get(9598),Sem.IdeaRecommendMateria.PcDestinationUrl  } ,
            {  StringResource.Get(9732),Sem.IdeaRecommendMateria.PcDisplayUrl  },
        };


        /// <summary>
        /// Loads display data for one recommended creative, looked up by its CreativeMd5 value: the
        /// account, plan and group names plus the creative text and URLs. Returns the first
        /// matching row, or null.
        /// </summary>
        public static DataReaderItem? GetIdeaControlData(long acc, string idea)
        {
            var index = DBKeyHelper.GetTableIndex((int)EDbIndexType.PassportDb, acc);
            Command cmdSelect = Sem.IdeaRecommendMateria.Select(Sem.Account.AccountId,
                                                                                  Sem.Account.AccountName,
                                                                                  Sem.PlanEditor.PlanName,
                                                                                  Sem.GroupEditor.GroupName,
                                                                                  Sem.IdeaRecommendMateria.Title,
                                                                                  Sem.IdeaRecommendMateria.Description1,
                                                                                  Sem.IdeaRecommendMateria.Description2,
                                                                                  Sem.IdeaRecommendMateria.MobileDestinationUrl,
                                                                                  Sem.IdeaRecommendMateria.MobileDisplayUrl,
                                                                                  Sem.IdeaRecommendMateria.PcDestinationUrl,
                                                                                  Sem.IdeaRecommendMateria.PcDisplayUrl);

            cmdSelect.WhereBuilder = Sem.IdeaRecommendMateria.CreativeMd5 == idea;
            // The null check guards against the reader returning nothing at all. An empty result
            // also falls through to null.
            var controldata = cmdSelect.ExecuteDataReader(index).Read();
            if (controldata != null)
            {
                // Every row is read into a list before the first is taken, so a duplicate MD5 does
                // not raise an error here.
                var rows = controldata.ToList();
                if (rows.Count > 0)
                {
                    return rows.First();
                }
            }
            return null;
        }
    }
}
