/*
 * A WPF popup control that builds a list of account and group-name rows for a batch add, shows
 * them in DataGrid_Group and returns them through GetValue or ResultFilter. Rows come in two ways.
 * The Add button takes new names typed into a BatchAddGroup dialog. The Select button takes
 * existing groups picked in ModuleGroupSelect. Both buttons do nothing until DicSelectedAccs is
 * filled. All handlers share the lstAccsExist list: they change it and then rebind it to the grid
 * so the change shows. Rows can also be removed one by one, cleared all at once, renamed singly,
 * or renamed in bulk for the grid's current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using System.Windows;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddGroupList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddGroupList : UserControlPopup, IResultFilter<List<BatchAddGroupGridItem>>
    {
        #region ，0 

        /// <summary>
        /// Passed on to the BatchAddGroup and ModuleGroupSelect dialogs, so the host should set it
        /// before the user opens them.
        /// </summary>
        public EObjectiveType mObjectiveType { get; set; } = EObjectiveType.AD;
        public EOptTarget mOptTarget { get; set; } = EOptTarget.CampaignSet;

        /// <summary>
        /// Maps account id to account name. The host fills it, and both Add and Select stop with a
        /// message box while it is null or empty.
        /// </summary>
        public Dictionary<long, String> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Backing rows of the grid and the data GetValue returns. The Select handler replaces this
        /// reference with a new list, so outside code should not keep the old one.
        /// </summary>
        private List<BatchAddGroupGridItem> lstAccsExist = new List<BatchAddGroupGridItem>();


        #endregion

        #region  0

        /// <summary>
        /// One Result instance is reused, and each GetValue call marks it as failed or succeeded.
        /// </summary>
        Result<List<BatchAddGroupGridItem>> result = new Result<List<BatchAddGroupGridItem>>();
        public Result<List<BatchAddGroupGridItem>> Result
        {
            get { return result; }
            private set { result = value; }
        }

        #endregion

        #region  

        public BatchAddGroupList()
        {
            InitializeComponent();

            JwButton_GroupAdd.Click += JwButton_GroupAdd_Click;
            JwButton_GroupSelect.Click += JwButton_GroupSelect_Click;
            JwButton_GroupClear.Click += JwButton_GroupClear_Click;
        }

        public BatchAddGroupList(List<KeyValueUnionItem> items)
        {

        }

        #endregion

        #region  

        /// <summary>
        /// An empty list gives a failure with a prompt to set or select groups first. Otherwise it
        /// succeeds with the live list itself, so later edits in the control show through the
        /// returned data.
        /// </summary>
        public Result<List<BatchAddGroupGridItem>> GetValue()
        {
            if (lstAccsExist.Count <= 0)
            {
                return this.Result.Fail("请先设置或者选择推广组");
            }
            return this.Result.Success(lstAccsExist);
        }

        /// <summary>
        /// A null argument acts as a full Clear(). Otherwise the existing list is emptied and
        /// refilled with the given items, not replaced.
        /// </summary>
        public void SetValue(List<BatchAddGroupGridItem> aData)
        {
            if (aData == null)
            {
                Clear();
                return;
            }
            lstAccsExist.Clear();
            lstAccsExist.AddRange(aData);
            DataGrid_Group.ItemsSource = lstAccsExist;
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// An accid above zero removes only that account's rows. Zero or a negative value,
        /// including the default, clears every row.
        /// </summary>
        public void Clear(long accid = 0)
        {
            if (accid > 0)
            {
                List<BatchAddGroupGridItem> lst = new List<BatchAddGroupGridItem>();
                // Matches are gathered first because removing from lstAccsExist while enumerating
                // it would throw InvalidOperationException.
                foreach (var item in lstAccsExist)
                {
                    if (item.AccountId == accid)
                    {
                        lst.Add(item);
                    }
                }
                foreach (var item in lst)
                {
                    lstAccsExist.Remove(item);
                }
                // The grid is rebound only if something was removed.
                if (lst.Count > 0)
                {
                    DataGrid_Group.ItemsSource = lstAccsExist;
                }
                return;
            }
            lstAccsExist.Clear();
            DataGrid_Group.ItemsSource = lstAccsExist;
        }

        #endregion

        #region  0

        /// <summary>
        /// Builds one BatchAddRuleGroupItem per selected account and opens the BatchAddGroup
        /// dialog. The rows are only added inside the ClickSubmit callback once the dialog's result
        /// passes the duplicate check.
        /// </summary>
        private void JwButton_GroupAdd_Click(object a, System.Windows.RoutedEventArgs b)
        {
            if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show(@"", @"");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2003000L, @"", @"");
            List<BatchAddRuleGroupItem> lstAccsAdd = new List<BatchAddRuleGroupItem>();
            foreach (var item in this.DicSelectedAccs)
            {
                lstAccsAdd.Add(new BatchAddRuleGroupItem()
                {
                    AccountId = MyConvert.ToLong(item.Key),
                    AccountName = item.Value
                });
            }
            var control = new BatchAddGroup()
            {
                Width = 360,
                Height = 150,
            };
            control.ObjectiveType = this.mObjectiveType;
            control.ClickSubmit += delegate (ButtonType button, UserControlPopup send)
            {
                List<BatchAddRuleGroupItem> lstResult = control.Result.Data;
                if (lstResult == null)
                {
                    return new Result<List<BatchAddRuleGroupItem>>().Fail("");
                }
                // Groups existing names per account in lower case, which makes the duplicate check
                // ignore case. For example, an existing "Shoes" on account 7 blocks a new "shoes"
                // on account 7 but not on account 8.
                Dictionary<long, List<String>> DicAccsExist = new Dictionary<long, List<string>>();
                foreach (var item in lstAccsExist)
                {
                    if (!DicAccsExist.ContainsKey(item.AccountId))
                    {
                        DicAccsExist[item.AccountId] = new List<string>();
                    }
                    DicAccsExist[item.AccountId].Add(item.GroupName.ToLower());
                }

                List<BatchAddGroupGridItem> lstGridAdd = new List<BatchAddGroupGridItem>();
                foreach (var item in lstResult)
                {
                    foreach (var name in item.GroupNames)
                    {
                        // Returns a failure naming the first clash. Nothing from this submit is
                        // added, because lstGridAdd is appended only after all names pass.
                        if (DicAccsExist.ContainsKey(item.AccountId) && DicAccsExist[item.AccountId].Contains(name.ToLower()))
                        {
                            return new Result<List<BatchAddRuleGroupItem>>().Fail("　　　　" + name + "　　　　");
                        }
                        lstGridAdd.Add(new BatchAddGroupGridItem()
                        {
                            AccountId = item.AccountId,
                            AccountName = item.AccountName,
                            GroupName = name
                        });
                    }
                }
                // Appends the new rows and rebinds the grid.
                this.lstAccsExist.AddRange(lstGridAdd);
                this.DataGrid_Group.ItemsSource = lstAccsExist;
                TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2003001L, "", "");
                return new Result<List<BatchAddRuleGroupItem>>().Success();
            };
            control.SetValue(lstAccsAdd);
            ShellWindow.PopupShowDialog("", control, Window.GetWindow(this));
        }
        /// <summary>
        /// Unlike Add, the click is tracked before the account check.
        /// </summary>
        private void JwButton_GroupSelect_Click(object a, System.Windows.RoutedEventArgs b)
        {
            TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2004000L, @"", @"");
            if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show(@"", @"");

                return;
            }
            ModuleGroupSelect module = new ModuleGroupSelect(DicSelectedAccs, mObjectiveType);
            module.ObjectiveType = this.mObjectiveType;
            if (ShellWindow.PopupShowDialog(@"", module, Window.GetWindow(this)))
            {
                List<KeyValueUnionItem> resultData = module.Result.Data;
                if (resultData != null)
                {
                    // Each returned item's Tag must be a KeyValuePair<long, string> of account id
                    // and name, or the cast throws. Key is parsed into a nullable GroupId.
                    this.lstAccsExist.AddRange(resultData.Select(t => new BatchAddGroupGridItem()
                    {
                        AccountId = ((KeyValuePair<long, string>)t.Tag).Key,
                        AccountName = ((KeyValuePair<long, string>)t.Tag).Value,
                        GroupId = MyConvert.ToNullableLong(t.Key),
                        GroupName = t.Value
                    }));
                    // Distinct uses BatchAddGroupGridItem's equality, so whether a group picked
                    // twice is dropped depends on that type. This line also swaps in a new list
                    // instance.
                    this.lstAccsExist = this.lstAccsExist.Distinct().ToList();
                    this.DataGrid_Group.SetDataSource(this.lstAccsExist, JwDataGridConditionType.All);
                    TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2004001L, "", "");
                }
            }
        }
        /// <summary>
        /// Clears every row only after the user confirms with Yes.
        /// </summary>
        private void JwButton_GroupClear_Click(object a, System.Windows.RoutedEventArgs b)
        {
            TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2014000L, @"", "");
            if (JwMessageBox.Show("", "", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.Clear();
                TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2014001L, "", "");
            }
        }
        /// <summary>
        /// The row's item travels in the button's Tag. A missing or wrong Tag is ignored.
        /// </summary>
        private void JwGridRemove_Btn_Click(object a, System.Windows.RoutedEventArgs b)
        {
            JwButton button = a as JwButton;
            if (button == null) { return; }
            BatchAddGroupGridItem gridItem = button.Tag as BatchAddGroupGridItem;
            if (gridItem == null) { return; }

            lstAccsExist.Remove(gridItem);
            DataGrid_Group.ItemsSource = lstAccsExist;
            TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2012001L, "", "");
        }
        /// <summary>
        /// Opens ModuleName with a 50-character limit, prefilled with the row's current name.
        /// </summary>
        private void JwGridItemEdit_Btn_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2013000L, "", "");
                Button button = a as Button;
                if (button == null) { return; }
                BatchAddGroupGridItem gridItem = button.Tag as BatchAddGroupGridItem;
                if (gridItem == null) { return; }

                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 50;
                module.SetValue(gridItem.GroupName);
                module.SetTipName("", 50, false, false, "");
                if (ShellWindow.PopupShowDialog(@"", module, Window.GetWindow(this)))
                {
                    string resultData = module.Result.Data;
                    // If the dialog returns null, the name stays the same but the row is still
                    // reinserted and rebound.
                    if (resultData != null)
                    {
                        gridItem.GroupName = resultData;
                    }
                    // Removing and reinserting at the same index keeps the row in place. If the
                    // item is not in the list, IndexOf gives -1 and Insert throws
                    // ArgumentOutOfRangeException, which the catch below logs.
                    int index = this.lstAccsExist.IndexOf(gridItem);
                    this.lstAccsExist.Remove(gridItem);
                    this.lstAccsExist.Insert(index, gridItem);
                    DataGrid_Group.ItemsSource = lstAccsExist;
                    TrackingManager.ClickAsync(ETrackCode.BatchAdd, 2013001L, "", "");
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so a failed edit leaves the list as it
                // was at the point of failure.
                ILog _log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                _log.Error(@"", e);
            }
        }

        /// <summary>
        /// Same flow as JwGridItemEdit_Btn_Click, but without tracking calls.
        /// </summary>
        private void JwGridItemRename_Btn_Click(object a, System.Windows.RoutedEventArgs b)
        {
            try
            {
                Button button = a as Button;
                if (button == null) { return; }
                BatchAddGroupGridItem gridItem = button.Tag as BatchAddGroupGridItem;
                if (gridItem == null) { return; }

                ModuleName module = new ModuleName();
                module.JwLabelCount_NameCount.Total = 50;
                module.SetValue(gridItem.GroupName);
                module.SetTipName(@"", 50, false, false, @"");
                if (ShellWindow.PopupShowDialog(@"", module, Window.GetWindow(this)))
                {
                    string newName = module.Result.Data;
                    if (newName != null)
                    {
                        gridItem.GroupName = newName;
                    }
                    int position = this.lstAccsExist.IndexOf(gridItem);
                    this.lstAccsExist.Remove(gridItem);
                    this.lstAccsExist.Insert(position, gridItem);
                    DataGrid_Group.ItemsSource = lstAccsExist;
                }
            }
            catch (Exception e)
            {
                ILog _log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                _log.Error(@"", e);
            }
        }

        /// <summary>
        /// Renames the grid's selected rows in bulk through ModuleEditIdeaItem. The selected items
        /// are the same objects held in lstAccsExist, so changing them in place and rebinding
        /// updates the grid.
        /// </summary>
        private void JwButton_EditGroup_Click(object a, System.Windows.RoutedEventArgs b)
        {
            #region Logic

            try
            {
                #region  0

                List<String> lstSel = new List<String>();

                List<BatchAddGroupGridItem> lstSelectObjs = DataGrid_Group.GetSelectedDataList<BatchAddGroupGridItem>();
                foreach (BatchAddGroupGridItem item in lstSelectObjs)
                {
                    lstSel.Add(item.GroupName);
                }

                ModuleEditIdeaItem module = new ModuleEditIdeaItem();
                module.SetTipName(@"", 50, DataGrid_Group.SelectedCount, false);
                module.JwTextBox_Name.Watermark = @"";
                module.SetValue(lstSel);
                if (ShellWindow.PopupShowDialog(@"", module, Window.GetWindow(this)))
                {
                    // Selector key 0 applies one name to every selected row. For example, three
                    // rows and "A" make all three "A".
                    if (MyConvert.ToInt(module.JwGroupBox_Type.GetSelectedKey()) == 0)
                    {
                        // A null Data list throws here and is caught and logged below.
                        String name = module.Result.Data[0];
                        if (name == null) { return; }

                        foreach (BatchAddGroupGridItem item in lstSelectObjs)
                        {
                            item.GroupName = name;

                        }

                        this.DataGrid_Group.ItemsSource = this.lstAccsExist;
                    }
                    else
                    {
                        List<String> lstResultNames = module.Result.Data;
                        if (lstResultNames == null || lstResultNames.Count == 0) { return; }
                        // Names are assigned by position. With the result ["x","y","z"], the first
                        // selected row gets x, and so on. A result shorter than the selection
                        // throws on indexing, and the catch logs it after the earlier rows were
                        // already renamed.
                        for (int i = 0; i < lstSelectObjs.Count; i++)
                        {
                            lstSelectObjs[i].GroupName = lstResultNames[i];
                        }
                        this.DataGrid_Group.ItemsSource = this.lstAccsExist;
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                ILog _log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
                _log.Error(@"", e);
            }

            #endregion
        }

        #endregion
    }
}
