/*
 * Lets the user pick provinces in a popup, either by selecting in a union box loaded from
 * RegionsManager.GetProvinceList or by typing province names. Typed names are split into tokens,
 * looked up by display value in that same list, and the matching keys are pushed into the box as
 * its selection. Two buttons pass level 0 or 1 to the box, and GetValue with ResultFilter return
 * whatever the box has selected.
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
    public partial class RegionsProvince : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        /// <summary>
        /// Shared Result object; GetValue wraps each returned list through its Success, so every
        /// call goes through this one instance.
        /// </summary>
        private Result<List<KeyValueUnionItem>> m_result = new Result<List<KeyValueUnionItem>>();

        public Result<List<KeyValueUnionItem>> Result
        {
            get { return m_result; }
            private set { m_result = value; }
        }

        public RegionsProvince()
        {
            this.InitializeComponent();

            // Needs the XAML-generated controls, so it must follow InitializeComponent.
            Init();
        }

        private void Init()
        {
            try
            {
                MyJwUnionBox.SetDataSource(RegionsManager.GetProvinceList());
                JwButton_All_0.Click += new RoutedEventHandler(JwButton_All_0_Click);
                JwButton_All_1.Click += new RoutedEventHandler(JwButton_All_1_Click);
                JwButton_Input.Click += new RoutedEventHandler(JwButton_Input_Click);
            }
            catch (Exception ex)
            {
                // Errors during setup are only logged; the control stays usable but may lack its
                // data or some click handlers.
                Logger.Log.Error("Init", ex);
            }
        }

        /// <summary>
        /// 解析输入文本事件
        /// </summary>
        private void JwButton_Input_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string text = this.JwTextBox_Input.Text.Trim();
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }

                // Both "#" and a space act as separators and runs of them yield no empty tokens,
                // e.g. " X # Y " gives X and Y once trimmed.
                string[] regionArray = text.Split(new string[] { "#", " " }, StringSplitOptions.RemoveEmptyEntries);
                if (regionArray == null || regionArray.Length==0)
                {
                    return;
                }

                List<string> keyList = new List<string>();
                List<KeyValueUnionItem> provinceList = RegionsManager.GetProvinceList();
                foreach (string regionItem in regionArray)
                {
                    // Looks up by the exact display value; unknown names are ignored, and if two
                    // items share a value only the first one's key is taken.
                    KeyValueUnionItem provinceItem = provinceList.Find(p => p.Value == regionItem);
                    if (provinceItem != null)
                    {
                        keyList.Add(provinceItem.Key);
                    }
                }

                // The box receives only keys that matched, possibly none.
                this.MyJwUnionBox.SetSelectedKeys(keyList.ToArray());
            }
            catch (Exception ex)
            {
                Logger.Log.Error("InputTextEvent", ex);
            }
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
            // Filled item by item from the box's selection, giving the caller its own list; it is
            // empty, never null, when nothing is selected or the box returns null.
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
            // Override used by the popup host to collect the result.
            return this.GetValue();
        }
    }
}
