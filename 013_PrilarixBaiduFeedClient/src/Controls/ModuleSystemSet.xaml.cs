/*
 * Settings popup whose buttons open the program, log and database folders, and pack the Log folder
 * into a zip file the user picks. The constructor attaches one handler to each button. The three
 * open-folder handlers send a tracking click, then open the folder only if it exists. Errors
 * inside each handler's try block are logged rather than thrown. The result side does not depend
 * on any handler: GetValue and ResultFilter report success on the shared Result object.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Data.V3.Ellanix;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleSystemSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSystemSet : UserControlPopup, IResultFilter<string>
    {
        #region Proerpty
        public Result<string> Result { get; private set; }
        #endregion
        /// <summary>
        /// Result is created before InitializeComponent, and the Click handlers are attached after
        /// it, because the named buttons only exist once InitializeComponent has built the XAML.
        /// </summary>
        public ModuleSystemSet()
        {
            this.Result = new Result<string>();
            InitializeComponent();
            this.JwButton_DataBasePath.Click += this.JwButton_DataBasePath_Click;
            this.JwButton_LogPath.Click += this.JwButton_LogPath_Click;
            this.JwButton_ProgramPath.Click += this.JwButton_ProgramPath_Click;
            this.JwButton_GetLog.Click += this.JwButton_GetLog_Click;
        }

        #region Event
        private void JwButton_GetLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The path read with 0 becomes the save dialog's start folder. If that folder does
                // not exist, the dialog starts on the desktop.
                string sPath = DataManager.Methods.GetOpenPathEvent(0);
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    InitialDirectory = Directory.Exists(sPath) ? sPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Filter = "压缩包|*.zip"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                    {
                        // The chosen folder is written back with the same 0 that GetOpenPathEvent
                        // reads, so the next export starts there. This happens even when the Log
                        // folder turns out to be missing.
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(saveFileDialog.FileName), 0);
                    }
                    string sLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    if (Directory.Exists(sLogPath))
                    {
                        // The zip is written only when BaseDirectory\Log exists. Explorer is then
                        // started with /select so the new file is highlighted.
                        ZipHelper.ZipFile(sLogPath, saveFileDialog.FileName);
                        Process.Start(new ProcessStartInfo("explorer.exe") { Arguments = "/select,\"" + saveFileDialog.FileName });
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("日志不存在");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("系统设置 - [操作]", ex);
            }
        }

        private void JwButton_ProgramPath_Click(object sender, RoutedEventArgs e)
        {
            // The tracking call sits outside the try, so only errors from opening the folder are
            // logged here. A missing folder does nothing.
            TrackingManager.ClickAsync(ETrackCode.button, 1003000L, "Lang_System_Set", "Lang_System_Set_Open_Path_Procedure");
            try
            {
                string sPath = AppDomain.CurrentDomain.BaseDirectory;
                if (Directory.Exists(sPath))
                {
                    Process.Start(sPath);
                }
            }
            catch (Exception ex)
            {
                Log.Error("系统设置-[操作]", ex);
            }
        }

        private void JwButton_LogPath_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.button, 1003000L, "Lang_System_Set", "Lang_System_Set_Open_Path_Log");
            try
            {
                string sLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                if (Directory.Exists(sLogPath))
                {
                    Process.Start(sLogPath);
                }
            }
            catch (Exception ex)
            {
                Log.Error("系统设置-[操作]", ex);
            }
        }

        private void JwButton_DataBasePath_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.button, 1003000L, "Lang_System_Set", "Lang_System_Set_Open_Path_DataBase");
            try
            {
                // The per-user, per-group folder is tried first: a Connection of D:\Db with UserId
                // 5 and GroupId 7 gives D:\Db\5\7. If that folder is absent, the Connection root
                // is opened; if neither exists, nothing happens.
                string bririNiaBasePath = Path.Combine(Operation.GetSetting(BaiduFeed.DataBase.Name).Connection, DataCache.UserId.ToString(), DataCache.GroupId.ToString());
                if (Directory.Exists(bririNiaBasePath))
                {
                    Process.Start(bririNiaBasePath);
                }
                else if (Directory.Exists(Operation.GetSetting(BaiduFeed.DataBase.Name).Connection))
                {
                    Process.Start(Operation.GetSetting(BaiduFeed.DataBase.Name).Connection);
                }
            }
            catch (Exception ex)
            {
                Log.Error("系统设置-[操作]", ex);
            }
        }
        #endregion

        #region IResultFilter
        public override IResult ResultFilter()
        {
            // Returns what GetValue produces. No control on this popup is read, and GetValue calls
            // Success with no data.
            return this.GetValue();
        }

        public Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public void SetValue(string data)
        {
            // Passes the string to Success on the shared Result; GetValue later calls Success
            // again on the same object with no argument.
            this.Result.Success(data);
        }
        #endregion
    }
}
