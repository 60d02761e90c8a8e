/*
 * Lets the user pick counties in a popup, either by choosing items in a union box filled from
 * RegionsManager.GetCountyList or by typing county names that are matched to keys. Init loads the
 * box and wires the three level buttons and the input button, and each of these handlers only
 * forwards to the box. GetValue copies the box's current selection into a new list, and
 * ResultFilter returns that to the popup host.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.KuaiShou.Client.Common;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 地区
    /// </summary>
    public partial class RegionsCounty : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        /// <summary>
        /// One Result instance kept for the control's lifetime; every GetValue call builds its
        /// answer through this instance's Success.
        /// </summary>
        private Result<List<KeyValueUnionItem>> m_result = new Result<List<KeyValueUnionItem>>();

        public Result<List<KeyValueUnionItem>> Result
        {
            get { return m_result; }
            private set { m_result = value; }
        }

        public RegionsCounty()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because it uses MyJwUnionBox and the buttons declared
            // in the XAML.
            Init();
        }

        private void Init()
        {
            try
            {
                MyJwUnionBox.SetDataSource(RegionsManager.GetCountyList());
                JwButton_All_0.Click += new RoutedEventHandler(JwButton_All_0_Click);
                JwButton_All_1.Click += new RoutedEventHandler(JwButton_All_1_Click);
                JwButton_All_2.Click += new RoutedEventHandler(JwButton_All_2_Click);
                JwButton_Input.Click += new RoutedEventHandler(JwButton_Input_Click);
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, so the control still constructs; handlers
                // wired before the failing call stay attached and the rest are never wired.
                Logger.Log.Error("Init", ex);
            }
        }

        private void JwButton_Input_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string text = this.JwTextBox_Input.Text.Trim();
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }

                // Tokens are separated by # or a space and empty pieces are dropped, so "A#B  C"
                // yields A, B and C.
                string[] regionArray = text.Split(new string[] { "#", " " }, StringSplitOptions.RemoveEmptyEntries);
                if (regionArray == null || regionArray.Length == 0)
                {
                    return;
                }

                List<string> keyList = new List<string>();
                List<KeyValueUnionItem> countyList = RegionsManager.GetCountyList();
                foreach (string regionItem in regionArray)
                {
                    // Exact, case-sensitive match on Value; the first item with that name wins,
                    // names not in the list are skipped silently, and a name typed twice adds its
                    // key twice.
                    KeyValueUnionItem countyItem = countyList.Find(c => c.Value == regionItem);
                    if (countyItem != null)
                    {
                        keyList.Add(countyItem.Key);
                    }
                }

                // Called even when no token matched, in which case it receives an empty array.
                this.MyJwUnionBox.SetSelectedKeys(keyList.ToArray());
            }
            catch (Exception ex)
            {
                Logger.Log.Error("InputTextEvent", ex);
            }
        }

        /// <summary>
        /// Union区域二级选择
        /// </summary>
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        /// <summary>
        /// Union区域一级选择
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        /// <summary>
        /// Union区域零级选择
        /// </summary>
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            // A new list, so the caller never holds the collection returned by the box; with
            // nothing selected it stays empty rather than null.
            List<KeyValueUnionItem> data = new List<KeyValueUnionItem>();

            var unionList = this.MyJwUnionBox.GetSelectedItems();
            if (unionList != null && unionList.Count > 0)
            {
                foreach (var item in unionList)
                {
                    data.Add(item);
                }
            }
            return this.Result.Success(data);
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        public void SetValue(List<KeyValueUnionItem> data)
        {
        }

        public override IResult ResultFilter()
        {
            // Hands the popup host the current selection through GetValue.
            return this.GetValue();
        }
    }
}
