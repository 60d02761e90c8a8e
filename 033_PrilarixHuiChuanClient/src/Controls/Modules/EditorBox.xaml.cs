/*
 * A popup control that, once loaded, flattens a per-account map of named contents into list rows
 * and later gathers a result from each row's content. The Loaded handler reads the map from the
 * getConent delegate and binds the rows. GetValue, also reached through ResultFilter, walks the
 * bound rows in order and tags each content's filtered result with its account id. getConent must
 * be assigned before the control loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// EditorBox.xaml 的交互逻辑
    /// </summary>
    public partial class EditorBox : UserControlPopup, IResultFilter<List<EditorValue>>
    {
        /// <summary>
        /// 获取各账户的编辑内容
        /// </summary>
        public Func<Dictionary<long, Dictionary<string, object>>> getConent;

        public EditorBox()
        {
            InitializeComponent();
            this.Loaded += EditorBox_Loaded;
        }

        void EditorBox_Loaded(object sender, RoutedEventArgs e)
        {
            var content = getConent?.Invoke();
            if (content == null)
            {
                return;
            }
            var items = new List<EditorItem>();
            // For example, {5: {"a": x, "b": y}} yields two rows, both with AccId 5, keyed "a" and
            // "b".
            foreach (long accId in content.Keys)
            {
                foreach (KeyValuePair<string, object> pair in content[accId])
                {
                    items.Add(new EditorItem() { AccId = accId, Accountitem = pair.Key, Content = pair.Value });
                }
            }
            this.ListBox_Default.ItemsSource = items;
        }

        public Result<List<EditorValue>> Result { get; private set; } = new Result<List<EditorValue>>();

        public Result<List<EditorValue>> GetValue()
        {
            var values = new List<EditorValue>();
            // With no rows bound, this loops over an empty array and succeeds with an empty list.
            foreach (EditorItem item in this.ListBox_Default.ItemsSource ?? new EditorItem[0])
            {
                var popup = item.Content as UserControlPopup;
                // Each row's Content must be a UserControlPopup; only its account id is kept, not
                // its key.
                values.Add(new EditorValue() { accId = item.AccId, Result = popup.ResultFilter() });
            }
            return this.Result.Success(values);
        }

        public void SetValue(List<EditorValue> data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        private class EditorItem
        {
            public long AccId { get; set; }
            public string Accountitem { get; set; }
            public object Content { get; set; }
        }
    }
}
