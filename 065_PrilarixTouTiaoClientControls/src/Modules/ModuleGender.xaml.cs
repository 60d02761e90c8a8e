/*
 * Single-choice gender picker: GetValue returns the selected key as an EGender, SetValue selects
 * the key for a given EGender, and SetShow writes a selected-item count into the popup
 * description.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public partial class ModuleGender : UserControlPopup, IResultFilter<EGender>
    {
        Result<EGender> _Result = new Result<EGender>();

        public ModuleGender()
        {
            InitializeComponent();
        }

        public Result<EGender> Result { get => _Result; set => _Result = value; }



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<EGender> GetValue()
        {
            var tmp = JwGroupBox_Gender.GetSelectedKey<int>();
            // The key goes through MyConvert.ToInt with 0 as the second argument before the cast
            // to EGender.
            return Result.Success((EGender)MyConvert.ToInt(tmp, 0));
        }

        public void SetValue(EGender data)
        {
            JwGroupBox_Gender.SetSelectedByKey((int)data);
        }

        public void SetShow(int curNum)
        {
            SetDesc("已选择" + curNum.ToString() + "项");
        }


    }
}
