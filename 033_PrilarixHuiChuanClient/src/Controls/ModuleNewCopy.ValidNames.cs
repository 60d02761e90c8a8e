/*
 * Builds the upload lists for copying ads between accounts and checks whether the names being
 * copied already exist in the target account. The partial class works over CopyRows, a flat list
 * of rows linked into a tree by ParentKey: group rows point to plan rows through GroupId, and plan
 * rows point to content rows through PlanId. The upload builders and EnableSubmit walk that tree
 * level by level. The name checks query the target account's database, set each row's MatchStatus
 * and tooltip, and then call EnableSubmit so the submit button and error marker follow the new
 * statuses. Loading and ButtonLoading update the UI through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using Prilarix.Login;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Lanmenia;
using log4net;
using Newtonsoft.Json;
using Prilarix.Data.V3.Ellanix;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// 获取SEM创意上传数据
        /// </summary>
        public List<IdeaEdit> GetSemIdeaUploadModes()
        {
            // The search starts from SEMIdea rows and takes the rows whose ParentKey equals their
            // GroupId, then the rows under those through PlanId. The MaterialId of each row at
            // that last level becomes one idea to upload.
            var semIdeaItems = CopyRows.FindAll(_ => _.Filed == ENewCopyField.SEMIdea).ToList();

            var planList = new List<NewCopyDataItem>();

            foreach (var group in semIdeaItems)
            {
                var plans = CopyRows.FindAll(_ => _.ParentKey == group.TargetValue.GroupId);
                planList.AddRange(plans);
            }

            var scontents = new List<NewCopyDataItem>();
            foreach (var plan in planList)
            {
                var contents = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                scontents.AddRange(contents);
            }

            List<long> sIds = new List<long>();
            foreach (var item in scontents)
            {
                sIds.Add(item.TargetValue.MaterialId);
            }

            List<IdeaEdit> ideas = new List<IdeaEdit>();
            // Each material id yields exactly one IdeaEdit. If no SEMIdea row hangs under that id,
            // the empty IdeaEdit created below is what gets filled and added.
            foreach (var semIdeaId in sIds)
            {


                IdeaEdit ideaEdit = new IdeaEdit();
                long planId = 0;
                foreach (var item in CopyRows.FindAll(_ => _.ParentKey == semIdeaId.ToString()).ToList())
                {
                    if (item.Filed == ENewCopyField.SEMIdea)
                    {
                        // The plan id is the third underscore-separated segment of the row's
                        // ParentKey. MyConvert gives 0 when that segment does not parse. When
                        // several SEMIdea rows match, the last one wins.
                        planId = MyConvert.ToLong(item.ParentKey.Split('_')[2], 0);
                        ideaEdit = item.TargetValue.Value as IdeaEdit;
                    }
                }
                var editIdea = new IdeaEdit()
                {
                    Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent()
                };
                // editIdea ends up as the same object as ideaEdit, so the PlanId, IdeaId and Style
                // writes below change the IdeaEdit stored in the row's TargetValue.
                editIdea = ideaEdit;
                editIdea.PlanId = planId;
                editIdea.IdeaId = semIdeaId;
                // Every returned idea gets the fixed Style value 10000.
                editIdea.Style = 10000;
                ideas.Add(editIdea);
            }

            return ideas;
        }
        /// <summary>
        /// 获取关键词上传数据
        /// </summary>
        public List<KeywordEdit> GetKeywordUploadModes()
        {
            // This follows the same group, plan and content walk as GetSemIdeaUploadModes, but it
            // starts from Keyword rows and produces one KeywordEdit per collected MaterialId.
            var keywordItems = CopyRows.FindAll(_ => _.Filed == ENewCopyField.Keyword).ToList();

            var planList = new List<NewCopyDataItem>();

            foreach (var group in keywordItems)
            {
                var plans = CopyRows.FindAll(_ => _.ParentKey == group.TargetValue.GroupId);
                planList.AddRange(plans);
            }

            var scontents = new List<NewCopyDataItem>();
            foreach (var plan in planList)
            {
                var contents = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                scontents.AddRange(contents);
            }

            List<long> kids = new List<long>();
            foreach (var item in scontents)
            {
                kids.Add(item.TargetValue.MaterialId);
            }

            List<KeywordEdit> ideas = new List<KeywordEdit>();
            foreach (var keywordId in kids)
            {
                KeywordEdit keywordEdit = new KeywordEdit();
                long planId = 0;
                foreach (var item in CopyRows.FindAll(_ => _.ParentKey == keywordId.ToString()).ToList())
                {
                    if (item.Filed == ENewCopyField.Keyword)
                    {
                        // The third underscore-separated segment of the ParentKey becomes the plan
                        // id, with 0 when it does not parse. If several Keyword rows match, the
                        // last one is used.
                        planId = MyConvert.ToLong(item.ParentKey.Split('_')[2], 0);
                        keywordEdit = item.TargetValue.Value as KeywordEdit;
                    }
                }

                // editIdea refers to the KeywordEdit held in the row, so setting PlanId and
                // KeywordId writes into that row's value.
                var editIdea = keywordEdit;
                editIdea.PlanId = planId;
                editIdea.KeywordId = keywordId;
                ideas.Add(editIdea);
            }

            return ideas;
        }

        #region 复制推广

        /// <summary>
        /// Shows the loading indicator when aValue is true. When it is false, it hides the
        /// indicator and clears its text so the next run does not start with a stale percentage.
        /// </summary>
        private void Loading(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                if (aValue)
                {
                    JwImage_Loading.Visibility = Visibility.Visible;
                }
                else
                {
                    JwImage_Loading.Visibility = Visibility.Collapsed;
                    JwImage_Loading.Text = "";
                }
            }, null, true);
        }

        /// <summary>
        /// Sets the progress text to the ratio of curcount to allCount as a percentage, capped at
        /// 99 so the text never reads complete while work remains. For example, 1 of 3 gives
        /// 33.333, shown as "33.33%", and 200 of 200 gives 100, shown as "99%".
        /// </summary>
        public void SetLoadingContent(double allCount, int curcount)
        {
            string strProgressValue = string.Empty;
            // When allCount is zero or negative, the text is set to an empty string, which avoids
            // a division by zero. A curcount of 0 formats with "#.##" to nothing, leaving just
            // "%".
            if (allCount > 0)
            {
                double dpro = curcount / allCount * 100;
                if (dpro >= 100)
                {
                    dpro = 99;
                }
                strProgressValue = dpro.ToString(@"#.##") + "%";
            }
            // BeginInvoke queues the update without waiting, so progress callbacks from worker
            // code do not block on the UI thread.
            InvokeHelper.BeginInvoke(() =>
            {
                JwImage_Loading.Text = strProgressValue;
            }, JwImage_Loading);
        }

        /// <summary>
        /// Disables the submit button while loading and titles it "复制中", otherwise "开始复制". IsFinish
        /// overrides both titles with "确定". On every call, whatever isLoading is, each
        /// HuoDongAccount row has selection turned off.
        /// </summary>
        public void ButtonLoading(bool isLoading)
        {
            bool isEnabled = !isLoading;
            string title = "开始复制";
            if (isLoading)
            {
                title = "复制中";
            }

            if (IsFinish)
            {
                title = "确定";
            }
            var hdItems = CopyRows.FindAll(_ => _.Filed == ENewCopyField.HuoDongAccount).ToList();
            foreach (var item in hdItems)
            {
                item.SelectedEnable = false;
            }
            InvokeHelper.Invoke(() =>
            {
                SetButton(ButtonType.Submit, Visibility.Visible, title, IsEnabled: isEnabled);
            }, null, true);
        }
        public void EnableSubmit()
        {
            // Collects group rows and the plan rows under them. The three lists built next use the
            // same predicate, so creatives, sideas and keywords all hold the same rows under the
            // plans.
            var groups = CopyRows.FindAll(_ => _.Filed == ENewCopyField.Group).ToList(); ;
            var plans = new List<NewCopyDataItem>();
            foreach (var group in groups)
            {
                var ps = CopyRows.FindAll(_ => _.ParentKey == group.TargetValue.GroupId).ToList();
                plans.AddRange(ps);
            }
            var creatives = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                var cs = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                creatives.AddRange(cs);
            }
            var sideas = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                var cs = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                sideas.AddRange(cs);
            }
            var keywords = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                var cs = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                keywords.AddRange(cs);
            }
            // The next blocks look for the first row that has a child, checking groups first, then
            // plans, then content rows by MaterialId. A non-null item turns on the error marker
            // and blocks submitting. It is non-null as soon as any group has at least one plan
            // row.
            NewCopyDataItem item = null;
            if (item == null)
            {
                foreach (var group in groups)
                {
                    item = CopyRows.Find(_ => _.ParentKey == group.TargetValue.GroupId);
                    if (item != null)
                        break;
                }
            }

            if (item == null)
            {
                foreach (var plan in plans)
                {
                    item = CopyRows.Find(_ => _.ParentKey == plan.TargetValue.PlanId);
                    if (item != null)
                        break;
                }
            }

            if (item == null)
            {
                foreach (var idea in creatives)
                {
                    item = CopyRows.Find(_ => _.ParentKey == idea.TargetValue.MaterialId.ToString());
                    if (item != null)
                        break;
                }
            }

            if (item == null)
            {
                foreach (var semidea in sideas)
                {
                    item = CopyRows.Find(_ => _.ParentKey == semidea.TargetValue.MaterialId.ToString());
                    if (item != null)
                        break;
                }
            }

            if (item == null)
            {
                foreach (var keyword in keywords)
                {
                    item = CopyRows.Find(_ => _.ParentKey == keyword.TargetValue.MaterialId.ToString());
                    if (item != null)
                        break;
                }
            }

            var items = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                var ps = CopyRows.FindAll(_ => _.ParentKey == plan.TargetValue.PlanId).ToList();
                items.AddRange(ps);
            }
            // Starts as finished. Any plan with Fail status makes it unfinished, and so does any
            // row under a plan whose status is neither Success nor Ignore. With no plans and no
            // rows, it stays true.
            var isFinish = true;
            foreach (var plan in plans)
            {
                if (plan.PublishStatus == ENewCopyPublishStatus.Fail)
                {
                    isFinish = false;
                    break;
                }
            }
            foreach (var i in items)
            {
                if (i.PublishStatus != ENewCopyPublishStatus.Success && i.PublishStatus != ENewCopyPublishStatus.Ignore)
                {
                    isFinish = false;
                    break;
                }
            }

            // The button calls below run in order and each can override the one before. Finished
            // gives "确定" enabled, a found item forces "开始复制" disabled, and otherwise an unfinished
            // state gives "开始复制" enabled.
            this.IsFinish = isFinish;
            if (IsFinish)
            {
                SetButton(ButtonType.Submit, Visibility.Visible, "确定", IsEnabled: true);
            }
            if (item != null)
            {
                this.JwButtonImage_MatchStatus_Error.Visibility = Visibility.Visible;
                SetButton(ButtonType.Submit, Visibility.Visible, "开始复制", IsEnabled: false);

            }
            else
            {
                if (!IsFinish)
                {
                    SetButton(ButtonType.Submit, Visibility.Visible, "开始复制", IsEnabled: true);
                }
            }
            // Until the first submit has happened, IsFinish is reset and the button reverts to
            // "开始复制", whatever the statuses say.
            if (!FirstSubmit)
            {
                IsFinish = false;
                SetButton(ButtonType.Submit, Visibility.Visible, "开始复制");
            }
            // This sets the error marker's visibility in both branches, so the marker always
            // matches whether item was found.
            this.JwButtonImage_MatchStatus_Error.Visibility = item != null ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Parses the JSON text into a ConvertInfoType. For each chain entry whose RoiTarget is
        /// "1", it clears both RoiTarget and RoiDeliveryType. A null deserialization result is
        /// returned as null without touching the entries.
        /// </summary>
        private static ConvertInfoType ConvertType(string a)
        {
            ConvertInfoType ConvertInfoType = new ConvertInfoType();
            ConvertInfoType = MyJson.Deserialize<ConvertInfoType>(a);
            if (ConvertInfoType != null)
            {
                for (int i = 0; i < ConvertInfoType.ConvertChainTypes.Length; i++)
                {
                    if (ConvertInfoType.ConvertChainTypes[i].RoiTarget != null && ConvertInfoType.ConvertChainTypes[i].RoiTarget.Equals("1"))
                    {
                        ConvertInfoType.ConvertChainTypes[i].RoiDeliveryType = null;
                        ConvertInfoType.ConvertChainTypes[i].RoiTarget = null;
                    }
                }
            }
            return ConvertInfoType;
        }

        /// <summary>
        /// Opens the name dialog prefilled with the group's current name. On confirm, it checks the
        /// entered name and stores it. EnableSubmit and the return of TargetValue happen whether or
        /// not the dialog was confirmed.
        /// </summary>
        private INewCopyValue ValidGroup(NewCopyDataItem dataItem)
        {
            ModuleName modue = new ModuleName();
            modue.SetValue(dataItem.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("自动检测", modue, Window.GetWindow(this)))
            {
                string name = modue.GetValue().Data;
                ValidGroupName(name, dataItem);
                // The new name must be stored before the plans are rechecked, because
                // ValidPlanName matches plans by their group's name read from this row.
                dataItem.TargetValue.Value = name;

                var plans = CopyRows.FindAll(_ => _.ParentKey == dataItem.TargetValue.GroupId);
                foreach (var plan in plans)
                {
                    ValidPlanName(plan.TargetValue.Value.ToString(), plan);
                }
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// Marks the row Success when no group with this name exists in the target account. If one
        /// exists, the row is Warn when that group's ObjectiveType equals the source group's, and
        /// Fail when it differs. For example, 2 against 2 gives Warn, and 2 against 3 gives Fail.
        /// </summary>
        public void ValidGroupName(string aNewValue, NewCopyDataItem dataItem)
        {
            var cmd = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType);
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == aNewValue;

            // The query runs against the target account's database, picked through TargetAccount.
            var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(TargetAccount));

            if (dataReader.Count > 0)
            {
                // sourceData comes from SourceGroupReader. If no row matches this group id, sourceData
                // is null and the indexer below throws.
                DataReaderItem sourceData = SourceGroupReader.Read().Find(_ => MyConvert.ToLong(_[Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId], 0) == MyConvert.ToLong(dataItem.TargetValue.GroupId, 0));
                // Only the first target row with this name is compared. Values that do not parse
                // count as 0 on both sides, so two unparsable values are treated as equal.
                if (MyConvert.ToInt(dataReader.Read().First()[Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType], 0) == MyConvert.ToInt(sourceData[Prilarix.Data.V3.HuiChuan.GroupEditor.ObjectiveType], 0))
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                    dataItem.MatchStatusToolTip = "检测到目标账户内存在同名计划组！";
                }
                else
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Fail;
                    dataItem.MatchStatusToolTip = "检测到同名计划组推广方式与所选复制推广方式不一致，粘贴会失败！";
                }
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "检测到目标账户中不存在该计划组，粘贴不会失败！";
            }
        }
        /// <summary>
        /// Returns the target account's GroupId for a group with this name. It returns 0 when no
        /// row is found or when the value does not parse as a long.
        /// </summary>
        public long GetGroupIdByName(string aNewValue)
        {
            var cmd = Prilarix.Data.V3.HuiChuan.GroupEditor.Select(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId);
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == aNewValue;

            var obj = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(TargetAccount));
            if (obj != null)
            {
                return MyConvert.ToLong(obj, 0);
            }

            return 0;
        }

        /// <summary>
        /// Works like ValidGroup for a single plan row: it prompts for a name, checks it, stores it
        /// on confirm, and always refreshes the submit state.
        /// </summary>
        private INewCopyValue ValidPlan(NewCopyDataItem dataItem)
        {
            ModuleName modue = new ModuleName();
            modue.SetValue(dataItem.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("自动检测", modue, Window.GetWindow(this)))
            {
                string name = modue.GetValue().Data;
                ValidPlanName(name, dataItem);
                dataItem.TargetValue.Value = name;
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// The group id comes from the third underscore-separated segment of the plan row's
        /// ParentKey; for example, a_b_123 yields 123, and a segment that does not parse yields 0.
        /// When no group row has that GroupId, the method returns and leaves the plan's status
        /// unchanged.
        /// </summary>
        public void ValidPlanName(string aNewValue, NewCopyDataItem dataItem)
        {
            string[] groupIndex = dataItem.ParentKey.Split('_');
            long groupId = MyConvert.ToLong(groupIndex[2], 0);

            var groupItem = CopyRows.Find(_ => _.TargetValue.GroupId == groupId.ToString());
            if (groupItem == null)
                return;

            // Joins plans to plan lists to groups so the name check is limited to plans inside a
            // target group with the same name as this row's group. The match is by group name, not
            // by id, because ids differ between accounts.
            var cmd = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName);
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanId));
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.GroupId, Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId));
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName == aNewValue;
            cmd.WhereBuilder.And(Prilarix.Data.V3.HuiChuan.GroupEditor.GroupName == groupItem.TargetValue.Value.ToString());

            var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(TargetAccount));
            // Any matching plan gives Warn. This check never sets Fail, so a duplicate plan name
            // alone does not make the row a failure.
            if (dataReader.Count > 0)
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                dataItem.MatchStatusToolTip = "检测到计划组内同名计划！";
                return;
            }

            dataItem.MatchStatus = ENewCopyMatchStatus.Success;
            dataItem.MatchStatusToolTip = "检测到计划组内不存在该计划名称，粘贴不会失败！";
        }
        #endregion
    }
}
