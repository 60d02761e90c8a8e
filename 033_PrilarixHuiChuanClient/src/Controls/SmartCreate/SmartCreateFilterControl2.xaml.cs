/*
 * Shows a popup for picking interest categories from a tree loaded out of the account's
 * MaterialInterest table. SetAccid stores the account id, attaches all event handlers and fills
 * the union box. After that, picks in the union box are mirrored into two lists: selected1 holds
 * the keys and selecteddata holds the items shown in the select box. Deleting a chip, clearing, or
 * switching the group box to "0" updates those lists and pushes the keys back to the union box.
 * GetValue reads the union box directly rather than the lists. Each extra call to SetAccid
 * attaches the handlers again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using QuaveNor.Feed.Lanmenia;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateFilterControl2.xaml 的交互逻辑
    /// </summary>
    public partial class InterestClassification : SmartCreateControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public InterestClassification()
        {
            Result = new Result<List<KeyValueUnionItem>>();
            selected1 = new List<string>();
            selecteddata = new List<JwSelectBoxItem>();
            
            InitializeComponent();
        }

        long accid = 0;
        /// <summary>
        /// Holds the keys of the chosen interests, which are pushed into the union box through
        /// SetSelectedKeys.
        /// </summary>
        List<string> selected1;
        /// <summary>
        /// Holds the items shown in the select box, kept in step with selected1 by key.
        /// </summary>
        List<JwSelectBoxItem> selecteddata;
        int selectedid1 = 0;


        /// <summary>
        /// Any exception is logged and swallowed, so wiring can stop partway with only some
        /// handlers attached.
        /// </summary>
        private void OnLoad(long agid)
        {
            accid = agid;

            try
            {
                this.JwGroupBox_InterestClassification.SelectionChanged += JwGroupBox_InterestClassification_SelectionChanged;
                this.JwSelectBox_InterestClassification.DeleteItem += JwSelectBox_InterestClassification_DeleteItem;
                JwButton_Clear.Click += JwButton_Clear_Click;

                MyJwUnionBox.SetDataSource(InitdataToup(accid));
                JwButton_All_0.Click += JwButton_All_0_Click;
                JwButton_All_1.Click += JwButton_All_1_Click;
                JwButton_All_2.Click += JwButton_All_2_Click;

                MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;

            }
            catch (Exception ex)
            {
                LocalLogUtil.Error("InterestClassification", ex);
            }
        }

        /// <summary>
        /// Added items go into both lists with no duplicate check. Removed items are matched by
        /// key, because the union item is a different object from the stored select-box item.
        /// List.Remove drops only the first matching entry.
        /// </summary>
        void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> aAddItems, List<KeyValueUnionItem> aRemoveItems)
        {
            foreach (var current in aAddItems)
            {
                JwSelectBoxItem item = new JwSelectBoxItem();
                item.Key = current.Key;
                item.Value = current.Value;
                selecteddata.Add(item);
                selected1.Add(current.Key);
            }

            foreach (var current in aRemoveItems)
            {
                JwSelectBoxItem item = selecteddata.Find(i => i.Key == current.Key);
                if (item != null)
                {
                    selecteddata.Remove(item);
                }

                selected1.Remove(current.Key);
            }

            // The select box is rebuilt from the whole selecteddata list after every change.
            JwSelectBox_InterestClassification.SetDataSource(selecteddata);
        }

        private void JwGroupBox_InterestClassification_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Prilarix.Control.JwGroupBox Table_Source = sender as Prilarix.Control.JwGroupBox;

            string item = Table_Source.GetSelectedItem().Key;

            // Key "0" empties selected1 and hides the select area, while key "1" only shows it.
            // For "0", selecteddata is left untouched here.
            if (item == "0")
            {
                //不限
                selectedid1 = 0;
                ShowSelectBox.Visibility = System.Windows.Visibility.Collapsed;
                selected1 = new List<string>();
            }
            else if (item == "1")
            {
                //自定义
                selectedid1 = 1;
                ShowSelectBox.Visibility = System.Windows.Visibility.Visible;
            }

            
            // After "0" this pushes an empty array, so the union box is told to select no keys.
            MyJwUnionBox.SetSelectedKeys(selected1.ToArray());
        }

        private void JwSelectBox_InterestClassification_DeleteItem(JwSelectBox sender, JwSelectBoxItem item)
        {
            // The item given by the select box is removed from selecteddata by List.Remove, and
            // its key is removed from selected1.
            selecteddata.Remove(item);
            selected1.Remove(item.Key);

            //刷新选择数据 

            MyJwUnionBox.SetSelectedKeys(selected1.ToArray());

        }

        /// <summary>
        /// Both lists are emptied and then pushed to the union box and the select box, so neither
        /// view keeps old entries.
        /// </summary>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            selected1.Clear();
            MyJwUnionBox.SetSelectedKeys(selected1.ToArray());
            selecteddata.Clear();
            JwSelectBox_InterestClassification.SetDataSource(selecteddata);
        }

        /// <summary>
        /// Reads the Id, Name and ParentId of every row in the MaterialInterest table of the
        /// database that DBKeyHelper picks for the account. Each row becomes a string Key, Value
        /// and Parent.
        /// </summary>
        private List<KeyValueUnionItem> InitdataToup(long aAccid)
        { 
            List<KeyValueUnionItem> retdata = new List<KeyValueUnionItem>();
            var dbnameparam = DBKeyHelper.GetDBIndex(aAccid);
            var interestTable = Prilarix.Data.V3.HuiChuan.MaterialInterest;
            var result = interestTable.Select(interestTable.Id, interestTable.Name, interestTable.ParentId).ExecuteDataReader(dbnameparam);
            foreach (DataReaderItem row in result.Read())
            {
                KeyValueUnionItem kv = new KeyValueUnionItem();
                kv.Key = row[interestTable.Id].ToString();
                kv.Value = row[interestTable.Name].ToString();
                kv.Parent = row[interestTable.ParentId].ToString();
                retdata.Add(kv);
            }

            return retdata;
        }


        /// <summary>
        /// These three buttons pass level 2, 1 or 0 to SetLevelSelected on the union box.
        /// </summary>
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(2);
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(0);
        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<KeyValueUnionItem>> Result
        {
            get;
            private set;
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {

            List<KeyValueUnionItem> filter = new List<KeyValueUnionItem>();

            // The result comes from the union box, not from selected1 or selecteddata. The items
            // are copied into a new list, so a null or empty answer gives an empty list.
            var School = MyJwUnionBox.GetSelectedItems(-1);

            if (School != null && School.Count > 0)
            {
                foreach (var current in School)
                {
                    filter.Add(current);
                }
            }

            return Result.Success(filter);

        }

        /// <summary>
        /// 这个是用来推送给页面正确的控件选中后，显示的数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<KeyValueUnionItem> data)
        {
            // The group box is switched to its second entry before the keys are applied.
            this.JwGroupBox_InterestClassification.SelectedIndex = 1;

            List<string> ds = new List<string>();
            foreach (var key in data)
            {
                ds.Add(key.Key);
            }

            // Only the keys are pushed here, and this method itself does not update selected1 or
            // selecteddata.
            MyJwUnionBox.SetSelectedKeys(ds.ToArray());
        }


        /// <summary>
        /// This is the only path to OnLoad in this class, so the control has no data or handlers
        /// until it is called.
        /// </summary>
        public void SetAccid(long aAccid)
        {
            accid = aAccid;
            OnLoad(accid);
        }
    }
}
