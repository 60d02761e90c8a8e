/*
 * Lets the user pick a launch range from a group box and returns it as an ELaunchRange wrapped in
 * a Result. SetValue does the reverse by selecting the enum's numeric value.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeliveryRange.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeliveryRange : UserControlPopup, IResultFilter<QuaveNor.Toutiao.ELaunchRange>
    {
        public Controls.Models.Result<QuaveNor.Toutiao.ELaunchRange> Result { get; private set; }

        public ModuleDeliveryRange()
        {
            Result = new Models.Result<QuaveNor.Toutiao.ELaunchRange>();
            InitializeComponent();
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Controls.Models.Result<QuaveNor.Toutiao.ELaunchRange> GetValue()
        {
            // The group keys must equal the ELaunchRange numeric values, since the key is cast
            // directly. Unlike ModuleDeliveryMode, no exception is caught here.
            int k = this.JwGroupBox_DeliveryRange.GetSelectedKey<int>();
            return Result.Success((QuaveNor.Toutiao.ELaunchRange)k);
        }

        public void SetShow(int curNum)
        {
            // The description ends with a comma, and negative counts are written as they are.
            this.SetDesc("选了" + curNum.ToString() + "个js,");
        }

        public void SetValue(QuaveNor.Toutiao.ELaunchRange data)
        {
            this.JwGroupBox_DeliveryRange.SetSelectedByKey((int)data);
        }
    }
}
