/*
 * Lets the user pick a delivery speed from a group box and returns it as an EGroupPutInSpeedType
 * wrapped in a Result. ResultFilter forwards to GetValue, and SetValue selects the entry for a
 * stored value by its numeric value.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeliveryMode.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeliveryMode : UserControlPopup, IResultFilter<QuaveNor.Toutiao.EGroupPutInSpeedType>
    {
        public Controls.Models.Result<QuaveNor.Toutiao.EGroupPutInSpeedType> Result { get; set; }

        public ModuleDeliveryMode()
        {
            Result= new Models.Result<QuaveNor.Toutiao.EGroupPutInSpeedType>();
            InitializeComponent();
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Controls.Models.Result<QuaveNor.Toutiao.EGroupPutInSpeedType> GetValue()
        {
            try
            {
                // The selected key is cast straight to the enum, so the group keys must match the
                // enum's numeric values. Any exception while reading is logged and turned into a
                // failed Result instead of being thrown.
                int k = this.JwGroup_DeliveryMode.GetSelectedKey<int>();
                return Result.Success((QuaveNor.Toutiao.EGroupPutInSpeedType)k);
            }
            catch (Exception ex)
            {
                Log.I.Error("DeliveryMode Catch", ex);
                return Result.Fail("获取数据异常");
            }
        }

        public void SetValue(QuaveNor.Toutiao.EGroupPutInSpeedType data)
        {
            this.JwGroup_DeliveryMode.SetSelectedByKey((int)data);
        }

        public void SetShow(int curNum)
        {
            // Unlike ModuleDeliveryDate.SetShow, this writes any count, negative ones included.
            this.SetDesc("选了" + curNum.ToString() + "个js");
        }
    }
}
