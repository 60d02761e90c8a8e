/*
 * Popup control that edits a delivery setting as an int array. Choosing an option in
 * JwGroupBox_Delivery decides which other groups are shown and which options they offer. GetValue
 * reads the selections back into an array, and SetValue maps an array onto the selections.
 * SetDeliveryType must be called before SetValue for the key-1 case to restore its delivery-type
 * selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3.Baidufeed;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleFtypes.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleFtypes : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Remembered key for JwGroupBox_DeliveryType, applied only when SetValue restores the
        /// key-1 case.
        /// </summary>
        int deliveryType;

        public ModuleFtypes()
        {
            InitializeComponent();
            Initialize();
        }

        void Initialize()
        {
            // Hooked here so every later selection change adjusts the visible groups and the
            // height.
            JwGroupBox_Delivery.Selected += JwGroupBox_Delivery_Selected;
        }

        /// <summary>
        /// Key "2" shows the custom placement box and raises the height to 150 to make room for it.
        /// Any other key collapses it back to 90. Key "1" also narrows the delivery-type options to
        /// "2" alone.
        /// </summary>
        private void JwGroupBox_Delivery_Selected(Prilarix.Common.KeyValueItem obj)
        {
            if (obj.EqualsKey("2"))
            {
                JwGroupBox_DeliveryType.ItemsText = "1,2";
                JwGroupBox_CustomFlowType.Visibility = Visibility.Visible;
                Height = 150;
            }
            else
            {
                Height = 90;
                JwGroupBox_DeliveryType.ItemsText = "1,2";
                if (obj.EqualsKey("1"))
                {
                    JwGroupBox_DeliveryType.ItemsText = "2";
                }
                JwGroupBox_CustomFlowType.Visibility = Visibility.Collapsed;
            }

        }

        public Result<int[]> Result { get; private set; } = new Result<int[]>();

        public Result<int[]> GetValue()
        {
            var result = new List<int>();
            var typeList = JwGroupBox_Delivery.GetSelectedKey<int>();
            // Key 1 yields the fixed code 4 followed by the chosen delivery type, so type 2 gives
            // [4, 2]; key 0 or any other key falls through to a successful empty array.
            if (typeList == 1)
            {
                result.Add(4);
                var selectType = JwGroupBox_DeliveryType.GetSelectedKey<int>();
                result.Add(selectType);
            }
            else if (typeList == 2)
            {
                result.AddRange(JwGroupBox_CustomFlowType.GetSelectedKeys<int>());
                // An empty custom choice is rejected rather than returned as an empty array, which
                // SetValue would read back as key 0.
                if (result.Count == 0)
                {
                    return Result.Fail("定向流量类型不可为空！");
                }

            }
            return this.Result.Success(result.ToArray());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetDeliveryType(int type)
        {
            deliveryType = type;
        }

        public void SetValue(int[] data)
        {
            if (data == null)
                return;
            // Options and selection are reset first so a previous value does not carry over into
            // this one.
            JwGroupBox_DeliveryType.ItemsText = "1,2";
            JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 0 });
            if (data.Length == 0)
            {
                JwGroupBox_Delivery.SetSelectedByKey(new[] { 0 });
            }
            else if (data.Length == 1 && data[0] == 4)
            {
                // A single 4 restores key 1 with only option 2 offered; any other non-empty array
                // is treated as custom flow keys.
                JwGroupBox_Delivery.SetSelectedByKey(new[] { 1 });
                JwGroupBox_DeliveryType.ItemsText = "2";
                JwGroupBox_DeliveryType.SetSelectedByKey(new[] { deliveryType });
            }
            else
            {
                JwGroupBox_Delivery.SetSelectedByKey(new[] { 2 });
                JwGroupBox_CustomFlowType.SetSelectedByKey(data);
            }
           
        }
    }
}
