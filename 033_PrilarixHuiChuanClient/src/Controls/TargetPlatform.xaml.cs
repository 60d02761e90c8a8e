using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '7dc2752e55f57f1e833df927d444dc34' time = '2019-08-30 00:00:00'>
    /// 编辑操作系统
    /// </summary>
    public partial class TargetPlatform : UserControl, IEditor
    {
        /// <summary gea-id = '81387cf68f9a0111535666d934ce5f32' time = '2019-08-30 08:44:01'>
        /// 构造函数
        /// </summary>
        public TargetPlatform()
        {
            InitializeComponent();
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-27 08:44:01">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // The value comes unchanged from the embedded UpdatePlatform control, so its result
            // format is this panel's contract.
            return this.MyControl.GetValue();
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:01">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {
            // Loading a value is handed straight to the inner control; this panel keeps no state
            // of its own.
            this.MyControl.SetValue(data);
        }
    }
}
