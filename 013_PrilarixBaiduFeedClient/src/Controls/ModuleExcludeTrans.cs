/*
 * Captures an exclude-transaction choice as a list of ints: the main group box's selected key,
 * followed by a time-window key when the main key is "1" or "2". GetValue and SetValue share this
 * one- or two-element layout.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 排除交易历史
    /// </summary>
    public partial class ModuleExcludeTrans : UserControlPopup, IResultFilter<List<int>>
    {
        /// <summary>
        /// GetValue replaces this with a new list on every call, so a list it returned earlier is
        /// never changed by a later call.
        /// </summary>
        List<int> _data = new List<int>();
        readonly Result<List<int>> _result = new Result<List<int>>();
        public ModuleExcludeTrans()
        {
            InitializeComponent();

            JwGroupBox_ExcludeTrans.Selected += OnJwGroupBox_ExcludeTransSelected;
        }

        private void OnJwGroupBox_ExcludeTransSelected(KeyValueItem a)
        {
            if (a.Key == "1" || a.Key == "2")
            {
                JwGroupBox_Time.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Time.Visibility = Visibility.Collapsed;
            }
        }

        public Result<List<int>> Result => _result;

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<int>> GetValue()
        {
            _data = new List<int>();

            int tmpKey = JwGroupBox_ExcludeTrans.GetSelectedKey<int>();
            _data.Add(tmpKey);

            // Visibility decides the shape of the result: main key 2 with time key 30 gives [2,
            // 30], while any other main key gives a single element.
            if (JwGroupBox_Time.Visibility == Visibility.Visible)
            {
                int tmpKeyTime = JwGroupBox_ExcludeTransFilterTime.GetSelectedKey<int>();
                _data.Add(tmpKeyTime);
            }

            return Result.Success(_data);
        }

        public void SetValue(List<int> _data)
        {
            // An empty list leaves both boxes as they are, and a time key is restored only when
            // exactly two elements are given.
            if (_data.Count > 0)
            {
                JwGroupBox_ExcludeTrans.SetSelectedByKey(_data[0]);

                if (_data.Count == 2)
                {
                    JwGroupBox_ExcludeTransFilterTime.SetSelectedByKey(_data[1]);
                }
            }
            
        }
    }
}
