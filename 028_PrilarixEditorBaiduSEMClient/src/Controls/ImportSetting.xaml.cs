/*
 * Panel of group boxes holding the advanced import options. GetSetting casts each selected key to
 * its enum and packs them into an ImportSettingModel. UpdateDesc shows or hides the description-1
 * option depending on platform and source type.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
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
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns></returns>
        public ImportSettingModel GetSetting()
        {
            // Each key is cast directly, so every group box's keys must match the numeric values
            // of its enum.
            return new ImportSettingModel()
            {
                ParameterOpt = (ParameterOperat)this.JwGrouboBox_Parameter.GetSelectedKey<int>(),
                ImportOpt = (ImportOperat)this.JwGrouboBox_ImportType.GetSelectedKey<int>(),
                UrlOpt = (UrlOperat)this.JwGroupBox_VisitUrl.GetSelectedKey<int>(),
                Desc2Opt = (Desc2Operat)this.JwGroupBox_Desc2.GetSelectedKey<int>(),
                Desc1Opt = (Desc1Operat)this.JwGroupBox_Desc1.GetSelectedKey<int>(),
                NoWord1Opt = (NoWordOperat)this.JwGroupBox_NegativeWords.GetSelectedKey<int>()
            };
        }

        /// <summary>
        /// 更新备注描述
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aIsCsv"></param>
        public void UpdateDesc(EPlatform aType, bool aIsCsv)
        {
            // The visibility and reset changes run through InvokeHelper.Invoke rather than
            // directly on the caller's thread.
            InvokeHelper.Invoke(() =>
            {
                //描述1相关：描述1跟随搜索词、跳过导入；描述1：
                //神马和csv时展示描述1
                if (aType == EPlatform.神马 && aIsCsv)
                {
                    JwGroupBox_Desc1.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Desc1.Visibility = Visibility.Collapsed;
                }
                // Resets the option to key 0 on every call, even when hidden, and GetSetting still
                // reads Desc1Opt, so a hidden option yields key 0 and does not keep an earlier
                // choice.
                this.JwGroupBox_Desc1.SetSelectedByKey(0);
            });
        }

    }
}
