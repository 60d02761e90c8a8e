// The import setting of the import popup (ImportSelect), which no file of this part held: written after the Baidu SEM
// editor's ImportSetting (part 028), with the choices that the 029 importers read (ImportOpt, NoWord1Opt, ParameterOpt,
// Desc2Opt); a group left unchosen gives its option 0.
using Prilarix.Editor.SogouSEM.Model.Import;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ImportSetting : UserControl
    {
        public ImportSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public ImportSettingModel GetSetting()
        {
            return new ImportSettingModel()
            {
                ParameterOpt = (ParameterOperat)this.JwGrouboBox_Parameter.GetSelectedKey<int>(),
                ImportOpt = (ImportOperat)this.JwGrouboBox_ImportType.GetSelectedKey<int>(),
                Desc2Opt = (Desc2Operat)this.JwGroupBox_Desc2.GetSelectedKey<int>(),
                NoWord1Opt = (NoWordOperat)this.JwGroupBox_NegativeWords.GetSelectedKey<int>()
            };
        }
    }
}
