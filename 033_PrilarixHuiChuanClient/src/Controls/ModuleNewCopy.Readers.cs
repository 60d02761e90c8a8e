/*
 * Builds data readers over the source account's plan, idea, SEM idea and keyword tables for a copy
 * between accounts, starts the upload on a pool thread, and turns the copy rows into group edit
 * requests for the target account. Every reader query runs on the database index picked from the
 * source account id, so these readers only ever read the source side. GetGroupUploadModes relies
 * on the copy rows and the group reader being filled by the main piece before it is called. Each
 * GroupEdit it returns carries the target account id, with its settings taken from the matching
 * source group row.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using log4net;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Windows.Documents;
using Window = System.Windows.Window;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;
using Panel = System.Windows.Controls.Panel;
using Image = System.Windows.Controls.Image;
using ListBox = System.Windows.Controls.ListBox;
using Grid = System.Windows.Controls.Grid;
using TextBox = System.Windows.Controls.TextBox;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using CheckBox = System.Windows.Controls.CheckBox;
using Canvas = System.Windows.Controls.Canvas;
using System.Windows.Documents.DocumentStructures;
using GroupEdit = QuaveNor.Feed.Lanmenia.Model.GroupEdit;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;


namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ModuleNewCopy : UserControlPopup,IResultFilter<HashSet<NewCopyDataItem>>
    {
        // This piece's names for the accounts, the source groups' reader and the copy rows that the main piece
        // holds (they were fields that nothing set).
        private long _sourceAccountId => SourceAccountId;
        private long _targetAccountId => TargetAccountId;
        private DataReader _planReader => DataReaderGroup;
        private HashSet<NewCopyDataItem> _fields => AllDataItem;

        /// <summary>
        /// Each plan row comes back joined to its editor, objective and bid type rows. Because all
        /// three joins are inner joins, a plan that lacks any one of those rows yields an empty
        /// reader.
        /// </summary>
        public DataReader GetPlanReaderById(long aPlanId)
        {
            Command query = HuiChuan.PlanList.Select(
            );
            query.InnerJoin(
                HuiChuan.PlanEditor,
                new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.PlanEditor.PlanId)
            );
            query.InnerJoin(
                HuiChuan.PlanEditorObjective,
                new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId)
            );
            query.InnerJoin(
                HuiChuan.PlanEditorBidType,
                new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId)
            );

            query.WhereBuilder = HuiChuan.PlanList.PlanId == aPlanId;

            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }

        /// <summary>
        /// One row per idea of the plan, with the plan columns repeated on each row. A plan with no
        /// ideas yields no rows.
        /// </summary>
        public DataReader GetIdeaReader(long aSourcePlan)
        {
            Command query = HuiChuan.PlanList.Select(
            );
            query.InnerJoin(
                HuiChuan.IdeaList,
                new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.IdeaList.PlanId)
            );
            query.InnerJoin(
                HuiChuan.Idea,
                new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId)
            );

            query.WhereBuilder = HuiChuan.PlanList.PlanId == aSourcePlan;
            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }

      
        /// <summary>
        /// Publish rows are filtered by their own plan id with no join to the plan list, so they
        /// come back even when the plan row is absent.
        /// </summary>
        public DataReader GetIdeaPubReader(long aSourcePlan)
        {
            Command query = HuiChuan.IdeaPub.Select(
            );
            query.WhereBuilder = HuiChuan.IdeaPub.PlanId == aSourcePlan;
            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }


        public DataReader GetIdeaReaderByIds(List<long> aIdeas)
        {
            Command query = HuiChuan.IdeaList.Select(
            );
            query.InnerJoin(
                HuiChuan.Idea,
                new ColumnPair(HuiChuan.Idea.IdeaId, HuiChuan.IdeaList.IdeaId)
            );
            // Comparing the column with an array matches the column against every id in the list
            // instead of a single value.
            query.WhereBuilder = HuiChuan.IdeaList.IdeaId == aIdeas.ToArray();
            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }

        /// <summary>
        /// Like GetIdeaReader, but the idea ids are joined to the SEM idea editor table rather than
        /// to the idea table.
        /// </summary>
        public DataReader GetSEMIdeaReader(long aSourcePlan)
        {
            Command query = HuiChuan.PlanList.Select(
            );
            query.InnerJoin(
                HuiChuan.IdeaList,
                new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.IdeaList.PlanId)
            );
            query.InnerJoin(
                HuiChuan.SEMIdeaEditor,
                new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMIdeaEditor.IdeaId)
            );
            query.WhereBuilder = HuiChuan.PlanList.PlanId == aSourcePlan;
            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }

        /// <summary>
        /// Keywords of the plan joined to their editor rows by keyword id. Keywords without an
        /// editor row are dropped by the inner join.
        /// </summary>
        public DataReader GetKeywordReader(long aSourcePlan)
        {
            Command query = HuiChuan.PlanList.Select(
            );
            query.InnerJoin(
                HuiChuan.KeywordList,
                new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.KeywordList.PlanId)
            );
            query.InnerJoin(
                HuiChuan.KeywordEditor,
                new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId)
            );
            query.WhereBuilder = HuiChuan.PlanList.PlanId == aSourcePlan;
            return query.ExecuteDataReader(DBKeyHelper.GetDBIndex(_sourceAccountId));
        }
        

        /// <summary>
        /// The loading state is switched on first. UploadWorker then runs on a pool thread so the
        /// UI thread stays free during the upload, and the empty string is the state handed to it.
        /// </summary>
        public void Upload()
        {
            ButtonLoading(true);
            Loading(true);
            SetLoadingContent(100, 1);
            ThreadPoolHelper.Work(UploadWorker, "" );
        }

        /// <summary>
        /// Returns one GroupEdit per distinct target material id among rows that have a source. For
        /// example, rows with material ids 5, 5 and 7 give two edits, for groups 5 and 7.
        /// </summary>
        public List<GroupEdit> GetGroupUploadModes()
        {
            var fields = new List<NewCopyDataItem>(
                            from f in _fields
                            where f.Source != null
                            select f
                         );

            //所有组
            
            List<long> groups = new List<long>();
            // Every field that has a source adds its target material id once, so a group with
            // several such fields still gets a single GroupEdit.
            foreach (var f in fields)
            {
                if (!groups.Contains(f.TargetValue.MaterialId))
                    groups.Add(f.TargetValue.MaterialId);
            }
            

            List<GroupEdit> rt = new List<GroupEdit>();
            foreach (var gid in groups)
            {
                var groupId = gid;
                // Stays empty when no Group row matches this id. If several Group rows match, the
                // last one read wins.
                string groupName = "";
                // These rows are matched by their own MaterialId, while the group list above was
                // built from TargetValue.MaterialId.
                var dataFields = new List<NewCopyDataItem>(
                                from f in _fields
                                where f.MaterialId == groupId
                                select f
                             );
                foreach (var df in dataFields)
                {
                    if (df.Filed == ENewCopyField.Group)
                    {
                        groupName = df.TargetValue.Value.ToString();
                    }
                }

                // The group reader is read again for every group. Find picks the row whose
                // GroupEditor.GroupId, cast to long, equals the current id.
                var reader = _planReader.Read();
                var planItem = reader.Find(m => (long)m[HuiChuan.GroupEditor.GroupId] == groupId);

                // A start date in the past is moved up to today's date at midnight. A stored start
                // a week back therefore becomes today, while a future start is kept. The end date
                // is used as stored.
                var start = MyConvert.ToDateTime((string)planItem[HuiChuan.GroupEditor.StartDate]);
                if (start < DateTime.Now.Date)
                    start = DateTime.Now.Date;
                var end = MyConvert.ToDateTime((string)planItem[HuiChuan.GroupEditor.EndDate]);


                // The schedule slots come from a JSON array held in the group row's Schedule
                // column.
                var schedule = new ScheduleType
                {
                    Schedule = MyJson.Deserialize<PlanSchedule[]>((string)planItem[HuiChuan.GroupEditor.Schedule]),
                    StartDate = start,
                    EndDate = end,
                };


                // Pause is true for any stored value other than 1, and Budget is cast to a
                // nullable double. ObjectiveType is converted from a string column, while
                // DeliveryMode and AllRegion are cast from integer columns. Regions is parsed from
                // a JSON int array.
                var fGroup = new GroupEdit
                {
                    AccountId = _targetAccountId,
                    GroupId = groupId,
                    GroupName = groupName,
                    ObjectiveType = (EObjectiveType)MyConvert.ToInt((string)planItem[HuiChuan.GroupEditor.ObjectiveType], 0),
                    Pause = (int)planItem[HuiChuan.GroupEditor.Pause]!=1,

                    Budget = (double?)planItem[HuiChuan.GroupEditor.Budget],
                    DeliveryMode = (EDeliveryMode)(int)planItem[HuiChuan.GroupEditor.DeliveryMode],
                    Schedule = schedule,

                    AllRegion = (ERegionType)(int)planItem[HuiChuan.GroupEditor.AllRegion],
                    Regions = MyJson.Deserialize<int[]>((string)planItem[HuiChuan.GroupEditor.Regions]),
                };

                rt.Add(fGroup);
            }

            return rt;
        }
    }
}
