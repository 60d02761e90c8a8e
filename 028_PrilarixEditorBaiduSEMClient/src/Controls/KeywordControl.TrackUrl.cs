// KeywordControl.RepeatKeywords's Button_SetMonitor_OnClick, moved word for word (the option menu's second item): the SetTrackUrl
// popup, then ParaEditManager.AddOrModifyHostParameter with its template.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Common.Extensions;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// 设置监控参数命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_SetMonitor_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!IsSelected())
                {
                    JwMessageBox.Show("请选择账户节点");
                    return;
                }
                var url = "ModuleSetTrackUrl";
                var urlParm = new SetTrackUrl(ELocalMateriayType.chuc_super_link, _trackTemplate);
                if (ShellWindow.PopupShowDialog(url, urlParm, Window.GetWindow(this)))
                {
                    // The host-parameter call gets 0 as its second argument, where AddParameter is
                    // given the selected account id.
                    CommandManager.ParaEditManager.AddOrModifyHostParameter(GetExeSelectedModel, 0, ELocalMateriayType.chuc_super_link, urlParm.Result.Data, RefreshAfterEdit, null);
                    // The template is kept only after a confirmed dialog, so the next open of the
                    // monitor dialog starts from the last applied template; it is held per control
                    // instance and not saved.
                    _trackTemplate = urlParm.Result.Data;
                    ReloadData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("设置监控参数命名", ex);
            }
        }
    }
}
