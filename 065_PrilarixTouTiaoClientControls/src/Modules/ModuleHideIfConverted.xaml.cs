/*
 * Single-choice picker for how converted users are filtered. GetValue casts the selected key to
 * EFilterConvUserType, and SetValue selects the key that matches a given value.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleHideIfConverted.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleHideIfConverted : UserControlPopup, IResultFilter<EFilterConvUserType>
    {

        Result<EFilterConvUserType> _Result = new Result<EFilterConvUserType>();
        public ModuleHideIfConverted()
        {
            InitializeComponent();
        }
        public Result<EFilterConvUserType> Result { get => _Result; private set => _Result = value; }
        public Result<EFilterConvUserType> GetValue()
        {
            // Any integer key the group box returns is cast as is, whereas SetValue filters by
            // enum member.
            return Result.Success((EFilterConvUserType)JwGroupBox_HideIfConverted.GetSelectedKey<int>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(EFilterConvUserType data)
        {
            // Only the five named members are applied; any other value, such as an undefined
            // integer cast to the enum, leaves the current selection unchanged.
            if (data is EFilterConvUserType.EFilter_New
                 || data is EFilterConvUserType.EFilter_Old
                 || data is EFilterConvUserType.EFilter_Not_Convert
                 || data is EFilterConvUserType.EFilter_No_Filter
                 || data is EFilterConvUserType.EFilter_Not_Convert_And_Not_Filter)
            {
                JwGroupBox_HideIfConverted.SetSelectedByKey((int)data);
            }


        }
    }
}
