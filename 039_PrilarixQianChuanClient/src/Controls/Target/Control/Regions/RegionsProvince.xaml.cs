/*
 * Lets the user choose provinces from the RegionsManager province list shown in MyJwUnionBox,
 * using two level buttons or a typed list of names, and reports the selection through GetValue,
 * which ResultFilter also returns. The constructor loads the list and wires the buttons, and the
 * input handler turns names into keys for the box. Unlike the county control, it reads the box
 * with level -1 and returns the box's own list rather than a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.Target.Control.Regions
{
    /// <summary>
    /// RegionsProvince.xaml 的交互逻辑
    /// </summary>
    public partial class RegionsProvince : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } =
            new Result<List<KeyValueUnionItem>>();

        public RegionsProvince()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            try
            {
                // Handlers are attached only after the list loads, so an exception here leaves the
                // buttons unwired. It is logged and the constructor still finishes.
                MyJwUnionBox.SetDataSource(RegionsManager.GetAllProvinceList());

                JwButton_All_0.Click += Button_All_0_Click;
                JwButton_All_1.Click += Button_All_1_Click;
                JwButton_Input.Click += JwButton_Input_Click;
            }
            catch (Exception ex)
            {
                LoggerProvider.Logger.Error(Lang.Base_Exception, ex);
            }
        }

        private void JwButton_Input_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string region = JwTextBox_Input.Text.Trim();
                if (string.IsNullOrEmpty(region))
                {
                    return;
                }

                // Accepts both ASCII and full-width commas; each piece is trimmed before it is
                // matched.
                string[] regions = region.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                if (regions == null || regions.Length == 0)
                {
                    return;
                }

                List<string> keys = new List<string>();
                // Matching is exact and case-sensitive on Value, and Find takes the first hit.
                // Unknown names are dropped silently, and repeated names add repeated keys.
                List<KeyValueUnionItem> sources = RegionsManager.GetAllProvinceList();
                foreach (var RegionItem in regions)
                {
                    var item = sources.Find(c => c.Value == RegionItem.Trim());
                    if (item != null)
                    {
                        keys.Add(item.Key);
                    }
                }
                MyJwUnionBox.SetSelectedKeys(keys.ToArray());
            }
            catch (Exception ex)
            {
                // This logs under the same message key the county control uses for its input
                // failure.
                LoggerProvider.Logger.Error(Lang.RegionsCounty_InputRegion, ex);
            }
        }

        private void Button_All_1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }

        private void Button_All_0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(0);
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            // A null answer becomes an empty list, so the result is always a success. A non-null
            // list is passed through without copying.
            var data = MyJwUnionBox.GetSelectedItems(-1);
            return Result.Success(data ?? new List<KeyValueUnionItem>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
            // Only keys are used. A null data throws ArgumentNullException from Select, and
            // nothing here catches it.
            MyJwUnionBox.SetSelectedKeys(data.Select(c => c.Key).ToArray());
        }
    }
}
