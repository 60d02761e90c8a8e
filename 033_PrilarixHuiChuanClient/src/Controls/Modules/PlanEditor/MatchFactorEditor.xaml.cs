/*
 * Edits three match-factor multipliers (exact, phrase and broad) that sit behind an enable check
 * box. When the box is ticked, GetValue parses each text box, checks its range and checks that
 * exact ≥ phrase ≥ broad. It then joins the typed texts with Strs.DelimChar1. When the box is
 * unticked, it succeeds with an empty string. SetValue splits a colon-separated string into the
 * three boxes and ticks the check box.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// MatchFactorEditor.xaml 的交互逻辑
    /// </summary>
    public partial class MatchFactorEditor : UserControlPopup, IResultFilter<string>
    {
        public MatchFactorEditor()
        {
            Result = new Result<string>();
            InitializeComponent();

            Image_MatchFactor.ToolTip = "如果某关键词出价大于设定值，则使用该出价，否则使用设定值";

            // The editor starts disabled, so GetValue returns an empty string until the box is
            // ticked.
            JwCheckBox_IsUse.IsChecked = false;
            JwCheckBox_IsUse.Checked += (sender, e) =>
            {
                try
                {
                    // Ticking resets all three boxes to "0". An exact value of 0 fails the 1–10
                    // check, so real factors must be entered before GetValue succeeds.
                    this.JwTextBox_Exact.Text = "0";
                    this.JwTextBox_Phrase.Text = "0";
                    this.JwTextBox_Widely.Text = "0";
                }
                catch (Exception ex)
                {
                    AppContext.Instance.Logger.Error(Strs.Error, ex);
                }
            };

        }

        public Result<string> Result { get; private set; }

        /// <summary>
        /// 获取值
        /// </summary>
        public Result<string> GetValue()
        {
            if (JwCheckBox_IsUse.IsChecked.Value)
            {
                string GetVal = string.Empty;
                // Text that cannot be parsed becomes 0 through the default. That fails the exact
                // and phrase ranges, but 0 is allowed for broad.
                double exact = MyConvert.ToDouble(this.JwTextBox_Exact.Text, 0);
                double phrase = MyConvert.ToDouble(this.JwTextBox_Phrase.Text, 0);
                double widely = MyConvert.ToDouble(this.JwTextBox_Widely.Text, 0);
                if (exact < 1 || exact > 10)
                    return this.Result.Fail("匹配因子是 精确匹配倍数 ，取值范围为 1~10");
                if (phrase < 0.1 || phrase > 10)
                    return this.Result.Fail("匹配因子是 词组匹配倍数 ，取值范围为 0.1~10");
                if (widely < 0 || widely > 10)
                    return this.Result.Fail("匹配因子是 广泛匹配倍数 ，取值范围为 0~10");
                // Besides the per-field ranges, the factors must not increase from exact to phrase
                // to broad. For example, 2, 1.5, 0.5 passes, while 1, 1.5, 0.5 fails because
                // phrase is larger than exact.
                if (exact < phrase)
                    return this.Result.Fail("设置的匹配因子不符合蓝皮书中对匹配因子的大小约束");
                if (phrase < widely)
                    return this.Result.Fail("设置的匹配因子不符合蓝皮书中对匹配因子的大小约束");
                if (exact < widely)
                    return this.Result.Fail("设置的匹配因子不符合蓝皮书中对匹配因子的大小约束");
                // The stored string uses the typed texts, not the parsed doubles, so "2.50" is
                // kept exactly as entered.
                GetVal = this.JwTextBox_Exact.Text + Strs.DelimChar1;
                GetVal += this.JwTextBox_Phrase.Text + Strs.DelimChar1;
                GetVal += this.JwTextBox_Widely.Text;
                return this.Result.Success(GetVal);
            }
            return this.Result.Success(string.Empty);
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(string data)
        {
            // A null or empty string leaves the editor as it is.
            if (data == null || data.Length == 0)
                return;
            // The string needs at least three colon-separated parts. With fewer, the indexing
            // below throws, and nothing here catches it; any extra parts are ignored.
            var datas = data.Split(':');
            this.JwTextBox_Exact.Text = datas[0];
            this.JwTextBox_Phrase.Text = datas[1];
            this.JwTextBox_Widely.Text = datas[2];
            JwCheckBox_IsUse.IsChecked = true;
        }
    }
}
