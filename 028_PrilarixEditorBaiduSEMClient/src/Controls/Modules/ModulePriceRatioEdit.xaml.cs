/*
 * A popup that edits a bid price-ratio model: one checkbox turns limiting on or off, and three
 * numeric inputs hold the exact, phrase and broad match ratios. The checkbox events enable or
 * disable the inputs together, so they track its state. GetValue validates the ratios only when
 * limiting is on and stops at the first one out of range. SetValue fills the controls from a
 * model, and ResultFilter hands back whatever GetValue produces.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    ///<inheritdoc/>
    public partial class ModulePriceRatioEdit : UserControlPopup, IResultFilter<Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel>
    {

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ModulePriceRatioEdit() : base()
        {
            // Created before InitializeComponent so it exists before any event handler or GetValue
            // call; GetValue reports every outcome through this instance's Success or Fail.
            this.Result = new Result<Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel>();

            InitializeComponent();

            // Both handlers route through EnableLimitedBid, so setting IsChecked in SetValue also
            // enables or disables the inputs when the value changes.
            this.CheckBox_Enable.Checked += (a, b) =>
            {
                try
                {
                    EnableLimitedBid(true);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Checked", ex);
                }
            };

            this.CheckBox_Enable.Unchecked += (a, b) =>
            {
                try
                {
                    EnableLimitedBid(false);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Unchecked", ex);
                }
            };
        }

        private void EnableLimitedBid(bool v)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.NumericUpDown_ExactRatio.IsEnabled = v;
                    this.NumericUpDown_PhraseRatio.IsEnabled = v;
                    this.NumericUpDown_BroadRatio.IsEnabled = v;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("LimitedBid_Changed", ex);
            }
        }

        /// <summary>
        /// Result result object.
        /// </summary>
        public Result<Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel> Result { get; private set; }

        /// <inheritdoc/>
        public Result<Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel> GetValue()
        {
            var result = new Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel();

            //限价开启
            result.IsEnable = this.CheckBox_Enable.IsChecked.Value;
            // When limiting is off, no ratio is read, and the model keeps its default ratios.
            if (result.IsEnable)
            {
                result.ExactRatio = MyConvert.ToDouble(this.NumericUpDown_ExactRatio.Text, 0);
                // The checks run in order, so an exact ratio of 0.5 returns this failure before
                // the phrase and broad inputs are read.
                if (result.ExactRatio < 1 || result.ExactRatio > 10)
                {
                    return this.Result.Fail("精确匹配限价比值,只能设置为1.0-10.0之间的数值");
                }

                result.PhraseRatio = MyConvert.ToDouble(this.NumericUpDown_PhraseRatio.Text, 0);
                if (result.PhraseRatio < 0.1 || result.PhraseRatio > 10)
                {
                    return this.Result.Fail("短语匹配限价比值,只能设置为0.1-10.0之间的数值");
                }

                result.BroadRatio = MyConvert.ToDouble(this.NumericUpDown_BroadRatio.Text, 0);
                // Broad match is the only ratio allowed to be 0; exact needs at least 1 and phrase
                // at least 0.1.
                if (result.BroadRatio < 0 || result.BroadRatio > 10)
                {
                    return this.Result.Fail("广泛匹配限价比值,只能设置为0.0-10.0之间的数值");
                }
            }

            return this.Result.Success(result);
        }

        /// <inheritdoc/>
        public void SetValue(Prilarix.Editor.BaiduSEM.Model.PriceRatioEditModel data)
        {
            // A null model leaves every control as it was.
            if (data == null)
                return;

            this.CheckBox_Enable.IsChecked = data.IsEnable;
            // F1 shows one decimal place, so 2 becomes "2.0" and 1.44 becomes "1.4".
            this.NumericUpDown_ExactRatio.Text = data.ExactRatio.ToString("F1");
            this.NumericUpDown_PhraseRatio.Text = data.PhraseRatio.ToString("F1");
            this.NumericUpDown_BroadRatio.Text = data.BroadRatio.ToString("F1");
        }

        /// <inheritdoc/>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
