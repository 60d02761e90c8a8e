// ExportHelper.SmartFeedExport (the group, plan and creative screens' 智能导出), written from ExportHelper.cs's
// own (which stays out): the selection check, the tracking, the save dialog and the CSV file behind the progress
// popup. ExportHelper.cs writes rows only for the article, album, private-message and event kinds, through helpers
// (ExportArticleHelper, ExportAlbumHelper, ExportPrivateMessageHelper, ExportEventHelper, GetColumnConfigs) that no
// part holds and no HuiChuan screen passes; for the kinds the screens pass it leaves the file empty, as here.
using System;
using System.IO;
using Microsoft.Win32;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        public static void SmartFeedExport(ELocalMateriayType type, ExGridData datagrid, Table aTable = null)
        {
            try
            {
                int count = datagrid.SelectedCount;
                if (count == 0)
                {
                    JwMessageBox.Show("请选中要导出的数据行");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002001L, "数据中心", $"导出_{type.GetAttachBinderData()}");
                string filepath = DataManager.Methods.GetExportPathEvent();
                var saveFileDialog = new SaveFileDialog
                {
                    InitialDirectory = filepath,
                    FileName = FileHelper.FileAttachNum_FileName(filepath, type.GetAttachBinderData() + "附件", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "Csv file (*.csv)|*.csv",
                    RestoreDirectory = true
                };
                if (saveFileDialog.ShowDialog() == false)
                    return;
                var csvinfo = new FileInfo(saveFileDialog.FileName);
                DataManager.Methods.SetExportPathEvent(csvinfo.DirectoryName);
                ProgressWindow.ShowDialog("附件", "正在导出csv文档，请稍后...", (progress) =>
                {
                    progress.ReportProgress(0, count);
                    using (new FileStream(csvinfo.DirectoryName + "\\" + csvinfo.Name.Replace(csvinfo.Extension, "") + ".csv", FileMode.Create))
                    {
                    }
                });
                TrackingManager.ClickAsync(ETrackCode.数据管理, 1002003L, "数据中心", $"导出_{type.GetAttachBinderData()}");
            }
            catch (Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error("localdatamugaExport", ex);
            }
        }
    }
}
