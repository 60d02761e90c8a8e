/*
 * Popup editor for creative tags, one per line, that validates them and returns them as a list of
 * strings. GetValue requires at least one line, limits each line's length after
 * StringHelper.ReplaceSpecialChar to 1 to 10, and allows at most 20 lines, returning the first
 * failure in that order. ResultFilter returns GetValue's result. SetValue replaces the box's text
 * with the given tags joined by line breaks.
 */
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Custom
{
    using Models = Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// IdeaTag.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaTag : UserControlPopup, IResultFilter<List<string>>
    {
        private Models.Result<List<string>> MResult;
        public Models.Result<List<string>> Result { get => MResult; private set => MResult = value; }

        public IdeaTag()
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



        public Models.Result<List<string>> GetValue()
        {
            List<string> Values = new List<string>();
            // Distinct runs on the box before the lines are read.
            this.JwTextBoxRich_Text.Distinct();
            Values = this.JwTextBoxRich_Text.GetLinesText(true);
            // An empty box fails here, unlike CustomInput, which accepts no lines.
            if (Values.Count == 0)
            {
                return Result.Fail(AppGlobal.Lang.表单_至少需要一个创意标签);
            }

            foreach (var item in Values)
            {
                // A line whose cleaned length is 0, or 11 or more, fails.
                if (StringHelper.ReplaceSpecialChar(item).Length > 10 || StringHelper.ReplaceSpecialChar(item).Length < 1)
                {
                    return Result.Fail(AppGlobal.Lang.表单_创意标签最长不超过10个字符);
                }
            }
            // Only checked once every line passes, so 21 valid tags fail here.
            if (Values.Count > 20)
            {
                return Result.Fail(AppGlobal.Lang.表单_创意标签数量不超过20个);
            }
            return Result.Success(Values);
        }



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Null or empty input leaves the current text as it is.
        /// </summary>
        public void SetValue(List<string> data)
        {
            if (data == null || data.Count <= 0)
            {
                return;
            }
            StringBuilder builder = new StringBuilder();
            foreach (var item in data)
            {
                // Puts a line break between items but not after the last, so ["a","b"] becomes "a"
                // and "b" on two lines with no trailing break.
                if (builder.Length > 0)
                {
                    builder.AppendLine();
                }
                builder.Append(item);
            }
            this.JwTextBoxRich_Text.Text = builder.ToString();

        }
        #endregion
    }
}
