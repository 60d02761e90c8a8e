/*
 * Popup text box that validates short phrases, one per line, and returns them as a list of
 * strings. GetValue checks each line's length after StringHelper.ReplaceSpecialChar, then the
 * number of lines, and ResultFilter returns that result. SetValue does nothing, so the control
 * cannot be pre-filled through it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Custom
{
    using Models = Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// CustomInput.xaml 的交互逻辑
    /// </summary>
    public partial class CustomInput : UserControlPopup, IResultFilter<List<string>>
    {
        private Models.Result<List<string>> MResult;
        public Models.Result<List<string>> Result { get => MResult; private set => MResult = value; }

        public CustomInput()
        {
            Result = new Models.Result<List<string>>();
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// 事件加载
        /// </summary>
        private void InitEvent()
        {
        }

        #region 接口实现



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Models.Result<List<string>> GetValue()
        {
            List<string> Values = new List<string>();
            // Distinct runs on the box before the lines are read.
            this.JwTextBoxRich_Text.Distinct();
            Values = this.JwTextBoxRich_Text.GetLinesText(true);

            foreach (var item in Values)
            {
                // The length is measured after StringHelper.ReplaceSpecialChar and must be 6 to 9;
                // a 5-character result fails, and so does a 10-character one.
                if (StringHelper.ReplaceSpecialChar(item).Length > 9 || StringHelper.ReplaceSpecialChar(item).Length < 6)
                {
                    return Result.Fail(AppGlobal.Lang.表单_文本长度是6到9位中文字符);
                }
            }
            // Runs only after every line passes the length check, so eleven valid lines fail here
            // while an invalid line fails earlier.
            if (Values.Count > 10)
            {
                return Result.Fail(AppGlobal.Lang.表单_文本数量不能超过10个);
            }
            return Result.Success(Values);
        }

        public void SetValue(List<string> data)
        {
        }

        #endregion
    }
}
