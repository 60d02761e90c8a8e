using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// One account's smart-create preview (the content of a SmartCreateTabItem): lists the rows
    /// and publishes them, group, then plan, then the row's creatives, as the batch-add publish does.
    /// </summary>
    public partial class SmartCreatePreviewContent : UserControl
    {
        /// <summary>
        /// true: every row published; false: a row failed; null: rows still waiting.
        /// </summary>
        public Action<bool?> SetHeaderRight;

        public ModelLevel mLevel;

        List<SmartCreatePreviewItemModel> Models = new List<SmartCreatePreviewItemModel>();

        public SmartCreatePreviewContent()
        {
            InitializeComponent();
        }

        public void SetDataSource(List<SmartCreatePreviewItemModel> aModels)
        {
            Models = aModels ?? new List<SmartCreatePreviewItemModel>();
            DataGrid_Preview.ItemsSource = Models;
        }

        public void SetLevel(ModelLevel modelLevel)
        {
            mLevel = modelLevel;
        }

        /// <summary>
        /// Publishes every row not yet published and reports the tab state through SetHeaderRight.
        /// Rows with the same group name share the group created by the first of them.
        /// </summary>
        internal void PublishPending()
        {
            Dictionary<string, long> groupIds = new Dictionary<string, long>();
            int published = 0;
            bool failed = false;
            foreach (SmartCreatePreviewItemModel item in Models)
            {
                if (item.Status == (int)EBachAddState.Published || Publish(item, groupIds))
                {
                    published++;
                }
                else
                {
                    failed = true;
                }
            }
            SetHeaderRight?.Invoke(failed ? false : (published == Models.Count ? true : null));
        }

        bool Publish(SmartCreatePreviewItemModel item, Dictionary<string, long> groupIds)
        {
            long accId = item.AccId;
            long groupId = item.Group.GroupId ?? 0;
            if (groupId <= 0 && !groupIds.TryGetValue(item.GroupName, out groupId))
            {
                ReturnArray<GroupInfo> groupResult = QuaveNor.Feed.Lanmenia.Group.Add(accId, new GroupEdit[] { item.Group });
                if (groupResult.Status != EStatus.Success)
                {
                    item.SetStatus(EBachAddState.PublishedErro, groupResult.Message);
                    return false;
                }
                groupId = groupResult.Datas[0].GroupId.Value;
                groupIds[item.GroupName] = groupId;
                Prilarix.HuiChuan.Bll.BGroupEditor.Insert(accId, groupResult.Datas[0]);
            }
            item.Plan.GroupId = groupId;
            ReturnArray<PlanInfo> planResult = QuaveNor.Feed.Lanmenia.Plan.Add(accId, new PlanEdit[] { item.Plan });
            if (planResult.Status != EStatus.Success)
            {
                item.SetStatus(EBachAddState.PublishedErro, planResult.Message);
                return false;
            }
            long planId = planResult.Datas[0].PlanId.Value;
            Prilarix.HuiChuan.Bll.BPlanEditor.Insert(accId, planResult.Datas[0]);
            foreach (IdeaEdit idea in item.Idea)
            {
                idea.GroupId = groupId;
                idea.PlanId = planId;
                ReturnArray<IdeaInfo> ideaResult = QuaveNor.Feed.Lanmenia.Idea.Add(accId, new IdeaEdit[] { idea });
                if (ideaResult.Status != EStatus.Success)
                {
                    item.SetStatus(EBachAddState.PublishedErro, ideaResult.Message);
                    return false;
                }
            }
            item.SetStatus(EBachAddState.Published);
            return true;
        }
    }
}
