/*
 * Builds a fast-create condition from three user choices: an objective radio group, a delivery
 * radio group and an optimisation-target group box. The constructor relabels the popup's submit
 * button, and ResultFilter hands the popup framework the same result as GetValue. SetValue does
 * not change any control.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using System.Windows;
using System.Windows.Controls;
using SmartCreateRadioButton = Prilarix.QianChuan.Client.Controls.SmartCreateRadioButton;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateWindow : UserControlPopup, IResultFilter<FastCreateCondition>
    {
        public SmartCreateWindow()
        {
            Result = new Result<FastCreateCondition>();
            InitializeComponent();
            SetButton(ButtonType.Submit, "开始创建");
        }

        #region Result
        public Result<FastCreateCondition> Result { get; private set; }

        /// <summary>
        /// 获取值（第一步）
        /// </summary>
        /// <returns></returns>
        public Result<FastCreateCondition> GetValue()
        {
            //流程目标
            SmartCreateRadioButton objectiveButton = null;
            // The objective is taken from the first checked of three buttons, in the order
            // Landing, Android, Ios. A button in each group must be checked, because the chosen
            // button's Tag is read below.
            if (RadioButton_Landing.IsChecked == true)
            {
                objectiveButton = RadioButton_Landing;
            }
            else if (RadioButton_Android.IsChecked == true)
            {
                objectiveButton = RadioButton_Android;
            }
            else if (RadioButton_Ios.IsChecked == true)
            {
                objectiveButton = RadioButton_Ios;
            }
            //流量类型
            SmartCreateRadioButton deliveryButton = null;
            if (RadioButton_Feed.IsChecked == true)
            {
                deliveryButton = RadioButton_Feed;
            }
            else if (RadioButton_Search.IsChecked == true)
            {
                deliveryButton = RadioButton_Search;
            }
            // Each enum value comes from the chosen button's Tag converted to int, with 0 as the
            // second argument. OptType shifts the selected key up by one, so key 0 becomes enum
            // value 1.
            FastCreateCondition model = new FastCreateCondition
            {
                ObjType = (EObjectiveType)MyConvert.ToInt(objectiveButton.Tag, 0),
                DeliveryMode = (EDeliveryMode)MyConvert.ToInt(deliveryButton.Tag, 0),
                OptType = (EOptTarget)(JwGroupBox_OptTarget.GetSelectedKey<int>() + 1)
            };
            // The method has no failure path, so it always returns success.
            return Result.Success(model);

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(FastCreateCondition data)
        {

        }
        #endregion

    }
}
