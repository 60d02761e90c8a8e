using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// Result of the material-match step: the plan and creative match rules that SmartCreateMain
    /// copies into its rule model.
    /// </summary>
    public class SmartCreateMainResult
    {
        public ESmartCreateMatch Match { get; set; }

        public ESmartCreateIdeaMatch IdeaMatch { get; set; }
    }

    /// <summary>
    /// 图片路径
    /// </summary>
    public class ImagesPath
    {
        public string Image1Path { get; set; }

        public string Image2Path { get; set; }

        public string Image3Path { get; set; }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class SmartCreatePreviewItem
    {
        /// <summary>
        /// SmartCreateMain asks this before stepping back from the preview; it hands on to the
        /// preview's cancel confirmation.
        /// </summary>
        internal bool TestisAllAddAllOrNothingSuccessed()
        {
            return ConfirmCancel();
        }
    }
}
