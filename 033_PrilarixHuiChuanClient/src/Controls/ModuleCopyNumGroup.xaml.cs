/*
 * A popup that returns only a copy count: ResultFilter calls GetValue, which wraps the number
 * box's value, converted to Int16, in a successful result, and SetShow puts the daily limit into
 * the description through SetDesc.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.EasyCopy.Models;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleCopyNumGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyNumGroup : UserControlPopup, IResultFilter<MEasyCopyValue>
    {
        #region
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();
        public Result<MEasyCopyValue> GetValue()
        {
            MEasyCopyValue data = new MEasyCopyValue();
            // Convert.ToInt16 throws if the value falls outside -32768 to 32767, and nothing here
            // catches that exception.
            data.Num = Convert.ToInt16(this.JwTextBox_Num.Value);
            return this.Result.Success(data);
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MEasyCopyValue data)
        {

        }

        #endregion

        public ModuleCopyNumGroup()
        {
            InitializeComponent();
        }

        public void SetShow(int curNum)
        {
            string desc = $"每天仅能复制{curNum}个推广计划";
            SetDesc(desc);
        }
    }
}
