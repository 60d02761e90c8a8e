/*
 * A popup control that turns a three-way selection in a group box into a nullable boolean and
 * back: key 0 means false, key 1 means true, and key 2 means null. The popup's result filter calls
 * GetValue, which wraps the value in the control's shared Result object.
 */
using System;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleAutoTargeting.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAutoTargeting : UserControlPopup, IResultFilter<bool?>
    {
        public ModuleAutoTargeting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<bool?> Result { get; private set; } = new Result<bool?>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool?> GetValue()
        {
            try
            {
                // Any key other than 0, 1 or 2 falls to the default branch and gives false, so
                // only key 2 can yield null.
                switch (JwGroupBox_Pause.GetSelectedKey<int>())
                {
                    case 0:
                        return Result.Success(false);
                    case 1:
                        return Result.Success(true);
                    case 2:
                        return Result.Success(null);
                    default:
                        return Result.Success(false);
                }
            }
            catch (Exception e)
            {
                // An exception while reading the selection is logged and returned as a failed
                // result with its message, so it does not reach the caller.
                Log.Error($"error", e);
                return Result.Fail(e.Message);
            }
        }

        public void SetValue(bool? data)
        {
            // Key 2 is the key for no value, the same mapping GetValue reads: SetValue(null)
            // selects 2, SetValue(true) selects 1 and SetValue(false) selects 0.
            var type = 2;

            if (data.HasValue)
            {
                type = data == true ? 1 : 0;
            }

            JwGroupBox_Pause.SetSelectedByKey<int>(type);
        }

        public void ChangeItemText()
        {
            JwGroupBox_Pause.ItemsText = "好转化";
        }
    }
}
