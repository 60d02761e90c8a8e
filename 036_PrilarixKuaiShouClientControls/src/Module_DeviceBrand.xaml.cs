/*
 * Builds the device-brand step of a plan popup and returns the chosen brand keys as integers. A
 * type group with key "1" means no brand filter and yields an empty array. Any other key shows a
 * multi-select brand list and requires at least one selection. On the CSJ platform, the shared
 * condition-changed event deselects and hides the Apple item. SetValue restores the selection from
 * a key array.
 */
using System;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using YKJS1600118711166;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleDeviceBrand : UserControlPopup
        , IResultFilter<int[]>
    {
        #region  ModuleSpeed
        public ModuleDeviceBrand()
        {
            m_Result = new Result<int[]>();
            InitializeComponent();
            // The brand list stays hidden until key "2" is chosen in the type group.
            this.JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Hidden;
            this.JwGroupBox_DeviceBrandType.Selected += JwGroupBox_DeviceBrandType_Selected;
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
        }
    

        private void TargetEvent_ConditionChangedEvent(long arg1, EPlanType arg2, EScope arg3, EPlatType arg4, ESpeed arg5, EOcpxActionType arg6)
        {
            if (arg4 == EPlatType.CSJ)
            {
                // The Apple item is deselected before it is hidden, so a hidden item does not stay
                // in the selection. Other platforms show it again but do not reselect it.
                JwGroupBoxItem_Apple.IsSelected = false;
                JwGroupBoxItem_Apple.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                JwGroupBoxItem_Apple.Visibility = System.Windows.Visibility.Visible;
            }


        }

        private void JwGroupBox_DeviceBrandType_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("2"))
            {
                this.JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("第" + curNum + "步：手机品牌");
        }
        #endregion

        #region Result<int> 

        Result<int[]> m_Result;
        public Result<int[]> Result
        {
            get
            {
                return m_Result;
            }
            private set
            {
                m_Result = value;
            }
        }
        #endregion

        #region GetResult
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<int[]> GetValue()
        {
            // Key "1" succeeds with an empty array. Otherwise the selected brand keys are parsed
            // as ints, and an empty selection fails with the brand prompt.
            if ("1".Equals(JwGroupBox_DeviceBrandType.GetSelectedKey()))
            {
                return Result.Success(new int[0]);
            }
            else
            {
                var data = JwGroupBox_DeviceBrand.GetSelectedKeys<int>();
                if (data.Count == 0)
                    return Result.Fail("请选择手机品牌");
                return Result.Success(data.ToArray());
            }
        }
        #endregion

        #region Text
        public void SetValue(int[] data)
        {
            Result.Success(data);
            // A null or empty array selects key "1". Otherwise each brand is matched by its string
            // form, so {3, 5} selects keys "3" and "5", and then the type group switches to key
            // "2".
            if (data == null || data.Length == 0)
            {
                JwGroupBox_DeviceBrandType.SetSelectedByKey("1");
            }
            else
            {
                this.JwGroupBox_DeviceBrand.SetSelectedByKey(Array.ConvertAll(data, s => s.ToString()));
                JwGroupBox_DeviceBrandType.SetSelectedByKey("2");
            }
        }
        #endregion
    }
}
