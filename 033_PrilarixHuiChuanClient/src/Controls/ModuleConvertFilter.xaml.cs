/*
 * Edits an EConvertFilter through two selector groups: JwGroupBox_ConvertFilter chooses off (key
 * 0) or on, and JwGroupBox_ConvertFilterType supplies the specific value and is shown only while
 * the first group is on. GetValue reads the two groups into an enum value, SetValue writes an enum
 * value back into them, and ResultFilter hands GetValue's result to the popup base.
 */
using QuaveNor.Feed.Lanmenia;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleConvertFilter.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleConvertFilter : UserControlPopup, IResultFilter<EConvertFilter>
    {
        public ModuleConvertFilter()
        {
            InitializeComponent();

            InitUI();
        }

        private void InitUI()
        {
            // The type group starts hidden, and the SelectionChanged handler below shows it once
            // the first group leaves key 0.
            this.JwGroupBox_ConvertFilterType.Visibility = Visibility.Collapsed;

            JwGroupBox_ConvertFilter.SelectionChanged += JwGroupBox_ConvertFilter_SelectionChanged;
        }

        private void JwGroupBox_ConvertFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any key other than 0 counts as on, so visibility follows the same test that GetValue
            // uses.
            if (this.JwGroupBox_ConvertFilter.GetSelectedKey<int>()== 0)
            {
                this.JwGroupBox_ConvertFilterType.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_ConvertFilterType.Visibility = Visibility.Visible;
            }
        }


        public Result<EConvertFilter> Result { get; private set; } = new Result<EConvertFilter>();

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<EConvertFilter> GetValue()
        {
            EConvertFilter value = EConvertFilter.默认不启用;
            if (this.JwGroupBox_ConvertFilter.GetSelectedKey<int>() == 0)
            {
                value = EConvertFilter.默认不启用;
            }
            else
            { 
                // The type group's key is cast straight to the enum, so its keys must equal the
                // enum's numeric values, and SetValue writes them back with the same cast.
                value = (EConvertFilter)JwGroupBox_ConvertFilterType.GetSelectedKey<int>();
            }

            return Result.Success(value);
        }


        public void SetValue(EConvertFilter data)
        {
            // Values not listed in these cases leave both groups as they were.
            switch (data)
            {
                case EConvertFilter.默认不启用:
                    this.JwGroupBox_ConvertFilter.SetSelectedByKey<int>(0);
                    break;
                case EConvertFilter.设备排除:
                case EConvertFilter.IP排除:
                case EConvertFilter.省份排除:
                case EConvertFilter.设备仅包含:
                    this.JwGroupBox_ConvertFilter.SetSelectedByKey<int>(1);
                    this.JwGroupBox_ConvertFilterType.SetSelectedByKey<int>((int)data);
                    break;
            }
        }


    }
}
