/*
 * A settings popup with four buttons. Three of them open folders with the shell: the program
 * directory, its Log subfolder, and the per-user database folder, which falls back to the
 * configured database root. The fourth zips the Log subfolder to a file the user picks and reveals
 * that file in Explorer. The three folder buttons send a tracking click before doing their work.
 * Every handler catches and logs exceptions, so a failed click leaves the popup open. The save
 * dialog shares a remembered directory with the rest of the program through DataManager.Methods
 * GetOpenPathEvent and SetOpenPathEvent. Result handling matches ModulePermission.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using User = QuaveNor.Ellanix.V4.User;
using Config = Prilarix.Data.V3.Config;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// ModuleSystemSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSystemSet : UserControlPopup, IResultFilter<string>
    {
        public ModuleSystemSet()
        {
            this.Result = new Result<string>();
            InitializeComponent();
            this.JwButton_DataBasePath.Click += JwButton_DataBasePath_Click;
            this.JwButton_LogPath.Click += JwButton_LogPath_Click;
            this.JwButton_ProgramPath.Click += JwButton_ProgramPath_Click;
            this.JwButton_GetLog.Click += JwButton_GetLog_Click;
        }

        private void JwButton_GetLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The remembered directory is used as the dialog's start folder only if it still
                // exists. Otherwise the dialog starts on the user's Desktop.
                string selectedPath = DataManager.Methods.GetOpenPathEvent();
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog()
                {
                    InitialDirectory = Directory.Exists(selectedPath) ? selectedPath : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
                    Filter = "Zip文件|*.zip"
                };
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen file's directory becomes the new remembered path. This happens
                    // before the Log folder check, so it is saved even when no zip is made.
                    if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                    {
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(saveFileDialog.FileName));
                    }
                    // This is the same Log location that JwButton_LogPath_Click opens.
                    string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    if (Directory.Exists(filePath))
                    {
                        ZipHelper.ZipFile(filePath, saveFileDialog.FileName);
                        // Explorer's "/e,/select," form opens the containing folder with the new
                        // zip selected. The quotes keep paths that contain spaces intact.
                        Process.Start(new ProcessStartInfo("Explorer.exe")
                        {
                            Arguments = "/e,/select," + "\"" + saveFileDialog.FileName + "\""
                        });
                    }
                    else
                    {
                        // Shown only when the Log folder does not exist. No zip file is written in
                        // that case.
                        MessageBox.Show("没有日志文件，请点击'重现问题'按钮生成日志");
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the folder buttons, this handler sends no tracking click.
                Prilarix.TouTiao.Log.Error(nameof(JwButton_GetLog_Click), ex);
            }

        }

        private void JwButton_ProgramPath_Click(object sender, RoutedEventArgs e)
        {
            // The tracking call sits outside the try. It is sent even when the folder is missing,
            // and any exception it throws is not caught by this handler's catch.
            TrackingManager.ClickAsync(ETrackCode.MainWindow_设置, 1003000L, "设置_数据目录", "小度程序所在文件夹");
            try
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                if (Directory.Exists(dir))
                {
                    // Passing a directory to Process.Start opens it in the shell's file browser.
                    // If the directory is missing, nothing happens and no message is shown.
                    Process.Start(dir);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error(nameof(JwButton_ProgramPath_Click), ex);
            }
        }

        private void JwButton_LogPath_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MainWindow_设置, 1003000L, "设置_数据目录", "小度日志文件夹");
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                if (Directory.Exists(dir))
                {
                    Process.Start(dir);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error(nameof(JwButton_LogPath_Click), ex);
            }
        }

        private void JwButton_DataBasePath_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MainWindow_设置, 1003000L, "设置_数据目录", "小度数据库文件夹");
            try
            {
                // Builds connection root\UserId\OrgId. If GetSetting returns null, the ?. yields a
                // null Connection, and Path.Combine throws ArgumentNullException, which the catch
                // below logs.
                string path = Path.Combine(Operation.GetSetting(Prilarix.Data.V3.TouTiao.DataBase.Name)?.Connection, User.UserId.ToString(), User.OrgId.ToString());
                if (Directory.Exists(path))
                {
                    Process.Start(path);
                }
                else if (Directory.Exists(Config.GetSetting(Prilarix.Data.V3.TouTiao.DataBase.Name).Connection))
                {
                    Process.Start(Config.GetSetting(Prilarix.Data.V3.TouTiao.DataBase.Name).Connection);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error(nameof(JwButton_DataBasePath_Click), ex);
            }
        }

        public Result<string> Result { get; private set; }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Same pattern as ModulePermission: GetValue and SetValue only go through Result's Success
        /// overloads, and this popup never reports a failure.
        /// </summary>
        public Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public void SetValue(string data)
        {
            this.Result.Success(data);
        }
    }
}
