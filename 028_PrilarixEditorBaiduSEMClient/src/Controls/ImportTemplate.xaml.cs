/*
 * Popup that maps the selected position in the source-type group box to an ELocalMateriayType and
 * returns it through ResultFilter, which calls GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Interaction logic for ImportTemplate.xaml
    /// </summary>
    public partial class ImportTemplate : UserControlPopup, IResultFilter<Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType>
    {

        /// <summary>
        /// Initialised here so Result exists before GetValue is first called.
        /// </summary>
        Result<ELocalMateriayType> _Result { set; get; } = new Result<ELocalMateriayType>();
        public Result<ELocalMateriayType> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        public ImportTemplate()
        {
            InitializeComponent();
        }


        public Result<ELocalMateriayType> GetValue()
        {
            ELocalMateriayType e = ELocalMateriayType.Null;
            // Indexes 0 to 3 map in order to the four material types; any other index, such as -1
            // when nothing is selected, leaves ELocalMateriayType.Null, which is still returned as
            // a success.
            if (this.JwGroupBox_SourceType.SelectedIndex == 0)
            {
                e = ELocalMateriayType.路径管家关键词;
            }
            else if (this.JwGroupBox_SourceType.SelectedIndex == 1)
            {
                e = ELocalMateriayType.路径管家队列;
            }
            else if (this.JwGroupBox_SourceType.SelectedIndex == 2)
            {
                e = ELocalMateriayType.黑名单;
            }
            else if (this.JwGroupBox_SourceType.SelectedIndex == 3)
            {
                e = ELocalMateriayType.高敏感词;
            }
            return Result.Success(e);
        }

        public void SetValue(ELocalMateriayType data)
        {

        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

    }
}
