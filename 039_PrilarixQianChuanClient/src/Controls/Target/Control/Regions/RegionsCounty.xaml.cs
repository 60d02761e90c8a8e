/*
 * Lets the user choose cities from the RegionsManager city list shown in MyUnionBox, through the
 * box itself, three level buttons, or a typed list of names. The constructor loads the list and
 * wires the buttons, and the input handler maps names to keys before handing them to the box.
 * GetValue, which ResultFilter also returns, reads back the box's level-2 items as a success
 * result, and SetValue restores a selection from keys alone.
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
    /// RegionsCounty.xaml 的交互逻辑
    /// </summary>
    public partial class RegionsCounty : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } =
            new Result<List<KeyValueUnionItem>>();

        public RegionsCounty()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            try
            {
                // The data source is set before the handlers are attached, so if loading throws,
                // the catch logs it, the buttons stay unwired and the constructor still completes.
                MyUnionBox.SetDataSource(RegionsManager.GetAllCityList());

                JwButton_All_0.Click += JwButton_All_0_Click;
                JwButton_All_1.Click += JwButton_All_1_Click;
                JwButton_All_2.Click += JwButton_All_2_Click;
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
                // Blank or whitespace-only input returns early and leaves the current selection as
                // it was.
                if (string.IsNullOrEmpty(region))
                {
                    return;
                }

                // Accepts both ASCII and full-width commas, so "A，B,C" gives three names; empty
                // pieces are dropped, and pieces are trimmed before lookup, so "A, B" looks up "B".
                string[] regions = region.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                if (regions == null || regions.Length == 0)
                {
                    return;
                }

                List<string> keys = new List<string>();
                // The list is fetched again on each click. Names must equal Value exactly, case
                // included, and Find takes the first match, so a name typed twice adds its key
                // twice and an unknown name is skipped silently.
                List<KeyValueUnionItem> sources = RegionsManager.GetAllCityList();
                foreach (var RegionItem in regions)
                {
                    var item = sources.Find(c => c.Value == RegionItem.Trim());
                    if (item != null)
                    {
                        keys.Add(item.Key);
                    }
                }
                MyUnionBox.SetSelectedKeys(keys.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure in lookup or selection is logged and swallowed, so the handler does
                // not throw.
                LoggerProvider.Logger.Error(Lang.RegionsCounty_InputRegion, ex);
            }
        }

        private void JwButton_All_2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MyUnionBox.SetLevelSelected(2);
        }

        private void JwButton_All_1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MyUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MyUnionBox.SetLevelSelected(0);
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            List<KeyValueUnionItem> data = new List<KeyValueUnionItem>();
            // Only level-2 items are read and copied into a new list, so a null or empty answer
            // gives an empty list and the result is always a success.
            var array = MyUnionBox.GetSelectedItems(2);
            if (array != null && array.Count > 0)
            {
                foreach (var item in array)
                {
                    data.Add(item);
                }
            }
            return Result.Success(data);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
            // Only the keys are passed on. A null data throws ArgumentNullException from Select,
            // and nothing here catches it.
            MyUnionBox.SetSelectedKeys(data.Select(c => c.Key).ToArray());
        }
    }
}
