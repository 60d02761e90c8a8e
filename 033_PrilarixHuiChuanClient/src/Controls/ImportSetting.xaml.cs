/*
 * Turns the import option groups into an ImportSettingModel, and shows or hides the Desc1 option
 * for a given platform and source type. Both methods route all control access through
 * InvokeHelper.Invoke at DispatcherPriority.Normal.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.HuiChuan.Model.Import;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ImportSetting.xaml 的交互逻辑
    /// </summary>
    public partial class ImportSetting : UserControl
    {
        public ImportSetting()
        {
            InitializeComponent();
        }

        public ImportSettingModel GetSetting()
        {
            ImportSettingModel model = new ImportSettingModel();
            InvokeHelper.Invoke(() =>
            {
                // Each group's selected int key is cast to its matching enum, with one model field
                // per group.
                model.ParameterOpt = (ParameterOperat)JwGrouboBox_Parameter.GetSelectedKey<int>();

                model.ImportOpt = (ImportOperat)JwGrouboBox_ImportType.GetSelectedKey<int>();

                model.UrlOpt = (UrlOperat)JwGroupBox_VisitUrl.GetSelectedKey<int>();

                model.Desc2Opt = (Desc2Operat)JwGroupBox_Desc2.GetSelectedKey<int>();

                model.Desc1Opt = (Desc1Operat)JwGroupBox_Desc1.GetSelectedKey<int>();

                model.NoWord1Opt = (NoWordOperat)JwGroupBox_NegativeWords.GetSelectedKey<int>();
            }, null, true, DispatcherPriority.Normal);
            return model;
        }

        public void UpdateDesc(EPlatform aType,bool aIsCsv)
        {
            InvokeHelper.Invoke(() =>
            {
                // Desc1 is visible only for the 巨量引擎 platform combined with a CSV source; every
                // other combination hides it.
                if(aType == EPlatform.巨量引擎 && aIsCsv)
                {
                    JwGroupBox_Desc1.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Desc1.Visibility = System.Windows.Visibility.Collapsed;
                }
                // The selection is reset to key 0 on every call, shown or hidden, so a hidden
                // Desc1 is read by GetSetting as the value for key 0.
                JwGroupBox_Desc1.SetSelectedByKey(0);
            }, null, true, DispatcherPriority.Normal);
        }
    }
}
