/*
 * Hosts one child editor popup per account item and gathers their results. When the control loads,
 * it calls getConent and flattens the returned map of account id to named contents into a list
 * bound to the list box. GetValue then runs each content's ResultFilter in list order and stops at
 * the first result that is not a success. Otherwise it returns each account id paired with its
 * child's result. getConent must be assigned before Loaded fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// One output entry: an account id and the successful result from that account's child editor.
    /// </summary>
    public class PlanEditorValue
    {

        public long accId
        {
            get;set;
        }
        public IResult Result
        {
            get;set;
        }
    }
	/// <summary>
	/// PlanEditorBox.xaml 的交互逻辑
	/// </summary>
	public partial class PlanEditorBox : UserControlPopup, IResultFilter<List<PlanEditorValue>>
    {
        private class Item
        {
            public long AccId { get; set; }
            public string Accountitem { get; set; }
            public Object Content { get; set; }
        }
        /// <summary>
        /// If this callback or the map it returns is null, the list stays unbound and GetValue
        /// returns an empty success.
        /// </summary>
        public Func<Dictionary<long,Dictionary<string,object>>> getConent;
        public PlanEditorBox()
        {
            InitializeComponent();
            this.Loaded += (a, b) =>
             {
                 if (getConent == null)
                     return;
                 var d = getConent();
                 if (d == null)
                     return;
                 List<Item> items = new List<Item>();
                 // For example, {5: {"a": x, "b": y}, 7: {"c": z}} yields three items, two with
                 // AccId 5 and one with AccId 7, in dictionary enumeration order.
                 foreach(var key in d.Keys)
                 {

                     foreach(var keydata in d[key])
                     {
                         items.Add(new Item
                         {
                             AccId = key,
                             Accountitem = keydata.Key,
                             Content = keydata.Value,
                         });
                     }
                 }
                 this.ListBox_Default.ItemsSource = items;
             };
        }
        public Result<List<PlanEditorValue>> Result { get; private set; } = new Result<List<PlanEditorValue>>();
		public Result<List<PlanEditorValue>> GetValue()
		{
            List<PlanEditorValue> data = new List<PlanEditorValue>();
            // When nothing was bound, Items is empty, so the method returns before iterating the
            // null ItemsSource.
            if (this.ListBox_Default.Items.Count < 1)
            {
                return this.Result.Success(data);
            }
            foreach(Item item in this.ListBox_Default.ItemsSource)
            {
              // Each Content is cast to UserControlPopup. The first failing child's Fails become
              // this box's failure, and later children are not checked.
              var r=  (item.Content as UserControlPopup).ResultFilter();
                if(r.State!=ResultState.Success)
                {
                    return this.Result.Fail(r.Fails);
                }
                data.Add(new PlanEditorValue { accId = item.AccId, Result = r });
            }
            return this.Result.Success(data);
        }

		public void SetValue(List<PlanEditorValue> data)
		{
		
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}
	}
}
