/*
 * A popup that yields one copy count. ResultFilter hands off to GetValue, which reads the numeric
 * box and wraps it in a success Result. SetShow fills the description with the current item count.
 */
using System;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleCopyNumGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyNumGroup : UserControlPopup, IResultFilter<MEasyCopyValue>
    {
        public Result<MEasyCopyValue> Result { get; private set; } = new Result<MEasyCopyValue>();

        public ModuleCopyNumGroup()
        {
            InitializeComponent();
        }

        public Result<MEasyCopyValue> GetValue()
        {
            MEasyCopyValue value = new MEasyCopyValue();
            // A value outside the Int16 range (-32768 to 32767) makes Convert.ToInt16 throw
            // OverflowException instead of returning a result.
            value.Num = Convert.ToInt16(JwTextBox_Num.Value);
            return Result.Success(value);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Left empty, so the number box keeps whatever it already shows.
        /// </summary>
        public void SetValue(MEasyCopyValue data)
        {
        }

        public void SetShow(int curNum)
        {
            // For example, curNum 5 gives the text "批量复制数：当前5条素材".
            SetDesc("批量复制数：当前" + curNum.ToString() + "条素材");
        }
    }
}
