/*
 * Shows a per-account picker for targeting templates: each account becomes a radio button, and
 * checking one loads that account's templates into the data grid with its earlier choices
 * re-checked. Every check change in the grid is written to the static mTargetingSelected under the
 * current account id. While a search is active, the change is instead diffed against
 * mFilterTargetingSelected, so rows hidden by the filter keep their state. Two flags make the
 * selection handler ignore changes the code itself causes when it swaps the grid's rows or
 * re-applies checks. Submit copies every account's choices into PreviewItemData.TargetingData, and
 * the add, edit, save and delete actions all finish by reloading the current account.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.Common.Extensions;
using ESmartCreateTempType = Prilarix.HuiChuan.Client.Controls.SmartCreate.ETempType;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// TargetingSelect.xaml 的交互逻辑
    /// </summary>
    public partial class TargetingSelect : SmartCreateControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 下一步OpenDrawer事件
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> OpenDrawer2Event;

        /// <summary>
        /// Rows built by LoadTargetingData for the account now shown; the list is replaced on every
        /// load. It is the source for search filtering, and the selection handler looks up rows in
        /// it by template name.
        /// </summary>
        private List<TargetingDataGridItem> DataList = new List<TargetingDataGridItem>();

        /// <summary>
        /// Rows of DataList whose template name contains the search text; this list becomes the
        /// grid's ItemsSource while a search is active.
        /// </summary>
        private List<TargetingDataGridItem> mSearchDataList = new List<TargetingDataGridItem>();

        /// <summary>
        /// 已选定向
        /// </summary>
        public static Dictionary<long, List<TargetingDataGridItem>> mTargetingSelected = new Dictionary<long, List<TargetingDataGridItem>>();

        /// <summary>
        /// 已搜索的已选定向
        /// </summary>
        public static Dictionary<long, List<TargetingDataGridItem>> mFilterTargetingSelected = new Dictionary<long, List<TargetingDataGridItem>>();

        /// <summary>
        /// 账户列表
        /// </summary>
        private Dictionary<long, string> mAccountList = new Dictionary<long, string>();

        /// <summary>
        /// 当前选中账户
        /// </summary>
        private long mAccount_Current { get; set; } = 0;

        /// <summary>
        /// 是否进行搜索
        /// </summary>
        private bool mIsSearching = false;

        /// <summary>
        /// 是否进行搜索赋值
        /// </summary>
        private bool mIsSearching_SetValue = false;

        /// <summary>
        /// 是否进行选择
        /// </summary>
        private bool mIsSelecting_SetValue = false;

        /// <summary>
        /// 投放层级
        /// </summary>
        public ModelLevel mModelLevel { get; set; }

        /// <summary>
        /// 当前选中账户按钮
        /// </summary>
        private MyRadioButton mRadioButton_Current;

        /// <summary>
        /// The account list is stored before InitializeComponent, and Init wires the handlers; the
        /// radio buttons themselves are built later from this list in the Loaded handler.
        /// </summary>
        public TargetingSelect(Dictionary<long, string> aAccountList)
        {
            mAccountList = aAccountList;
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.Loaded += TargetingSelect_Loaded;
            JwButton_Submit.Click += OnJwButton_Submit;
            JwButton_Cancle.Click += OnJwButton_Cancle;
            JwButton_AddTargeting.Click += OnJwButton_AddTargeting;
            aJwDataGrid.SelectedDataChanged += OnJwDataGrid_SelectedDataChanged;
            aJwDataGrid.SelectedCountChanged += OnJwDataGrid_SelectedCountChanged;
            this.SizeChanged += OnTargetingSelect_SizeChanged;
            aJwDataGrid.TrackingTextSearchEvent += AJwDataGrid_TrackingTextSearchEvent;
            // The first account becomes current, so Loaded checks its button and loads its rows.
            // With no accounts, mAccount_Current stays 0 and the add-targeting handler returns
            // early.
            if (mAccountList.Count > 0)
            {
                mAccount_Current = mAccountList.Keys.First();
            }
        }

        /// <summary>
        /// 实时搜索
        /// </summary>
        /// <param name="aText"></param>
        private void AJwDataGrid_TrackingTextSearchEvent(object aText)
        {
            // A null-or-empty text ends the search: the full list comes back and the full
            // selection is re-checked.
            string kSearchText = aText.ToString();
            mIsSearching = !string.IsNullOrEmpty(kSearchText);
            if (mIsSearching)
            {
                // While this flag is set, the selection handler returns at once. A selection
                // change reported during the source swap therefore cannot overwrite the stored
                // choices for rows that have dropped out of view.
                mIsSearching_SetValue = true;
                // Contains is an ordinal, case-sensitive match; text "abc" keeps a row named
                // "xabcx" but drops one named "xABCx".
                mSearchDataList = DataList.FindAll(x => x.TargetingTempName.Contains(kSearchText));
                aJwDataGrid.ItemsSource = mSearchDataList;
                Thread.Sleep(0);
                mIsSearching_SetValue = false;

                // The filtered selection is rebuilt from the full selection on every keystroke.
                // The indexer on mTargetingSelected needs an entry for the current account, which
                // Loaded or an earlier selection change must have made.
                if (mFilterTargetingSelected.TryGetValue(mAccount_Current, out List<TargetingDataGridItem> aTargetingList))
                {
                    mFilterTargetingSelected[mAccount_Current] = mTargetingSelected[mAccount_Current].FindAll(x => x.TargetingTempName.Contains(kSearchText));
                }
                else
                {
                    mFilterTargetingSelected.Add(mAccount_Current, mTargetingSelected[mAccount_Current].FindAll(x => x.TargetingTempName.Contains(kSearchText)));
                }
                // The next selection change, which the SetSelectedKeys call below is expected to
                // cause, is consumed by the handler without touching the stored lists.
                mIsSelecting_SetValue = true; //勾选赋值开启
                InvokeHelper.Invoke(() =>
                {
                    // Template names serve as the grid's selection keys; the selection handler
                    // compares GetKey results against TargetingTempName.
                    List<string> aPri = new List<string>();
                    List<TargetingDataGridItem> selectedData = new List<TargetingDataGridItem>();
                    // TryGetValue replaces the preallocated list and yields null for a missing
                    // account, hence the null check.
                    mFilterTargetingSelected.TryGetValue(mAccount_Current, out selectedData);
                    if (selectedData != null)
                    {
                        foreach (var data in selectedData)
                        {
                            aPri.Add(data.TargetingTempName);
                        }
                    }
                    aJwDataGrid.SetSelectedKeys(aPri?.ToArray());
                });
            }
            else
            {
                // Clearing the search puts back the account's full row list and re-checks the
                // complete stored selection for it.
                mIsSearching_SetValue = true;
                aJwDataGrid.ItemsSource = DataList;
                Thread.Sleep(0);
                mIsSearching_SetValue = false;

                mIsSelecting_SetValue = true; //勾选赋值开启
                InvokeHelper.Invoke(() =>
                {
                    List<string> aPri = new List<string>();
                    List<TargetingDataGridItem> selectedData = new List<TargetingDataGridItem>();
                    mTargetingSelected.TryGetValue(mAccount_Current, out selectedData);
                    if (selectedData != null)
                    {
                        foreach (var data in selectedData)
                        {
                            aPri.Add(data.TargetingTempName);
                        }
                    }
                    aJwDataGrid.SetSelectedKeys(aPri?.ToArray());
                });
            }
        }

        /// <summary>
        /// 选中数据变化事件
        /// </summary>
        /// <param name="a"></param>
        private void OnJwDataGrid_SelectedDataChanged(List<IJwDataGridItem> a)
        {
            //赋值选择被筛选掉的选项勾选不变
            if (mIsSearching_SetValue)
            {
                // Rows are being swapped by a search, so this change reflects the new row set
                // rather than a user action.
                return;
            }
            //赋值选择勾选清空数据不变
            if (mIsSelecting_SetValue)
            {
                // A programmatic re-check is consumed once, and the flag resets so that the next
                // change counts as a user action.
                mIsSelecting_SetValue = false;
                return;
            }
            //在搜索状态下，要将搜索的结果更新到总的列表
            if (mIsSearching)
            {
                // In search mode, the grid reports only visible rows, so the stored lists are
                // diffed rather than replaced. For example, filtered {A,B} against grid {B,C}
                // gives additions [C] and removals [A], and both are applied to the filtered and
                // the full lists. Chosen rows hidden by the filter stay as they were.
                var mSelect_Filter = mFilterTargetingSelected[mAccount_Current];
                var mSelect_Current = a;

                List<String> kTemp1 = new List<string>(); //新增数据
                List<String> kTemp2 = new List<string>(); // 删除数据

                foreach (var item in mSelect_Current)
                {
                    if (mSelect_Filter.Find(x => x.GetKey() == item.GetKey()) == null)
                    {
                        kTemp1.Add(item.GetKey());
                    }
                }
                foreach (var item in mSelect_Filter)
                {
                    if (mSelect_Current.Find(x => x.GetKey() == item.GetKey()) == null)
                    {
                        kTemp2.Add(item.GetKey());
                    }
                }

                foreach (var item in kTemp1)
                {
                    // Keys are resolved back to DataList rows by template name; a key with no
                    // matching row is skipped.
                    var kModel = DataList.Find(x => x.TargetingTempName == item);
                    if (kModel != null)
                    {
                        mFilterTargetingSelected[mAccount_Current].Add(kModel);
                        mTargetingSelected[mAccount_Current].Add(kModel);
                    }
                }
                foreach (var item in kTemp2)
                {
                    var kModel = DataList.Find(x => x.TargetingTempName == item);
                    if (kModel != null)
                    {
                        // RemoveAll drops every entry carrying that name, so duplicates of one
                        // name go together.
                        mFilterTargetingSelected[mAccount_Current].RemoveAll(x => x.TargetingTempName == item);
                        mTargetingSelected[mAccount_Current].RemoveAll(x => x.TargetingTempName == item);
                    }
                }
            }
            else
            {
                //在非搜索状态下，直接覆盖更新
                var kSelectedList = aJwDataGrid.GetSelectedDataList<TargetingDataGridItem>();
                List<TargetingDataGridItem> aTargetingList = null;
                // Without a search, the grid holds every row of the account, so its selected list
                // replaces the stored list outright, or is added when the account has no entry
                // yet.
                if (mTargetingSelected.TryGetValue(mAccount_Current, out aTargetingList))
                {
                    mTargetingSelected[mAccount_Current] = kSelectedList;
                    return;
                }
                mTargetingSelected.Add(mAccount_Current, kSelectedList);
            }
        }

        /// <summary>
        /// 选中数据数量变化事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void OnJwDataGrid_SelectedCountChanged(int a, int b)
        {
            // The count label belongs to the checked account button, which stays null until
            // Account_Changed first runs. Only the first argument is shown; the second is not
            // used.
            if (mRadioButton_Current == null)
            {
                return;
            }
            mRadioButton_Current.Count = $"已选定向（{a}）";
        }

        /// <summary>
        /// 新增定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnJwButton_AddTargeting(object sender, RoutedEventArgs e)
        {
            // With no accounts there is no current key for the name lookup below, so nothing
            // opens.
            if (mAccountList.Count == 0)
            {
                return;
            }

            // The new AddTargeting instance gets the current account id, its name and the level.
            // Its refresh event reloads this list, and its GetAllTempName callback returns the
            // template names of the current account's rows. It is then handed to the owner through
            // OpenDrawer2Event.
            var kSelect = new AddTargeting(mAccount_Current, mAccountList[mAccount_Current], this.mModelLevel);
            kSelect.RefreshTargetingSelect += OnAddTargeting_RefreshTargetings;
            kSelect.GetAllTempName += (() =>
            {
                List<string> kNameList = new List<string>();
                foreach (var item in DataList)
                {
                    if (item.AccountId == mAccount_Current)
                    {
                        kNameList.Add(item.TargetingTempName);
                    }
                }
                return kNameList;
            });
            kSelect.SetValue();
            OpenDrawer2Event?.Invoke(this.mModelLevel, kSelect);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void OnAddTargeting_RefreshTargetings()
        {
            // Reloading rebuilds DataList from storage and re-checks the stored selection, so
            // added or edited templates appear without losing choices.
            LoadData(this.mAccount_Current, this.mAccountList[this.mAccount_Current]);
        }

        /// <summary>
        /// 确定回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnJwButton_Submit(object sender, RoutedEventArgs e)
        {
            try
            {
                // Every account with stored choices is written, not just the one on screen.
                // mAccount_Current is reused as the loop variable, so afterwards it holds the last
                // account written.
                foreach (var mTargeting in mTargetingSelected)
                {
                    mAccount_Current = mTargeting.Key;
                    var mData = mTargeting.Value;
                    #region 清空上一次选择定向
                    // Each preview item the account already has is reported through ItemDelete
                    // before its dictionary is replaced. A template that was unchecked therefore
                    // disappears from the preview.
                    if (PreviewItemData.TargetingData.TryGetValue(this.mAccount_Current, out var kProgress1))
                    {
                        foreach (var item in PreviewItemData.TargetingData[this.mAccount_Current])
                        {
                            PreviewItemData.ItemDelete(item.Key, EDistributionLevel.Targeting, this.mAccount_Current.ToString());
                        }
                    }
                    #endregion
                    // The account starts from an empty dictionary, so only the templates chosen
                    // now remain.
                    PreviewItemData.TargetingData[this.mAccount_Current] = new Dictionary<string, SmartCreateTargetingModel>();
                    foreach (var item in mData)
                    {
                        var kTempName = item.TargetingTempName;

                        if (!PreviewItemData.TargetingData.TryGetValue(this.mAccount_Current, out var aProgressM))
                        {
                            PreviewItemData.TargetingData[this.mAccount_Current] = new Dictionary<string, SmartCreateTargetingModel>();
                        }
                        //新增
                        if (PreviewItemData.TargetingData[this.mAccount_Current].TryGetValue(kTempName, out var aProgress) == false)
                        {
                            PreviewItemData.TargetingData[this.mAccount_Current].Add(kTempName, item.TargetingModel);
                            PreviewItemData.ItemChanged(kTempName, EDistributionLevel.Targeting, this.mAccount_Current, this.mAccountList[this.mAccount_Current]);
                        }
                    }
                }
                // The drawer closes only when every account was written; an exception is logged
                // instead and the drawer stays open.
                mJwDrawer.Close();
            }
            catch (Exception aE)
            {
                LogRecord.Error("TargetingSelect-OnJwButton_Submit", aE);
            }
        }

        #region DataGrid列加载

        // 切换账户加载数据
        private void Account_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is the radio button just checked, and its Tag holds the account id
                // set in Loaded; a Tag that cannot be converted becomes 0.
                mRadioButton_Current = sender as MyRadioButton;
                if (mRadioButton_Current == null)
                {
                    return;
                }
                mAccount_Current = MyConvert.ToLong(mRadioButton_Current.Tag, 0L);
                string kAccountName = mRadioButton_Current.Content.ToString();
                // The search state is cleared because LoadData fills the grid with the account's
                // full list.
                mIsSearching = false;
                LoadData(mAccount_Current, kAccountName);
            }
            catch (Exception aE)
            {
                LogRecord.Error("TargetingSelect_Loaded", aE);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="aAccountId"></param>
        /// <param name="aAccountName"></param>
        private void LoadData(long aAccountId, string aAccountName)
        {
            try
            {
                // Failures are logged under the same tag as Account_Changed; LoadTargetingData
                // also catches its own errors.
                LoadTargetingData(aAccountId, aAccountName);
            }
            catch (Exception aE)
            {
                LogRecord.Error("TargetingSelect_Loaded", aE);
            }
        }
        #endregion

        #region 加载数据
        //加载数据
        private void LoadTargetingData(long aAccountId, string aAccountName)
        {
            // The list is reset before the try block, so a failed load leaves the grid source
            // built from an empty or partial list.
            DataList = new List<TargetingDataGridItem>();
            try
            {
                List<SmartCreateTemp> Data = new List<SmartCreateTemp>();

                //先通用投放
                List<SmartCreateTemp> kCommonData = SmartCreateManager.LoadSmartCreateTemp();
                // Common templates are added first and the account's packages after them, and this
                // is the order the rows appear in the grid.
                Data.AddRange(kCommonData);

                //请求定向列表
                List<SmartCreateTemp> kTargetingData = SmartCreateManager.LoadSmartCreateTargetingPackages(aAccountId, this.mModelLevel);
                Data.AddRange(kTargetingData);
                if (Data != null)
                {
                    foreach (var item1 in Data)
                    {
                        // Each template's Data string is a JSON-serialized
                        // SmartCreateTargetingModel.
                        var kData = MyJson.Deserialize<SmartCreateTargetingModel>(item1.Data);
                        //只显示视觉模板优化目标跟视觉模板优化类型
                        if (item1.TempType == ESmartCreateTempType.Common)
                        {
                            // Templates of the common type are kept only when both their
                            // optimization target and objective type equal those of the current
                            // level; packages skip this test.
                            if (kData.OptTarget != this.mModelLevel.OptType
                                || kData.ObjectiveType != this.mModelLevel.ObjType)
                            {
                                continue;
                            }
                        }
                        // A positive package id hides the save button, and anything else shows it.
                        // For example, an id of 0 gives Visible and an id of 12 gives Collapsed.
                        var kIsSaveBtn = kData?.TargetingPackageId > 0 ? Visibility.Collapsed : Visibility.Visible;
                        var kPlatform = GetPlatformStr(kData.Platform);
                        // Only templates at the Targeting level that belong to the requested
                        // account become rows, and this holds for common templates as well.
                        if (item1.DistributionLevel == EDistributionLevel.Targeting)
                        {
                            if (item1.AccountId == aAccountId)
                            {
                                // The audience column reads, for example, "选择3，排除1" for 3 chosen
                                // and 1 excluded audiences.
                                DataList.Add(new TargetingDataGridItem()
                                {
                                    AccountId = aAccountId,
                                    TargetingTempName = item1.TemplateName,
                                    AudiencesCount = $"选择{kData.AudiencesCount}，排除{kData.AudiencesExceptCount}",
                                    Platform = kPlatform,
                                    TargetingModel = kData,
                                    TargetingTempType = item1.TempType.GetAttachBinderData(),
                                    LatestTempTime = item1.AddTemplateTime,
                                    AccountName = aAccountName,
                                    OperationVisibility = kIsSaveBtn,
                                });
                            }
                        }
                    }
                }
                // After the source is set, the stored names for the account are re-applied. Every
                // caller passes mAccount_Current as aAccountId, so both refer to the same account.
                aJwDataGrid.ItemsSource = DataList.FindAll(x => x.AccountId == aAccountId);
                InvokeHelper.Invoke(() =>
                {
                    List<string> aPri = new List<string>();

                    List<TargetingDataGridItem> selectedData = new List<TargetingDataGridItem>();
                    mTargetingSelected.TryGetValue(mAccount_Current, out selectedData);
                    if (selectedData != null)
                    {
                        foreach (var data in selectedData)
                        {
                            aPri.Add(data.TargetingTempName);
                        }
                    }
                    aJwDataGrid.SetSelectedKeys(aPri?.ToArray());
                });
            }
            catch (Exception aE)
            {
                LogRecord.Error("TargetingSelect-LoadTargetingData", aE);
            }
        }
        #endregion

        /// <summary>
        /// GetValue reports success no matter what is chosen. The selections reach PreviewItemData
        /// through the submit handler, not through this result.
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            return Result.Success();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 填充现有值
        /// </summary>
        public void SetValue(string data)
        {
            if (string.IsNullOrEmpty(data))
            {

            }
        }

        /// <summary>
        /// 填充现有值
        /// </summary>
        public void SetValue()
        {
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        internal void SetPage(Dictionary<long, string> a)
        {
            // A null argument keeps the previous accounts. The buttons are built from mAccountList
            // in the Loaded handler, so a new list shows as buttons only if Loaded runs
            // afterwards.
            if (a != null)
            {
                mAccountList = a;
            }
        }


        #region 操作事件
        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDrawer2PlatformMind_JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag carries the row's model, which the AddTargeting instance is
            // preloaded with. Unlike the add path, no GetAllTempName callback is attached here.
            var kModel = (sender as JwButton)?.Tag as SmartCreateTargetingModel;
            var kSelect = new AddTargeting(mAccount_Current, mAccountList[mAccount_Current], this.mModelLevel);
            kSelect.RefreshTargetingSelect += OnAddTargeting_RefreshTargetings;
            kSelect.SetValue(kModel);
            OpenDrawer2Event?.Invoke(this.mModelLevel, kSelect);

        }
        //保存模板
        private void OnDrawer2PlatformMind_JwButton_Save_Click(object sender, RoutedEventArgs e)
        {
            var kModel = (sender as JwButton)?.Tag as SmartCreateTargetingModel;
            // The model is stored as JSON under its own template name for the current account, and
            // the reload then shows the stored row.
            SmartCreateManager.SaveSmartCreateTemp(this.mAccount_Current, EDistributionLevel.Targeting, MyJson.SerializeObject(kModel), kModel.TemplateName);
            LoadData(mAccount_Current, mAccountList[mAccount_Current]);
        }
        //删除模板
        private void OnDrawer2PlatformMind_JwButton_Del_Click(object sender, RoutedEventArgs e)
        {
            var kModel = (sender as JwButton)?.Tag as SmartCreateTargetingModel;
            // The stored template is deleted first. The preview entry is reported through
            // ItemDelete only if the account had preview data and the name was actually removed
            // from it.
            SmartCreateManager.DeleteSmartCreateTemp(this.mAccount_Current, EDistributionLevel.Targeting, kModel.TemplateName);
            if (PreviewItemData.TargetingData.TryGetValue(this.mAccount_Current, out var kProgress) && PreviewItemData.TargetingData[this.mAccount_Current].Remove(kModel.TemplateName))
            {
                PreviewItemData.ItemDelete(kModel.TemplateName, EDistributionLevel.Targeting, mAccount_Current.ToString());
            }
            LoadData(mAccount_Current, mAccountList[mAccount_Current]);
        }
        #endregion

        /// <summary>
        /// 平台
        /// </summary>
        public string GetPlatformStr(string data)
        {
            // EPlatform values serve as case labels, so they are constant strings. An empty,
            // unknown or null value maps to an empty label.
            switch (data)
            {
                case "": return "";
                case EPlatform.Baidu: return "搜索资源";
                case EPlatform.Feed: return "信息流资源";
                case EPlatform.Mediav: return "媒体联盟资源";
                case EPlatform.RedPack: return "红包资源";
                case EPlatform.RDT: return "开屏资源";
                case EPlatform.TXFeed: return "腾讯联盟资源";
            }
            return "";
        }

        /// <summary>
        /// 窗口变值重置Grid的记录
        /// </summary>
        private void OnTargetingSelect_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The heights follow the control's height; for example, an ActualHeight of 600 gives a
            // main grid of 550 and a data grid of 480.
            Grid_Main.Height = this.ActualHeight - 50;
            aJwDataGrid.Height = this.ActualHeight - 120;
        }

        /// <summary>
        /// 前一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnJwButton_Cancle(object sender, RoutedEventArgs e)
        {
            // Nothing is written on cancel. The static selection is left as is, and the next
            // Loaded rebuilds it from PreviewItemData.
            mJwDrawer.Close();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetingSelect_Loaded(object sender, RoutedEventArgs e)
        {
            // The setup is queued through ThreadHelper.Pool and then passed through
            // InvokeHelper.Invoke, and every control is created inside that inner delegate.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    int kRowIndex = 0;
                    // The static selection is rebuilt from the submitted preview data, so
                    // submitted choices come back checked and unsubmitted ones are dropped.
                    mTargetingSelected = new Dictionary<long, List<TargetingDataGridItem>>();
                    if (mAccountList != null)
                    {
                        foreach (var item in mAccountList)
                        {
                            var kTargetingData = new Dictionary<string, SmartCreateTargetingModel>();
                            // 初始化, 带出已选中
                            //先查找投放数组
                            if (PreviewItemData.TargetingData.TryGetValue(item.Key, out kTargetingData))
                            {
                                // Preselected entries carry only a name and a model, which is
                                // enough because the grid matches them to its rows by template
                                // name.
                                List<TargetingDataGridItem> kCheckDefault = new List<TargetingDataGridItem>();
                                foreach (var item2 in kTargetingData)
                                {
                                    var kModel = new TargetingDataGridItem();
                                    kModel.TargetingTempName = item2.Key;
                                    kModel.TargetingModel = item2.Value;
                                    kCheckDefault.Add(kModel);
                                }
                                mTargetingSelected.Add(item.Key, kCheckDefault);
                            }
                            // Each account gets an auto-height row, and a final star-sized row is
                            // added after the loop to take up the remaining space.
                            Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                            var kRadioButton = new MyRadioButton();
                            kRadioButton.HorizontalContentAlignment = HorizontalAlignment.Left;
                            // The handler is attached before IsChecked is set to true below, so
                            // checking the current account's button raises Checked and loads its
                            // rows.
                            kRadioButton.Checked += Account_Changed;
                            kRadioButton.Style = this.Resources["Style_MyRadioButton"] as Style;
                            kRadioButton.Content = item.Value;
                            kRadioButton.AccountId = MyConvert.ToString(item.Key);
                            kRadioButton.Tag = item.Key;
                            // The initial count comes from the submitted preview data; an account
                            // with none shows zero.
                            if (PreviewItemData.TargetingData.TryGetValue(item.Key, out var data))
                            {
                                kRadioButton.Count = $"已选定向（{data.Count}）";
                            }
                            else
                            {
                                kRadioButton.Count = "已选定向（0）";
                            }
                            if (item.Key == mAccount_Current)
                            {
                                kRadioButton.IsChecked = true;
                            }
                            Grid_ColumnTypes.Children.Add(kRadioButton);
                            Grid.SetRow(kRadioButton, kRowIndex);

                            // The row index advances once per account, so each button sits in its
                            // own row.
                            Interlocked.Increment(ref kRowIndex);
                        }
                    }
                    Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
                }, this);
            }, "");

        }
    }
}
