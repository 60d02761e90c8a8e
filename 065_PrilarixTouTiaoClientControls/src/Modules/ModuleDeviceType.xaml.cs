/*
 * Lets the user choose between all devices (key 0) and specific devices (any other key), showing
 * the device list only for the specific choice. GetValue turns the choice into a list of
 * EDeviceType, where an empty list stands for all devices, and SetValue sets the controls back
 * from such a list. SetShow writes a count of selected items into the popup description.
 */
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeviceType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeviceType : UserControlPopup, IResultFilter<List<EDeviceType>>
    {

        Result<List<EDeviceType>> _Result = new Result<List<EDeviceType>>();

        public ModuleDeviceType()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            //模块UI
            JwGroupBox_Device.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_DeviceType.SelectionChanged += JwGroupBox_DeviceType_SelectionChanged;

        }

        private void JwGroupBox_DeviceType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int type = JwGroupBox_DeviceType.GetSelectedKey<int>();
            // Visibility is the only effect here. The device selection is kept while hidden, and
            // GetValue ignores it for key 0.
            if (type == 0)
            {
                JwGroupBox_Device.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Device.Visibility = System.Windows.Visibility.Visible;
            }

        }
        public Result<List<EDeviceType>> Result { get => _Result; private set => _Result = value; }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<EDeviceType>> GetValue()
        {
            List<EDeviceType> selectedDeviceList = new List<EDeviceType>();
            // Key 0 yields an empty list, which SetValue reads back as the all-devices choice.
            if (JwGroupBox_DeviceType.GetSelectedKey<int>() == 0)
            {
                //全部

                selectedDeviceList = new List<EDeviceType>();
            }
            else
            {
                //特定
                foreach (var item in JwGroupBox_Device.GetSelectedKeys<int>())
                {
                    // Each key goes through MyConvert.ToInt with 0 as the second argument before
                    // the cast to EDeviceType.
                    selectedDeviceList.Add((EDeviceType)MyConvert.ToInt(item, 0));
                }
            }

            return Result.Success(selectedDeviceList);
        }

        public void SetValue(List<EDeviceType> data)
        {
            if (data == null || data.Count == 0)
            {
                //全部
                JwGroupBox_DeviceType.SetSelectedByKey(0);
                return;
            }

            JwGroupBox_DeviceType.SetSelectedByKey(1);
            JwGroupBox_Device.Visibility = System.Windows.Visibility.Visible;

            // A list of exactly two entries selects every item in the device list, whatever those
            // two entries are, instead of matching the keys one by one.
            if (data.Count == 2)
            {
                JwGroupBox_Device.SetSelectedAll();
                return;
            }
            foreach (var item in data)
            {
                JwGroupBox_Device.SetSelectedByKey((int)item);
            }

        }

        public void SetShow(int curNum)
        {

            SetDesc("已选择" + curNum.ToString() + "项");
        }

    }
}
