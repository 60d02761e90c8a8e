using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '63b471238248c74dfbebc1abc81e295e' time = '2019-08-26 00:00:00'>
    /// 编辑运营商
    /// </summary>
    public partial class TargetNetwork : UserControl, IEditor
    {
        /// <summary gea-id = '710244b493af086432084d1db2c2c22b' time = '2019-08-26 08:44:04'>
        /// 创建运营商编辑相关控件
        /// </summary>
        public TargetNetwork()
        {
            InitializeComponent();
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:44:04">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // Only the carrier control is read; the GroupBox_Regions box is not part of the
            // returned value.
            return this.MyControl.GetValue();
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:04">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {
            // The value is passed to UpdateNetwork alone, and GroupBox_Regions is left unchanged.
            this.MyControl.SetValue(data);
        }
    }
}
