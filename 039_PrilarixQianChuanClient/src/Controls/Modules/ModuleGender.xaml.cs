/*
 * Popup for picking one gender. GetValue reads the gender group box's selected key as an int and
 * casts it to EGender, SetValue selects the key that matches a given EGender, and ResultFilter
 * passes GetValue's result to the popup base.
 */
using QuaveNor.Feed.Qianchuan;


using System.Windows;
using System.Windows.Controls;

using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleGender.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleGender : UserControlPopup, Interface.IResultFilter<EGender>
    {
        public ModuleGender()
        {
            Result = new Models.Result<EGender>();
            InitializeComponent();
        }

        private Models.Result<EGender> result;

        public Models.Result<EGender> Result
        {
            get { return result; }
            set { result = value; }
        }

        public override Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Models.Result<EGender> GetValue()
        {
            int id = JwGroupBox_Gender.GetSelectedKey<int>();
            // The cast has no range check, so whatever int key is selected becomes the EGender.
            return this.Result.Success((EGender)MyConvert.ToInt(id,0));
        }


        public void SetValue(EGender data)
        {
            this.JwGroupBox_Gender.SetSelectedByKey<int>((int)data);
        }
        public void SetShow(int curNum)
        {
            // There is no negative-count check here, so any curNum goes into the prompt.
            this.SetDesc("请选择(1-" + curNum.ToString() + "个)");
        }
    }
}
