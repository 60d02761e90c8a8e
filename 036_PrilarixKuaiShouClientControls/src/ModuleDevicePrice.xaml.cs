/*
 * Lets the user either leave device price unrestricted (type key "0") or pick specific device
 * price options (type key "1"), and returns the chosen options as integer keys. Choosing "1" in
 * the type group reveals the price group through the Selected handler. GetValue reads the type
 * group first: "0" yields an empty array, and otherwise at least one price must be selected.
 * SetValue goes the other way, mapping null or empty data to "0" and any other data to the
 * matching price keys under "1". ResultFilter delegates to GetValue, and both methods go through
 * the one Result object built in the constructor.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Kuaishou;
using System;
using System.Linq;
using System.Windows;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleDevicePrice.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDevicePrice : UserControlPopup, IResultFilter<int[]>
    {
        Result<int[]> result;

        public ModuleDevicePrice()
        {
            result = new Result<int[]>();
            this.InitializeComponent();
            // The price list starts collapsed because it only matters once type "1" is chosen.
            JwGroupBox_DevicePrice.Visibility = Visibility.Collapsed;
            JwGroupBox_DevicePriceType.Selected += JwGroupBox_CrowdType_Selected;
        }

        private void JwGroupBox_CrowdType_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("1"))
                JwGroupBox_DevicePrice.Visibility = Visibility.Visible;
            else
                JwGroupBox_DevicePrice.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 设置当前展示的设备型号数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            this.SetDesc($"已展示{curNum}个设备型号.");
        }


        public Result<int[]> Result { get => result; private set => result = value; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<int[]> GetValue()
        {
            // Type "0" succeeds with an empty array whatever the price group still shows, so an
            // empty array is the "no restriction" value.
            if ("0".Equals(JwGroupBox_DevicePriceType.GetSelectedKey()))
            {
                return this.Result.Success(new int[] { });
            }
            var keys = JwGroupBox_DevicePrice.GetSelectedKeys<int>();
            // Under type "1", selecting no price is an error rather than an empty result.
            if (keys.Count == 0)
                return this.Result.Fail($"请选择设备价格");
            return this.Result.Success(keys.ToArray());
        }

        public void SetValue(int[] data)
        {
            result.Success(data);
            if (data == null || data.Length == 0)
            {
                JwGroupBox_DevicePriceType.SetSelectedByKey("0");
                return;
            }
            // Integer keys are turned into the string keys the group box matches on, so {1, 3}
            // selects "1" and "3".
            JwGroupBox_DevicePrice.SetSelectedByKey(Array.ConvertAll(data, s => s.ToString()));
            JwGroupBox_DevicePriceType.SetSelectedByKey("1");
        }
    }
}
