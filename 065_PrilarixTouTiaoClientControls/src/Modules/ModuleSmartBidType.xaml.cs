/*
 * Lets the user choose between two automatic bid types in a two-option group box and returns the
 * choice as a result. GetValue and SetValue map between the enum and the box's integer keys: 0 for
 * ORDER and 1 for the other value.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleSmartBidType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSmartBidType : UserControlPopup, IResultFilter<EAutoBidType>
    {
        public ModuleSmartBidType()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<EAutoBidType> Result { get; private set; } = new Result<EAutoBidType>();

        /// <summary>
        /// 获取返回值
        /// </summary>
        public Result<EAutoBidType> GetValue()
        {
            // Key 0 gives ORDER and any other key gives ORDER_ALL, so the result is always a
            // success.
            var Value = EAutoBidType.ORDER;
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0)
            {
                Value = EAutoBidType.ORDER;
            }
            else
            {
                Value = EAutoBidType.ORDER_ALL;
            }

            return Result.Success(Value);
        }

        public override IResult? ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 设定值
        /// </summary>
        public void SetValue(EAutoBidType data)
        {
            // Every value other than ORDER selects key 1, which GetValue reads back as ORDER_ALL.
            if (data == EAutoBidType.ORDER)
            {
                JwGroupBox_SmartBidType.SetSelectedByKey(0);
            }
            else
            {
                JwGroupBox_SmartBidType.SetSelectedByKey(1);
            }


        }
    }
}
