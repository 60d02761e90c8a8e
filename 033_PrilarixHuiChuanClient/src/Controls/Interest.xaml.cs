/*
 * Popup that loads interest entries for an account from the database into MyJwUnionBox, and
 * returns the items the user selected as a successful result. The constructor stores the account
 * id, builds the XAML, and then fills the box and wires three buttons. The buttons select whole
 * levels 0, 1 and 2 of the box. ResultFilter calls GetValue, which collects the current selection
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Login.V3;
using JwControl = Prilarix.Control;
using WinForms = System.Windows.Forms;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Interest : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public long AccId { get; set; }
        public Interest(long aAccId)
        {
            AccId = aAccId;
            this.InitializeComponent();
            _ControlInit();
        }

        /// <summary>
        /// SetDataSource and the three click subscriptions share one try block. If the query
        /// throws, the error is logged and none of the buttons get a handler.
        /// </summary>
        private void _ControlInit()
        {
            try
            {
                MyJwUnionBox.SetDataSource(QueryMaterialInterestSource(AccId));
                this.JwButton_All_0.Click += new RoutedEventHandler(JwButton_All_0_Click);
                this.JwButton_All_1.Click += new RoutedEventHandler(JwButton_All_1_Click);
                this.JwButton_All_2.Click += new RoutedEventHandler(JwButton_All_2_Click);
            }
            catch (Exception ex)
            {
                Program.Log.Error("智能调取素材选择兴趣库异常-_ControlInit", ex);
            }
        }

        /// <summary>
        /// The query reads Id, Name and ParentId from MaterialInterest, with no filter applied
        /// here, on the database index that DBKeyHelper.GetDBIndex picks for account a. Each row
        /// becomes one item whose Key, Value and Parent are those column values as strings, so the
        /// box receives ParentId alongside each entry. For example, a row (12, "Sports", 0) gives
        /// Key "12", Value "Sports" and Parent "0".
        /// </summary>
        private List<KeyValueUnionItem> QueryMaterialInterestSource(long a)
        {
            List<KeyValueUnionItem> clist = new List<KeyValueUnionItem>();
            var rows = Prilarix.Data.V3.HuiChuan.MaterialInterest.Select
            (
                Prilarix.Data.V3.HuiChuan.MaterialInterest.Id
                , Prilarix.Data.V3.HuiChuan.MaterialInterest.Name
                , Prilarix.Data.V3.HuiChuan.MaterialInterest.ParentId
            ).ExecuteDataReader(DBKeyHelper.GetDBIndex(a)).Read();

            foreach (var reader in rows)
            {
                KeyValueUnionItem item = new KeyValueUnionItem();
                item.Key = reader[Prilarix.Data.V3.HuiChuan.MaterialInterest.Id].ToString();
                item.Value = reader[Prilarix.Data.V3.HuiChuan.MaterialInterest.Name].ToString();
                item.Parent = reader[Prilarix.Data.V3.HuiChuan.MaterialInterest.ParentId].ToString();
                clist.Add(item);
            }
            return clist;
        }

        /// <summary>
        /// Each All button passes its own number straight to SetLevelSelected: button 2 selects
        /// level 2, button 1 selects level 1 and button 0 selects level 0.
        /// </summary>
        void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();
        /// <summary>
        /// The box is queried with -1. A null or empty selection yields an empty list rather than
        /// null. Otherwise the selected items are added one by one to a new list, so the result
        /// does not hold the box's own list object.
        /// </summary>
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            var ret = new List<KeyValueUnionItem>();
            List<KeyValueUnionItem> list = this.MyJwUnionBox.GetSelectedItems(-1);
            if (list != null && list.Count > 0)
            {
                foreach (var btn in list)
                {
                    ret.Add(btn);
                }
            }
            return this.Result.Success(ret);
        }
        public void SetValue(List<KeyValueUnionItem> data)
        {

        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
