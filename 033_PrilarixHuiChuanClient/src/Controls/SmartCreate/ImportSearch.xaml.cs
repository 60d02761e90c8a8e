/*
 * Fills a popup's list box with a fixed set of twelve topic labels, two of which appear twice,
 * when the control is built. As an IResultFilter, its ResultFilter override passes on GetValue's
 * result, which is the default value of Result<object>.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// ImportSearch.xaml 的交互逻辑
    /// </summary>
    public partial class ImportSearch : UserControlPopup, IResultFilter<object>
    {
        private Dictionary<long, string> dic = new Dictionary<long, string>();
        public ImportSearch()
        {
            InitializeComponent();
            // ListBoxItem here means the class declared at the end of this namespace, not the WPF
            // control of the same name, because types in the enclosing namespace take precedence
            // over types brought in by using directives.
            List<ListBoxItem> list = new List<ListBoxItem>();
            list.Add(new ListBoxItem() { Name = "佛陀足迹" });
            list.Add(new ListBoxItem() { Name = "浅谈宗教" });
            list.Add(new ListBoxItem() { Name = "心理治疗" });
            list.Add(new ListBoxItem() { Name = "重要事件" });
            list.Add(new ListBoxItem() { Name = "中国祖师" });
            list.Add(new ListBoxItem() { Name = "藏传高僧" });
            list.Add(new ListBoxItem() { Name = "藏传佛教" });
            list.Add(new ListBoxItem() { Name = "西藏风光" });
            list.Add(new ListBoxItem() { Name = "藏地文化" });
            list.Add(new ListBoxItem() { Name = "藏地饮食" });
            list.Add(new ListBoxItem() { Name = "佛陀足迹" });
            list.Add(new ListBoxItem() { Name = "浅谈宗教" });
            // This runs after InitializeComponent, so ListBox_TextSearch already exists when the
            // list is assigned.
            ListBox_TextSearch.ItemsSource = list;
        }

        public Result<System.Object> Result => default(Result<System.Object>);



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(object datas)
        {

        }

        public Result<System.Object> GetValue()
        {
            return default(Result<System.Object>);
        }
    }

    /// <summary>
    /// A plain holder for a Name string that the list box items carry; it has no WPF behaviour.
    /// </summary>
    public class ListBoxItem
    {
        public string Name { get; set; }
    }
}
