using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '89934928eaad506681d1869881246b02' time = '2019-07-24 00:00:00'>
    /// Interaction logic for TargetGender.xaml
    /// </summary>
    public partial class TargetGender : UserControl, IEditor
    {
        /// <summary gea-id = '3efcbce56ddc890b2fe99b018bd18fc1' time = '2019-07-24 08:44:03'>
        /// 编辑性别
        /// </summary>
        public TargetGender()
        {
            InitializeComponent();
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:44:03">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // The gender value is whatever the embedded UpdateGender control returns, with no
            // checks or conversion here.
            return this.MyControl.GetValue();
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:03">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {
            // Setting a value only forwards it, so the accepted data shape is defined by
            // UpdateGender.
            this.MyControl.SetValue(data);
        }
    }
}
