namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// The material-match type notice (SmartCreateMaterialMatch's help icon).
    /// </summary>
    public partial class SmartCreateMatchType : UserControlPopup
    {
        public SmartCreateMatchType()
        {
            InitializeComponent();
        }
    }
}
