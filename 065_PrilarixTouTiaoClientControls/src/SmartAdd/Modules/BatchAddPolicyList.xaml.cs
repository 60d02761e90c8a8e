/*
 * Keeps the editable list of ad group rows for a batch add and shows it in a grid. Rows enter
 * through the quick-select popup, the batch add dialog or SetValue, and leave through delete,
 * clear or GetValue, which ResultFilter calls for the popup. Each of these paths changes one
 * shared list, Source, and then hands it back to the grid, since a plain List raises no change
 * notice. The host sets the selected accounts and the landing, campaign and purpose values, and
 * the add, select and edit dialogs are built from them.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using Prilarix.Common.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// BatchAddPolicyList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPolicyList : UserControlPopup, IResultFilter<List<BatchAddPolicyGridItem>>
    {
        /// <summary>
        /// Backing list for the grid. The same instance is kept for the control's lifetime and is
        /// only cleared or refilled, so the grid and GetValue see one list.
        /// </summary>
        private List<BatchAddPolicyGridItem> Source = new List<BatchAddPolicyGridItem>();
        /// <summary>
        /// Selected accounts keyed by long id. The add and quick-select buttons refuse to open
        /// while it is null or empty, and the add and edit dialogs take its first key as their
        /// account.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();  //选择产品数据
        public EBatchAddLanding mLandingType { get; set; }

        public ECampaignType mGroupType { get; set; }
        /// <summary>
        /// Defaults to Commodity until the host sets it, and is passed to each dialog this control
        /// opens.
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.Commodity;

        public Result<List<BatchAddPolicyGridItem>> Result { get; private set; } = new Result<List<BatchAddPolicyGridItem>>();
        public BatchAddPolicyList()
        {
            InitializeComponent();
            InitEvents();
        }
        /// <summary>
        /// Only the add, quick-select and count events are hooked here. The edit, delete and copy
        /// handlers take their row from the clicked button's Tag.
        /// </summary>
        private void InitEvents()
        {
            BatchAddPolicy_Add.Click += BatchAddPolicy_Add_Click;
            BatchAddPolicy_SelectPolicy.Click += BatchAddPolicy_SelectPolicy_Click;
            Grid_BatchAddPolicy.TotalCountChanged += Grid_BatchAddPolicy_TotalCountChanged;
        }
        public void Clear()
        {
            Source.Clear();
            Grid_BatchAddPolicy.ItemsSource = Source;
        }

        /// <summary>
        /// Pushes the grid's row count out to BatchAddManager.PolicyCount each time it changes.
        /// </summary>
        private void Grid_BatchAddPolicy_TotalCountChanged(int obj)
        {
            BatchAddManager.PolicyCount = obj;
        }

        /// <summary>
        /// Asks for confirmation and clears all rows only on Yes. Any failure is logged rather than
        /// shown.
        /// </summary>
        private void BatchAddPolicy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (JwMessageBox.Show("确定要清空广告组列表？", "批量添加", JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("页面初始化异常:" + mGroupType.GetDesc(), ex);
            }
        }

        private void BatchAddPolicy_SelectPolicy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The selection popup needs at least one account to list policies for.
            if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请选择账户", "批量添加");
                return;
            }
            var module = new ModulePolicySelect(DicSelectedAccs, mLandingType, mMarketingPurpose, mGroupType)
            { Width = 800 };
            if (ShellWindow.PopupShowDialog("快速选择", module, System.Windows.Window.GetWindow(this)))
            {
                List<BatchAddPolicyGridItem> data = module.Result.Data;
                // A confirmed dialog with no rows adds nothing. Otherwise its rows are appended
                // after the existing ones.
                if (data == null || data.Count <= 0)
                {
                    return;
                }
                foreach (BatchAddPolicyGridItem item in data)
                {
                    BatchAddPolicyGridItem dataItem = new BatchAddPolicyGridItem();
                    dataItem = item;
                    dataItem.PolicyName = item.PolicyName;
                    Source.Add(dataItem);
                }
                Grid_BatchAddPolicy.ItemsSource = Source;
            }

        }

        /// <summary>
        /// 批量添加推广组
        /// </summary>
        private void BatchAddPolicy_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                //获取产品和账户
                if (DicSelectedAccs == null || DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "批量添加");
                    return;
                }
                List<BatchAddPolicyGridItem> tmpgriditem = new List<BatchAddPolicyGridItem>();
                // The dialog gets the landing, group type and marketing purpose before the
                // parameterless SetValue runs, and it is shown only after AccoundId is set.
                var dia = new BatchAddPolicy() { MaxHeight = 700, Width = 1050 };
                dia.mLandingType = mLandingType;
                dia.mGroupType = mGroupType;
                dia.SetValue(mMarketingPurpose);
                dia.SetValue();
                // Takes the first key in the dictionary's enumeration order. The guard above
                // ensures one exists.
                dia.AccoundId = DicSelectedAccs.Keys.First();
                if (ShellWindow.PopupShowDialog("批量添加推广组", dia, System.Windows.Window.GetWindow(this)))
                {
                    if (dia.Result.Data == null || dia.Result.Data.Count == 0)
                    {
                        return;
                    }
                    //数据进行拷贝
                    foreach (BatchAddPolicyGridItem item in dia.Result.Data)
                    {
                        BatchAddPolicyGridItem dataItem = new BatchAddPolicyGridItem();
                        dataItem = item;
                        dataItem.PolicyName = item.PolicyName;
                        tmpgriditem.Add(dataItem);
                    }
                    this.Source.AddRange(tmpgriditem);
                    Grid_BatchAddPolicy.ItemsSource = this.Source;
                    var res = new Result<List<BatchAddPolicyGridItem>>();
                    res.Success();
                }
            }
            catch (Exception oEx)
            {
                Logger.Error("添加数仓数据异常:" + mGroupType.GetDesc(), oEx);
            }
        }

        private void EditPolicy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButton;
                if (btn == null || btn.Tag == null) return;
                BatchAddPolicyGridItem item = btn.Tag as BatchAddPolicyGridItem;
                if (item == null) return;
                // Collects the names of the other rows, which are passed as DicEditorName. Rows
                // that share the edited row's name are left out as well.
                var tmpNames = new Dictionary<string, bool>();
                foreach (BatchAddPolicyGridItem item2 in Source)
                {
                    if (item2.PolicyName != item.PolicyName)
                        tmpNames[item2.PolicyName] = true;
                }
                var dia = new BatchAddPolicy() { MaxHeight = 700, Width = 1050 };
                dia.SetValue(new List<BatchAddPolicyGridItem>
                {
                    item
                });
                dia.AccoundId = DicSelectedAccs.Keys.First();
                dia.DicEditorName = tmpNames;
                dia.mGroupType = mGroupType;
                dia.SetValue(mMarketingPurpose);
                if (ShellWindow.PopupShowDialog("编辑广告组", dia, System.Windows.Window.GetWindow(this)))
                {
                    if (dia.Result.Data == null) return;
                    List<BatchAddPolicyGridItem> tmpItem = dia.Result.Data;
                    // When several rows come back, the old row keeps the last one's name.
                    foreach (BatchAddPolicyGridItem item2 in tmpItem)
                    {
                        item.PolicyName = item2.PolicyName;
                    }
                    // The first returned row takes the old row's place, so order is kept. For
                    // example, editing the second of three rows leaves the result at index 1.
                    int index = Source.IndexOf(item);
                    Source.Remove(item);
                    Source.Insert(index, tmpItem[0]);
                    Grid_BatchAddPolicy.ItemsSource = Source;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("编辑广告组异常:" + mGroupType.GetDesc(), ex);
            }
        }

        private void DelPolicy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButton;
                if (btn == null || btn.Tag == null) return;
                BatchAddPolicyGridItem item = btn.Tag as BatchAddPolicyGridItem;
                if (item == null) return;
                // Remove drops the first row in Source equal to the Tag's row.
                Source.Remove(item);
                Grid_BatchAddPolicy.ItemsSource = Source;
            }
            catch (Exception ex)
            {
                Logger.Error("删除广告组异常:" + mGroupType.GetDesc(), ex);
            }
        }

        private void CopyPolicy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButton;
                if (btn == null || btn.Tag == null) return;
                BatchAddPolicyGridItem item = btn.Tag as BatchAddPolicyGridItem;
                if (item == null) return;
                // The copy's name comes from NameAttachNum, given the names of all current rows,
                // including the source row's name.
                var copyItem = item.Copy();
                List<string> tmpNames = new List<string>();
                foreach (BatchAddPolicyGridItem item2 in Source)
                {
                    tmpNames.Add(item2.PolicyName);
                }
                copyItem.PolicyName = copyItem.PolicyName = StringHelper.NameAttachNum(tmpNames, copyItem.PolicyName, "");
                // The copy goes right after its source row. If the source is no longer in the
                // list, the copy goes at the end.
                var index = Source.IndexOf(item);
                if (index >= 0)
                {
                    Source.Insert(index + 1, copyItem);
                }
                else
                {
                    Source.Add(copyItem);
                }

                Grid_BatchAddPolicy.ItemsSource = Source;
            }
            catch (Exception ex)
            {
                Logger.Error("复制推广组异常:" + mGroupType.GetDesc(), ex);
            }
        }

        public void ClearValue()
        {
            try
            {
                // Empties the grid first, then the backing list. If the grid call throws, the
                // error is logged and the list is left as it was.
                Grid_BatchAddPolicy.ClearDataSource();
                Source.Clear();
            }
            catch (Exception ex)
            {
                Logger.Error("刷新推广计划异常", ex);
            }
        }

        public Result<List<BatchAddPolicyGridItem>> GetValue()
        {
            // An empty list gives a fail result with a message. Otherwise the call succeeds with
            // Source.
            if (Source.Count <= 0) return Result.Fail("请至少创建一个广告组");
            return Result.Success(Source);
        }

        public void SetValue(List<BatchAddPolicyGridItem> aData)
        {
            // Null clears all rows. An empty list also ends with no rows, through the clear below.
            if (aData == null)
            {
                Clear();
                return;
            }
            if (aData.Count > 0)
            {
                foreach (var item in aData)
                {
                    // Start dates in the past are moved up to now. For example, a start of
                    // yesterday becomes the current time, while a future start is kept. The
                    // incoming items are changed in place.
                    if (item.DeliveryDateData.StartDate < DateTime.Now)
                        item.DeliveryDateData.StartDate = DateTime.Now;
                }
            }
            // The incoming rows replace the current ones rather than being added to them.
            Source.Clear();
            Source.AddRange(aData);
            Grid_BatchAddPolicy.ItemsSource = Source;
        }

        /// <summary>
        /// Gives the host's result filter the outcome of GetValue, so an empty list yields the fail
        /// result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
