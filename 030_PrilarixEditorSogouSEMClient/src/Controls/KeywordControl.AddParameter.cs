// Button_AddParameter_Click moved word for word out of KeywordControl.Buttons.cs: it hands the parameters to
// ParaEditManager.AddParameter, whose file waits on the crown Bll pieces, so this piece waits with it while .Buttons builds.
using System;
using FloiIq8FKMFc6DEuZB;
using puTnbee9a9KWkFtmbF;
using SddgIi0c6XpxN7suH0;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using static puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3;
using static SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u;
using Prilarix.Editor.SogouSEM.Client.Common;
using CsvHelper.Configuration;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_AddParameter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasSelection())
                {
                    JwMessageBox.Show(GVAXKhmUFR(17846));
                    return;
                }

                string url = GVAXKhmUFR(10286);
                var moduleParam = new ModuleUrlParam();
                // This starts as true. It stays true unless AddParameter clears it.
                bool bRequireTractParams = true;
                var result = ShellWindow.PopupShowDialog(url, moduleParam, Window.GetWindow(this));
                if (result)
                {
                    ParaEditManager.AddParameter(
                        GetKeywordSelectedModel,
                        CountSelected,
                        ELocalMateriayType.Keyword,
                        RefreshDataCallback, moduleParam.Result.Data, ref bRequireTractParams);
                    // RefreshRows runs only after parameters were actually applied. A cancelled
                    // dialog leaves the grid untouched.
                    RefreshRows();
                }

                // This is checked even when the dialog was cancelled. In that case AddParameter
                // never ran and the flag is still true, so the tip only appears after a run of
                // AddParameter that cleared it through the ref argument.
                if (!bRequireTractParams)
                {
                    TrackParaTip trackParaTip = new TrackParaTip()
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    trackParaTip.ShowDialog();
                }
            }
            catch (Exception ec)
            {
                EditorLog.Error(GVAXKhmUFR(10302), ec);
            }
        }

        partial void AddParameterTool(object sender, RoutedEventArgs e) => Button_AddParameter_Click(sender, e);
    }
}
