/*
 * A popup control that lets the user choose between no crowd restriction and a multi-select list
 * of crowds, and converts that choice to and from a string array. Selecting the type with key -1
 * shows the crowd list. GetValue, which ResultFilter also returns, reads the same type key
 * together with the list's selected keys. SetValue picks the type key from the incoming array and
 * then marks the matching list entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.V3;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using System.Collections.Concurrent;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleEshopcrowds.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEshopcrowds : UserControlPopup
    {
        public ModuleEshopcrowds()
        {
            InitializeComponent();
            InitControl();
        }

        public void InitControl()
        {
            JwGroupBox_Types.SelectionChanged += JwGroupBox_Types_SelectionChanged;
            JwGroupBox_eshopcrowds.SelectionMode = SelectionMode.Multiple;
        }
        private List<KeyValueItem> _eshopcrowds = new List<KeyValueItem>();


        /// <summary>
        /// Only key -1 shows the crowd list; every other key, including 0, collapses it.
        /// </summary>
        private void JwGroupBox_Types_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            if (JwGroupBox_Types.GetSelectedKey<int>() == -1)
            {
                JwGroupBox_eshopcrowds.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_eshopcrowds.Visibility = Visibility.Collapsed;
            }

        }

        public Result<string[]> Result { get; private set; } = new Result<string[]>();


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string[]> GetValue()
        {
            // Key 0 returns success with no array data; any other key falls through and returns
            // the list's selected keys.
            if (JwGroupBox_Types.GetSelectedKey<int>() == 0)
            {
                return this.Result.Success();
            }
            var ids = JwGroupBox_eshopcrowds.GetSelectedKeys<string>();
            List<string> list = new List<string>();
            foreach (var key in ids)
            {
                list.Add(key);
            }
            return this.Result.Success(list.ToArray());
        }
        public void SetValue(string[] data)
        {
            var json = MyJson.SerializeObject(data);
            // An array whose serialized form is exactly [null], such as one holding a single null
            // entry, is treated like a null array and selects key 0.
            if (data == null || string.IsNullOrEmpty(json) || json.Equals("[null]"))
            {
                JwGroupBox_Types.SetSelectedByKey(0);
                return;
            }
            // The type box is selected by its int key, the same key GetValue reads.
            JwGroupBox_Types.SetSelectedByKey(-1);
            JwGroupBox_eshopcrowds.SetSelectedByKey(data);
        }

    }
}
