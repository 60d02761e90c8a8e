/*
 * Lets the user pick how batch-created ads are matched, shows how many ads that choice yields, and
 * turns the shared BatchAddPreviewItemData into the list of items to publish. Changes in the child
 * lists are forwarded through ChangedEvent. Changes in the match selection, or a count request
 * from the preview item, recompute the summary labels. GetValue checks the plan, audience and idea
 * child lists. It then fills BatchAddPreviewItemData.BatchAddPublishInfos in one of two ways:
 * every combination in grid mode, or one row per account, plan and audience with idea groups and
 * category labels handed out in turn. ResultFilter just runs GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// 批量计划匹配条件
    /// </summary>
    public partial class BatchAddMaterialMatch : UserControlPopup, Interface.IResultFilter<object>
    {
        /// <summary>
        /// 添加公司回馈
        /// </summary>
        public event Action<long, string> AccountItemAddEvent;

        /// <summary>
        /// 移除公司回馈
        /// </summary>
        public event Action<long, string> AccountItemRemoveEvent;

        /// <summary>
        /// 数据变更回馈
        /// </summary>
        public event Action<ModuleBatchMarketing> ChangedEvent;

        /// <summary>
        /// 是否正在渲染数据
        /// </summary>
        private bool IsSettingValue { get; set; }

        /// <summary>
        /// 校验结果
        /// </summary>
        public Models.Result<object> Result { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddMaterialMatch()
        {
            // Result is created first so that GetValue always has an object for its Fail and
            // Success calls.
            Result = new Models.Result<object>();
            InitializeComponent();
            // LoadAction must run after InitializeComponent, because the named child controls it
            // subscribes to only exist once InitializeComponent has built them; an exception
            // raised while subscribing is logged and not rethrown.
            LoadAction();
        }
        #region Event   

        private void LoadAction()
        {
            try
            {
                // The selection in this group box chooses between grid mode and the other match
                // mode, and every change refreshes the summary labels. The four child list events
                // below all go to the same forwarding handler.
                JwGroupBox_Match.SelectionChanged += JwGroupBox_Match_SelectionChanged;
                BatchAdd_PlanList.PlanAddChangedEvent += BatchAdd_ChangedEvent;
                BatchAdd_IdeaList.IdeaAddChangedEvent += BatchAdd_ChangedEvent;
                BatchAdd_IdeaTagList.IdeaAddTagListEvent += BatchAdd_ChangedEvent;
                BatchAdd_AudienceList.AudienceAddChangedEvent += BatchAdd_ChangedEvent;
                // When the preview item asks for the distribution counts, the summary is
                // recomputed the same way a selection change would do it.
                BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCountEvent += BatchAddPreviewItem_ShowDistributionModeCountEvent;
            }
            catch (Exception ex)
            {
                Prilarix.QianChuan.Client.LogHelper.Log.Error("BatchAddMaterialMatch-LoadAction 出错！", ex);
            }

        }

        private void BatchAddPreviewItem_ShowDistributionModeCountEvent()
        {
            // Null sender and arguments are passed because the handler reads neither.
            JwGroupBox_Match_SelectionChanged(null, null);
        }

        private void BatchAdd_ChangedEvent(ModuleBatchMarketing obj)
        {
            // Passes the child's ModuleBatchMarketing on unchanged; with no subscriber nothing
            // happens.
            ChangedEvent?.Invoke(obj);
            
        }

        private void JwGroupBox_Match_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // All counts are read from the shared BatchAddPreviewItemData and not from the child
            // controls, so the labels show whatever that data currently holds.
            var quanLiangCount = BatchAddPreviewItemData.PlanData.Count;
            var audienceCount = 0;
            // Audiences are summed over every account in the map, so two accounts holding 2 and 3
            // audiences give 5.
            foreach (var item in BatchAddPreviewItemData.AudienceByAccountIdDataItems)
            {
                audienceCount += item.Value.Count;
            }
          
            var ideaCount = BatchAddPreviewItemData.IdeaData.Values.Count;
            var ideaTagCount = BatchAddPreviewItemData.CategoryData.Count;
            // In grid mode, 2 plans, 5 audiences and 4 idea groups give 2×5×4 = 40 ads. In the
            // other mode the same data gives 2×5 = 10 and the idea labels are hidden, because idea
            // groups are handed out one per ad instead of being multiplied in.
            if (JwGroupBox_Match.GetSelectedKey<int>() == (int)ProductEnum.BatchAddRuleType.Grid)
            {
                JwLabel_Idea.Visibility = Visibility.Visible;
                JwLabel_IdeaGroup.Visibility = Visibility.Visible;
                JwLabel_PlanCount.Content = string.Format("一共创建{0}个广告", quanLiangCount * audienceCount * ideaCount);
                JwLabel_Plan.Content = string.Format("{0}套广告计划，", quanLiangCount);
                JwLabel_Audience.Content = string.Format("{0}个定向包，", audienceCount);
                JwLabel_IdeaGroup.Content = string.Format("{0}套创意", ideaCount);
            }
            else
            {
                JwLabel_Idea.Visibility = Visibility.Collapsed;
                JwLabel_IdeaGroup.Visibility = Visibility.Collapsed;
                JwLabel_PlanCount.Content = string.Format("一共创建{0}个广告", quanLiangCount * audienceCount);
                JwLabel_Plan.Content = string.Format("{0}套广告计划，", quanLiangCount);
                JwLabel_Audience.Content = string.Format("{0}个定向包，", audienceCount);
            }
        }
        #endregion

        #region Core     


        /// <summary>
        /// 设置账户列表
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                var itemSources = new List<JwComboBoxItem>();

                // An account becomes an item only if AppConfig.IsFilterAcc accepts its platform
                // and numeric id; the item is keyed by the id text and shown by the account name.
                foreach (var accItem in AppConfig.AccountList)
                {
                    if (AppConfig.IsFilterAcc((int)accItem.Plat, MyConvert.ToLong(accItem.Aid)))
                    {
                        itemSources.Add(new JwComboBoxItem()
                        {
                            Key = accItem.Aid.ToString(),
                            Value = accItem.AName
                        });
                    }
                }

                var selectedKeys = new List<string>();
                // A null dictionary gives an empty key list instead of an exception.
                if (dicSelectedAccount != null)
                    foreach (var item in dicSelectedAccount)
                    {
                        selectedKeys.Add(item.Key.ToString());
                    }

            }
            catch (Exception ex)
            {
                Prilarix.QianChuan.Client.LogHelper.Log.Error("ModuleBatchMarketing-设置账户列表 出错！", ex);
            }
        }

        private void OnSelectAccountRemoveEvent(JwComboBoxItem select)
        {
            // Without a selection nothing is raised; otherwise the key text is turned into the
            // account id with MyConvert.ToLong and sent with the display name.
            if (select == null) return;

            long accId = MyConvert.ToLong(select.Key);
            AccountItemRemoveEvent?.Invoke(accId, select.Value);
        }
        /// <summary>
        /// 选择账户
        /// </summary>
        /// <param name="select"></param>
        private void OnSelectAccountChangedEvent(JwComboBoxItem select)
        {
            if (select == null) return;

            long accId = MyConvert.ToLong(select.Key);
            AccountItemAddEvent?.Invoke(accId, select.Value);
        }

        /// <summary>
        /// 设置抖音号列表
        /// </summary>
        /// <param name="dicSelectedAwemeIds"></param>
        public void SetAwemeIds(Dictionary<long, string> dicSelectedAwemeIds)
        {
            try
            {
                var itemSources = new List<JwComboBoxItem>();
            }
            catch (Exception ex)
            {
                Prilarix.QianChuan.Client.LogHelper.Log.Error("ModuleBatchMarketing-设置账户列表 出错！", ex);
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Models.Result<object> GetValue()
        {
            // The checks run in the order plan, audience, idea. The first empty or null list
            // returns a failure with its own message before the shared publish list is touched.
            var getPlanValue = BatchAdd_PlanList.GetValue();
            if (getPlanValue.Data == null || getPlanValue.Data.Count == 0)
            {
                return Result.Fail("请检查推广设置");
            }

            var getAudienceValue = BatchAdd_AudienceList.GetValue();
            if (getAudienceValue.Data == null || getAudienceValue.Data.Count == 0)
            {
                return Result.Fail("请检查人群设置");
            }

            var getIdeaValue = BatchAdd_IdeaList.GetValue();
            if (getIdeaValue.Data == null || getIdeaValue.Data.Count == 0)
            {
                return Result.Fail("请创建至少一个创意");
            }
            // The list is emptied so that each call builds it again from scratch; a failure after
            // this point leaves it partly filled.
            BatchAddPreviewItemData.BatchAddPublishInfos.Clear();
            if (JwGroupBox_Match.GetSelectedKey<int>() == (int)ProductEnum.BatchAddRuleType.Grid)
            {
                // Grid mode builds one publish item for every account × plan × audience of that
                // account × idea group. For example, 1 account, 2 plans, 3 audiences and 2 idea
                // groups give 12 items, each holding the results of Copy or GetCopy.
                foreach (var item in BatchAddPreviewItemData.ModuleBatchAddRule.DicAccounts)//公司
                {
                    foreach (var itemplan in BatchAddPreviewItemData.PlanData)//计划
                    {
                        List<BatchAddAudienceData> lstAudienceData = new List<BatchAddAudienceData>();
                        // TryGetValue overwrites the list assigned just above. An account with no
                        // entry in the map leaves it null, and the whole call then fails with
                        // "人群不能为空".
                        BatchAddPreviewItemData.AudienceByAccountIdDataItems.TryGetValue(item.Key, out lstAudienceData);
                        if (lstAudienceData == null) { 
                            return Result.Fail("人群不能为空");
                        }
                        
                        foreach (var itemAudienceData in lstAudienceData)//人群
                        {
                            foreach (var itemidea in BatchAddPreviewItemData.IdeaData)//创意
                            {
                                BatchAddPublishInfo batchAddPublishInfo = new BatchAddPublishInfo();
                                batchAddPublishInfo.AccId = item.Key;
                                batchAddPublishInfo.AccName = item.Value;
                                batchAddPublishInfo.mBatchAddPlanData = new BatchAddPlanData();
                                // The empty object created on the line above is replaced at once
                                // by the copy.
                                batchAddPublishInfo.mBatchAddPlanData = itemplan.Value.Copy();
                                batchAddPublishInfo.mBatchAddAudienceData = new BatchAddAudienceData();
                                batchAddPublishInfo.mBatchAddAudienceData = itemAudienceData.GetCopy();
                                batchAddPublishInfo.mBatchAddIdeaItem = new List<BatchAddIdeaItem>();
                                foreach (var itemideagroup in itemidea.Value)
                                {
                                    batchAddPublishInfo.mBatchAddIdeaItem.Add(itemideagroup.Copy());
                                }
                                batchAddPublishInfo.IdeaGroupName = itemidea.Key;
                                BatchAddPreviewItemData.BatchAddPublishInfos.Add(batchAddPublishInfo);
                            }
                        }
                    }
                }
                //匹配量词
                var isDefault = false;
                // Category labels are handed out in turn. The original categories are placed
                // first, and then the whole set is appended again under new keys until there is at
                // least one label per publish item.
                Dictionary<string, BatchAddCategoryLable> dicCategoryBack = new Dictionary<string, BatchAddCategoryLable>();
                foreach (var itemcategory in BatchAddPreviewItemData.CategoryData)
                {
                    dicCategoryBack.Add(itemcategory.Key, itemcategory.Value);
                }
                if (dicCategoryBack.Count > 0)
                {
                    while (BatchAddPreviewItemData.BatchAddPublishInfos.Count > dicCategoryBack.Count)
                    {
                        foreach (var itemcategory in BatchAddPreviewItemData.CategoryData)
                        {
                            // A new key is the category key + "_" + the current time to the
                            // second. If that key already exists because the same category was
                            // appended earlier in the same second, the calling thread sleeps in 10
                            // ms steps until the clock reaches a new second.
                            while (dicCategoryBack.ContainsKey(itemcategory.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
                            {
                                Thread.Sleep(10);
                            }
                            dicCategoryBack.Add(itemcategory.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), itemcategory.Value);

                        }
                        // The check runs only after a full pass, so the dictionary can end up
                        // larger than the list. For example, 5 items and 2 categories grow it 2 →
                        // 4 → 6 before the loop stops.
                        if (BatchAddPreviewItemData.BatchAddPublishInfos.Count <= dicCategoryBack.Count)
                        {

                            break;
                        }
                    }
                }
                else
                {
                    isDefault = true;
                }
                // ElementAt(i) walks the dictionary in enumeration order. For a Dictionary that
                // has only been added to, this matches insertion order, so 5 items with categories
                // A and B get A, B, A, B, A. With no categories at all, every label is set to
                // null.
                for (int i = 0; i < BatchAddPreviewItemData.BatchAddPublishInfos.Count; i++)
                {
                    if (!isDefault)
                    {
                        BatchAddPreviewItemData.BatchAddPublishInfos[i].mBatchAddCategoryLable = dicCategoryBack.ElementAt(i).Value.Copy();
                    }
                    else
                    {
                        BatchAddPreviewItemData.BatchAddPublishInfos[i].mBatchAddCategoryLable = null;
                    }
                }
            }
            else
            {
                // Without grid mode there is one publish item per account × plan × audience of
                // that account; idea groups are not multiplied in but attached afterwards, one per
                // item.
                foreach (var item in BatchAddPreviewItemData.ModuleBatchAddRule.DicAccounts)//公司
                {
                    foreach (var itemplan in BatchAddPreviewItemData.PlanData)//计划
                    {
                        List<BatchAddAudienceData> lstAudienceData = new List<BatchAddAudienceData>();
                        BatchAddPreviewItemData.AudienceByAccountIdDataItems.TryGetValue(item.Key, out lstAudienceData);
                        if (lstAudienceData == null) {
                            return Result.Fail("人群不能为空");
                        }

                        foreach (var itemAudienceData in lstAudienceData)//人群
                        {
                            BatchAddPublishInfo batchAddPublishInfo = new BatchAddPublishInfo();
                            batchAddPublishInfo.AccId = item.Key;
                            batchAddPublishInfo.AccName = item.Value;
                            batchAddPublishInfo.mBatchAddPlanData = new BatchAddPlanData();
                            batchAddPublishInfo.mBatchAddPlanData = itemplan.Value.Copy();
                            batchAddPublishInfo.mBatchAddAudienceData = new BatchAddAudienceData();
                            batchAddPublishInfo.mBatchAddAudienceData = itemAudienceData.GetCopy();

                            BatchAddPreviewItemData.BatchAddPublishInfos.Add(batchAddPublishInfo);
                        }
                    }
                }
                //匹配创意组
                Dictionary<string, List<BatchAddIdeaItem>> dic = new Dictionary<string, List<BatchAddIdeaItem>>();
                foreach (var itemidea in BatchAddPreviewItemData.IdeaData)
                {
                    dic.Add(itemidea.Key, itemidea.Value);
                }
                // Idea groups are cycled with the same timestamp-key scheme as the categories.
                // From the second pass on, an item's IdeaGroupName is the suffixed key (group name
                // + "_" + time) and not the bare group name.
                while (BatchAddPreviewItemData.BatchAddPublishInfos.Count > dic.Count)
                {
                    foreach (var itemidea in BatchAddPreviewItemData.IdeaData)
                    {
                        while (dic.ContainsKey(itemidea.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
                        {
                            Thread.Sleep(10);
                        }
                        dic.Add(itemidea.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), itemidea.Value);
                    }
                    if (BatchAddPreviewItemData.BatchAddPublishInfos.Count <= dic.Count)
                    {

                        break;
                    }
                }
                //匹配量词
                var isDefault = false;
                Dictionary<string, BatchAddCategoryLable> dicCategoryBack = new Dictionary<string, BatchAddCategoryLable>();
                foreach (var itemcategory in BatchAddPreviewItemData.CategoryData)
                {
                    dicCategoryBack.Add(itemcategory.Key, itemcategory.Value);
                }
                if (dicCategoryBack.Count > 0)
                {
                    while (BatchAddPreviewItemData.BatchAddPublishInfos.Count > dicCategoryBack.Count)
                    {
                        foreach (var itemcategory in BatchAddPreviewItemData.CategoryData)
                        {
                            while (dicCategoryBack.ContainsKey(itemcategory.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
                            {
                                Thread.Sleep(10);
                            }
                            dicCategoryBack.Add(itemcategory.Key + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), itemcategory.Value);

                        }
                        if (BatchAddPreviewItemData.BatchAddPublishInfos.Count <= dicCategoryBack.Count)
                        {

                            break;
                        }
                    }
                }
                else
                {
                    isDefault = true;
                }
                for (int i = 0; i < BatchAddPreviewItemData.BatchAddPublishInfos.Count; i++)
                {
                    // ToList gives each item its own list object that holds the same
                    // BatchAddIdeaItem instances as the shared group, whereas the grid branch
                    // stores a Copy of each item.
                    BatchAddPreviewItemData.BatchAddPublishInfos[i].mBatchAddIdeaItem = dic.ElementAt(i).Value.ToList<BatchAddIdeaItem>();
                    BatchAddPreviewItemData.BatchAddPublishInfos[i].IdeaGroupName = dic.ElementAt(i).Key;
                    if (!isDefault)
                    {
                        BatchAddPreviewItemData.BatchAddPublishInfos[i].mBatchAddCategoryLable = dicCategoryBack.ElementAt(i).Value.Copy();
                    }
                    else
                    {
                        BatchAddPreviewItemData.BatchAddPublishInfos[i].mBatchAddCategoryLable = null;
                    }
                }
            }
            // Success is reported only after every publish item has its plan, audience, ideas and
            // label.
            return Result.Success();
        }

        /// <summary>
        /// 渲染 数据
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(object aData)
        {
            // A null value returns at once; otherwise IsSettingValue is true only between the two
            // statements that follow.
            if (aData == null) return;
            IsSettingValue = true;
            IsSettingValue = false;
        }

        /// <summary>
        /// 重置渲染状态
        /// </summary>
        internal void ResetSettingState()
        {
            IsSettingValue = true;
            IsSettingValue = false;
        }
        #endregion
        #region interface
        public override Interface.IResult ResultFilter()
        {
            // Running the result filter also rebuilds BatchAddPublishInfos, because it simply
            // returns whatever GetValue produces.
            return this.GetValue();
        }
        #endregion
    }
}
