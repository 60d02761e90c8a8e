/*
 * Popup control that collects ad keywords and an intended third-level industry, and returns them
 * together as a ModelIdeaCopy. Call SetAccount first, because the industry picker is opened for
 * that account. The Select button stores the chosen industry's id and name, and the Delete button
 * resets them. GetValue, which ResultFilter also uses, combines those stored values with the
 * keywords from the tag input.
 */
using Prilarix.TouTiao.Client.Controls.Copy;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleIdeaTagInterest.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaTagInterest : UserControlPopup, IResultFilter<ModelIdeaCopy>, System.Windows.Markup.IComponentConnector
    {
        public ModuleIdeaTagInterest()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the buttons exist only after
            // that call.
            JwButton_Delete.Click += JwButton_Delete_Click;
            JwButton_Select.Click += JwButton_Select_Click;
        }

        public long m_Account;

        public void SetAccount(long accid)
        {
            // Zero or negative ids are ignored, so m_Account keeps its earlier value, or 0 if it
            // was never set, and that is what the industry dialog receives.
            if (accid > 0)
            {
                m_Account = accid;
            }
        }

        public int _ThirdIndustryId;
        public string _ThirdIndustryName = string.Empty;
        /// <summary>
        /// 打开意向三级行业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Select_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //打开意向三级行业
            ThirdIndustryId moduleIdeaTypeThirdIndustry = new ThirdIndustryId(m_Account);
            // The dialog is owned by the window hosting this control. The choice is taken only if
            // the dialog returns true and has data, so cancelling keeps the earlier industry.
            bool bres = ShellWindow.PopupShowDialog("意向三级行业", moduleIdeaTypeThirdIndustry, System.Windows.Window.GetWindow(this));
            if (bres && moduleIdeaTypeThirdIndustry.Result.Data != null)
            {
                _ThirdIndustryId = moduleIdeaTypeThirdIndustry.Result.Data.IndustryId;
                _ThirdIndustryName = moduleIdeaTypeThirdIndustry.Result.Data.IndustryDesc;
                JwTextBox_IdeaType.Text = moduleIdeaTypeThirdIndustry.Result.Data.IndustryDesc;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Resets to the same state as a new control, so GetValue then reports industry id 0
            // and an empty name.
            JwTextBox_IdeaType.Clear();
            _ThirdIndustryId = 0;
            _ThirdIndustryName = string.Empty;
        }

        /// <summary>
        /// 返回数据
        /// </summary>
        public Result<ModelIdeaCopy> Result { get; private set; } = new Result<ModelIdeaCopy>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<ModelIdeaCopy> GetValue()
        {
            ModelIdeaCopy modelIdeaCopy = new ModelIdeaCopy();

            // Keywords are the tag input's result Data. The industry values come from the fields
            // set by Select or Delete, not from the text box.
            var keywords = CustomInput_IdeaTag.GetValue().Data;
            modelIdeaCopy.adKeywords = keywords;

            modelIdeaCopy.thirdIndustryId = _ThirdIndustryId;

            modelIdeaCopy.thirdIndustryName = _ThirdIndustryName;

            return Result.Success(modelIdeaCopy);
        }

        /// <summary>
        /// 绑定数据的方法
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup host and direct callers get the same result.
            return GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModelIdeaCopy data)
        {
        }
    }
}
