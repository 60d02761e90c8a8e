/*
 * Hosts a multi-step batch-creation popup. It creates three child modules for rules, material
 * matching and dynamic naming, passes them the selected accounts and the shared
 * ModuleBatchMarketing, and merges their results in GetValue. GetValue also fills the group and
 * plan names of each per-account entry in BatchAddPreviewItemData.BatchAddPublishInfos from the
 * naming templates. SetNextStep then hides the three modules and shows the publish step.
 * SetPreStep returns to them, and Publish reads the publish step's result and asks the host to
 * refresh each account's tree entry.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.QianChuan.Client.Controls.Common;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Modules;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using log4net;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 批量新建-智能版本
    /// </summary>
    public partial class BatchAddMain : UserControlPopup, Interface.IResultFilter<BatchAddPublishInfo>
    {
        /// <summary>
        /// The three child modules are created once in the constructor and reused for the popup's
        /// whole life. The Loaded handler places them into their hosts.
        /// </summary>
        private BatchAddRule batchAdd_Rule { get; set; }

        private BatchAddMaterialMatch batchAdd_Match { get; set; }

        private BatchAddDynamic batchAdd_Dynamic { get; set; }

        /// <summary>
        /// 选中的账户
        /// </summary>
        public Dictionary<long, string> DicAccounts;

        /// <summary>
        /// 是否已发布
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// 选择项发生变化
        /// </summary>
        public event Action<ModuleBatchMarketing> ChangedEvent = null;

        /// <summary>
        /// 渠道数据
        /// </summary>
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddMain()
        {
            DicAccounts = new Dictionary<long, string>();
            Result = new Result<BatchAddPublishInfo>();
            // Runs before InitializeComponent and before the child modules are constructed, so
            // each new popup starts from a cleared BatchAddManager.
            BatchAddManager.Clear();

            this.InitializeComponent();
            this.batchAdd_Rule = new BatchAddRule();
            this.batchAdd_Match = new BatchAddMaterialMatch();
            this.batchAdd_Dynamic = new BatchAddDynamic();

            //绑定账户变更事件
            this.batchAdd_Rule.AccountItemAddEvent += UpdateAdList;
            this.Loaded += BatchAddMain_Loaded;
        }

        private void BatchAddMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once. The null check means the rule module is queued
                // for insertion only while its host is still empty.
                if (ContentControl_Rule.Content == null)
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ContentControl_Rule.Content = batchAdd_Rule;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                // The match control is added only when it is not already present; Loaded can fire
                // again when the control is re-added to the visual tree, and the event handler is
                // attached only together with the first add.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (ContentControl_MaterialMatch.Children.Contains(batchAdd_Match))
                        return;
                    batchAdd_Match.ChangedEvent += OnChanged;
                    ContentControl_MaterialMatch.Children.Add(batchAdd_Match);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                if (ContentControl_Dynamic.Content == null)
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ContentControl_Dynamic.Content = batchAdd_Dynamic;
                    }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

                // Runs right away rather than deferred, so the match sub-lists get their data even
                // before the match module is shown.
                SetSelectedValue();
            }
            catch (Exception ex)
            {
                LogHelper.error.Error("DsdD", ex);
            }
        }

        private void OnChanged(ModuleBatchMarketing w)
        {
            // Relays change notifications from the match module and the publish step to outside
            // subscribers.
            ChangedEvent?.Invoke(w);
        }

        /// <summary>
        /// 设置左侧账户列表选中数据
        /// </summary>
        /// <param name="selectedAccs">选中的账户</param>
        internal void SetAccounts(Dictionary<long, string> selectedAccs)
        {
            // A null argument keeps the current DicAccounts, so the modules are refreshed with the
            // previous selection.
            if (selectedAccs != null)
            {
                DicAccounts = selectedAccs;
            }
            // The rule module's marketing data is taken from BatchAddPreviewItemData, not from
            // this control's _ModuleBatchMarketing.
            batchAdd_Rule._ModuleBatchMarketing = BatchAddPreviewItemData.ModuleBatchMarketing;
            batchAdd_Rule.SetAccounts(DicAccounts);
            batchAdd_Match.SetAccounts(DicAccounts);
        }

        internal void SetEditInfo(bool aIsLoadData = false)
        {
        }

        public Result<BatchAddPublishInfo> Result { get;  private set; }

        /// <summary>
        /// 获取最终数据
        /// </summary>
        public Result<BatchAddPublishInfo> GetValue()
        {
            try
            {
                var info = new BatchAddPublishInfo();
           
                info.mModuleBatchAddRule = new ModuleBatchAddRule();
                 
                // Modules are queried in order: rule, then match, then dynamic naming. A failure
                // returns the first module's failures at once, and later modules are not queried.
                var x = batchAdd_Rule.GetValue();
                if (x.IsFail)
                {
                    return Result.Fail(x.Fails);
                }
                 
                // The rule result is stored in the shared preview data before the match module's
                // GetValue runs.
                BatchAddPreviewItemData.ModuleBatchAddRule = x.Data;

                var x2 = batchAdd_Match.GetValue();
                if (x2.IsFail)
                {
                    return Result.Fail(x2.Fails);
                }

                var x3 = batchAdd_Dynamic.GetValue();
                // These defaults hold the raw templates. They stay that way only when no publish
                // entry matches a selected account. Otherwise they end up with the last computed
                // names.
                info.GroupName = x3.Data.GroupDynamic;
                info.PlanName = x3.Data.PlanDynamic;

                // For each selected account, the entries with that AccId are numbered from 1. For
                // example, three entries for one account get sequence tokens 1, 2 and 3, and the
                // next account starts again at 1.
                foreach (var dic in DicAccounts)
                {
                    var BatchAddPublishInfoS = BatchAddPreviewItemData.BatchAddPublishInfos.FindAll(a => a.AccId == dic.Key);
                    int xh = 1;
                    foreach (var BatchAddPublishInfo in BatchAddPublishInfoS)
                    {
                        // Each placeholder token is replaced in turn with the marketing-goal
                        // description, the entry's audience name, the current date ("yy.MM.dd"),
                        // the date with time ("yy.MM.dd_hhmm") and the sequence number. The date
                        // token is replaced before the longer date-time token.
                        info.GroupName = x3.Data.GroupDynamic.Replace("{营销场景}", QuaveNor.Feed.Qianchuan.QianchuanEnumExtensions.ToDesc(BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal)).Replace("{人群包}", BatchAddPublishInfo.mBatchAddAudienceData.AudienceName).Replace("{年月日}", DateTime.Now.ToString("yy.MM.dd")).Replace("{年月日时分}", DateTime.Now.ToString("yy.MM.dd_hhmm")).Replace("{序号}", xh.ToString());
                        info.PlanName = x3.Data.PlanDynamic.Replace("{营销场景}", QuaveNor.Feed.Qianchuan.QianchuanEnumExtensions.ToDesc(BatchAddPreviewItemData.ModuleBatchMarketing.mMarketingGoal)).Replace("{人群包}", BatchAddPublishInfo.mBatchAddAudienceData.AudienceName).Replace("{年月日}", DateTime.Now.ToString("yy.MM.dd")).Replace("{年月日时分}", DateTime.Now.ToString("yy.MM.dd_hhmm")).Replace("{序号}", xh.ToString());
                        // The computed names are written into the shared entry itself. The
                        // returned info only carries the last pair.
                        BatchAddPublishInfo.GroupName = info.GroupName;
                        BatchAddPublishInfo.PlanName = info.PlanName;
                        xh++;
                    }
                }

                return Result.Success(info);
            }
            catch (Exception ee)
            {
                LogHelper.error.Error("GetValue", ee);
            }

            // Reached only when an exception was caught and logged above.
            return Result.Fail("");
        }

        public override IResult ResultFilter()
        {
            // Exposes the same merged result through the popup's generic result-filter hook.
            return GetValue();
        }

        public void SetValue(BatchAddPublishInfo aData)
        {

        }

        /// <summary>
        /// 添加广告数据到列表
        /// </summary>
        private void UpdateAdList(Dictionary<long, string> aAdDataSource)
        {
            // Both this control and the shared marketing data take the new account dictionary as
            // it is passed in.
            DicAccounts = aAdDataSource;
            _ModuleBatchMarketing.AccoundItems = aAdDataSource;
            var aweme = batchAdd_Rule.JwComboBox_AwemeList.GetSelectedKey<long>();
            var product = batchAdd_Rule.JwComboBox_ProductList.GetSelectedKey<long>();
            SetSelectedValue();
        }
        /// <summary>
        /// 设置批量跳过预览数据
        /// </summary>
        public void SetSelectedValue()
        {
            // Each match sub-list gets the same ModuleBatchMarketing object. Every sub-list except
            // the plan list also gets the current account dictionary.
            batchAdd_Match.BatchAdd_PlanList._ModuleBatchMarketing = _ModuleBatchMarketing;

            batchAdd_Match.BatchAdd_AudienceList._ModuleBatchMarketing = _ModuleBatchMarketing;
            batchAdd_Match.BatchAdd_AudienceList.DicSelectedAccs = DicAccounts;

            batchAdd_Match.BatchAdd_IdeaTagList._ModuleBatchMarketing = _ModuleBatchMarketing;
            batchAdd_Match.BatchAdd_IdeaTagList.DicSelectedAccs = DicAccounts;

            batchAdd_Match.BatchAdd_IdeaList._ModuleBatchMarketing = _ModuleBatchMarketing;
            batchAdd_Match.BatchAdd_IdeaList.DicSelectedAccs = DicAccounts;
        }

        public void Clear()
        {
            // Clears the four match sub-lists. The rule and dynamic modules are left as they are.
            batchAdd_Match.BatchAdd_PlanList.Clear();
            batchAdd_Match.BatchAdd_AudienceList.Clear();
            batchAdd_Match.BatchAdd_IdeaList.Clear();
            batchAdd_Match.BatchAdd_IdeaTagList.Clear();
        }

        /// <summary>
        /// 下一步
        /// </summary>
        public void SetNextStep(BatchAddPublishInfo datas)
        {
            // Hides all three editing modules and shows the publish step, which then receives the
            // merged data through SetValue.
            ContentControl_Rule.Visibility = Visibility.Collapsed;
            ContentControl_MaterialMatch.Visibility = Visibility.Collapsed;
            ContentControl_Dynamic.Visibility = Visibility.Collapsed;
            BatchAdd_StepPublish.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.EditChangedEvent += OnChanged;
            BatchAdd_StepPublish.SetValue(datas);
        }
        /// <summary>
        /// 上一步
        /// </summary>
        public bool SetPreStep()
        {
            // The publish step decides whether going back is allowed. On false, the publish step
            // stays visible and nothing else changes.
            bool bIsSetData = BatchAdd_StepPublish.ClearData();
            if (!bIsSetData)
            {
                return bIsSetData;
            }
            ContentControl_Rule.Visibility = Visibility.Visible;
            ContentControl_MaterialMatch.Visibility = Visibility.Visible;
            ContentControl_Dynamic.Visibility = Visibility.Visible;
            BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
            return true;
        }

        /// <summary>
        /// 创建
        /// </summary>
        public bool Publish()
        {
            // IsPublish is set before validation, so it is true even when the publish step reports
            // failure.
            IsPublish = true;
            var validation = BatchAdd_StepPublish.GetValue();

            //刷新账户列表
            foreach (KeyValuePair<long, string> dic in BatchAdd_StepPublish.dicAccItem)
            {
                RefreshLeftTree?.Invoke(11, dic.Key);
            }
            if (validation.IsFail)
                return false;

            return true;
        }

        /// <summary>
        /// Set by the host. When it is null, Publish skips the refresh calls.
        /// </summary>
        public Action<int, long> RefreshLeftTree = null;
    }
}
