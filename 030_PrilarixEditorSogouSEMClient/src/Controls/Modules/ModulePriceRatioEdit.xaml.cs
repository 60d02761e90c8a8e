using System.Globalization;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    /// <summary>
    /// The premium ratio popup GroupAdd opens (no part held it; written from that caller): the
    /// confirmed ratios come back in Result.Data; a ratio that is not a number fails the popup.
    /// </summary>
    public partial class ModulePriceRatioEdit : UserControlPopup, IResultFilter<PriceRatioEditModel>
    {
        public ModulePriceRatioEdit()
        {
            Result = new Result<PriceRatioEditModel>();
            InitializeComponent();
        }

        public Result<PriceRatioEditModel> Result { get; private set; }

        public override IResult ResultFilter() => GetValue();

        public Result<PriceRatioEditModel> GetValue()
        {
            if (!double.TryParse(TextBox_BroadRatio.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double broad)
                || !double.TryParse(TextBox_PhraseRatio.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double phrase)
                || !double.TryParse(TextBox_ExactRatio.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double exact))
            {
                return Result.Fail("溢价比例须为数字");
            }
            return Result.Success(new PriceRatioEditModel { IsEnable = CheckBox_IsEnable.IsChecked == true, BroadRatio = broad, PhraseRatio = phrase, ExactRatio = exact });
        }

        public void SetValue(PriceRatioEditModel data)
        {
            CheckBox_IsEnable.IsChecked = data.IsEnable;
            TextBox_BroadRatio.Text = data.BroadRatio.ToString(CultureInfo.InvariantCulture);
            TextBox_PhraseRatio.Text = data.PhraseRatio.ToString(CultureInfo.InvariantCulture);
            TextBox_ExactRatio.Text = data.ExactRatio.ToString(CultureInfo.InvariantCulture);
        }
    }
}
