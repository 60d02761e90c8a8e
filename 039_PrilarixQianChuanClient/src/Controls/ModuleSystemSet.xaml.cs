/*
 * System settings popup whose buttons open the client's folders in the shell and export the log
 * folder as a zip. Three buttons open, if present, the program directory, its log subfolder and
 * the per-user database folder. The export button asks for a save path, stores its directory, zips
 * the log folder there and selects the zip in Explorer. Each handler runs its work inside a try
 * that logs exceptions. ResultFilter returns GetValue, which calls Result.Success() without an
 * argument.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ModuleSystemSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSystemSet : UserControlPopup, IResultFilter<string>
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleSystemSet()
        {
            //初始化
            this.Result = new Models.Result<string>();

            // The buttons are created by InitializeComponent, so it has to run before the handlers
            // are attached.
            InitializeComponent();

            this.JwButton_DataBasePath.Click += new RoutedEventHandler(JwButton_DataBasePath_Click);

            this.JwButton_LogPath.Click += new RoutedEventHandler(JwButton_LogPath_Click);

            this.JwButton_ProgramPath.Click += new RoutedEventHandler(JwButton_ProgramPath_Click);

            this.JwButton_GetLog.Click += new RoutedEventHandler(JwButton_GetLog_Click);
        }

        //获取日志
        private void JwButton_GetLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the folder stored under key 0, which this handler writes back after a
                // save, so the dialog reopens where the last export went. If that folder no longer
                // exists, the dialog starts on the Desktop.
                var varSavePath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent(0);
                System.Windows.Forms.SaveFileDialog var_SaveFileDialog = new System.Windows.Forms.SaveFileDialog
                {
                    InitialDirectory = System.IO.Directory.Exists(varSavePath) ? varSavePath : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
                    Filter = "压缩文件|*.zip",
                };
                // Cancelling the dialog skips everything, including the zip.
                if (var_SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only the directory part of the chosen path is stored, and only for a
                    // non-empty file name; the zip step below does not depend on this check.
                    if (!string.IsNullOrEmpty(var_SaveFileDialog.FileName))
                    {
                        //将选择保存到数据库                        
                        Prilarix.Data.V3.Ellanix.DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(var_SaveFileDialog.FileName), 0);
                    }
                    //日志路径
                    string var_LogPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log");
                    // The logs are taken from a log folder beside the executable. If it exists, it
                    // is zipped, and explorer /select opens the containing folder with the new zip
                    // highlighted; the quotes keep paths with spaces intact. If it is missing, a
                    // message box is shown and no file is written.
                    if (System.IO.Directory.Exists(var_LogPath))
                    {
                        //压缩文件夹
                        QuaveNor.ZipHelper.ZipFile(var_LogPath, var_SaveFileDialog.FileName);
                        //选中文件
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("explorer")
                        {
                            Arguments = "/select," + "\"" + var_SaveFileDialog.FileName + "\""
                        });
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("日志文件不存在！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog, the zip step or Explorer are logged rather than shown to
                // the user.
                LogHelper.Log.Error("JW181683965", ex);
            }
        }

        /// <summary>
        /// 客户端文档目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_ProgramPath_Click(object sender, RoutedEventArgs e)
        {
            //track
            TrackingManager.ClickAsync(ETrackCode.操作, 1003000, "系统设置", "客户端文档");
            try
            {
                // This is the application base directory; passing a folder to Process.Start opens
                // it in the shell.
                var var_File_Program = (System.AppDomain.CurrentDomain.BaseDirectory);
                if (System.IO.Directory.Exists(var_File_Program))
                {
                    System.Diagnostics.Process.Start(var_File_Program);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JW594098573", ex);
            }
        }

        //相关日志
        private void JwButton_LogPath_Click(object sender, RoutedEventArgs e)
        {
            //track
            TrackingManager.ClickAsync(ETrackCode.操作, 1003000, "系统设置", "相关日志");
            try
            {
                var varWorkPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "log");
                if (System.IO.Directory.Exists(varWorkPath))
                {
                    System.Diagnostics.Process.Start(varWorkPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JW594098573", ex);
            }
        }

        //数据库文件
        private void JwButton_DataBasePath_Click(object sender, RoutedEventArgs e)
        {
            //track
            TrackingManager.ClickAsync(ETrackCode.操作, 1003000, "系统设置", "数据库文件");
            try
            {
                // The database setting's Connection is used as a root folder, and the user's
                // folder is root\UserId\OrgId, for example root\1001\20. If the setting is
                // missing, the null-conditional yields null, Path.Combine throws
                // ArgumentNullException and the catch logs it.
                var varConnection = Prilarix.Data.V3.Operation.GetSetting(Prilarix.Data.V3.QianChuan.DataBase.Name)?.Connection;
                varConnection = System.IO.Path.Combine(varConnection, QuaveNor.Ellanix.V4.User.UserId.ToString(), QuaveNor.Ellanix.V4.User.OrgId.ToString());

                // The per-user folder is tried first. If it does not exist, the root from
                // Config.GetSetting is opened instead, and nothing happens if neither exists.
                if (System.IO.Directory.Exists(varConnection))
                {
                    System.Diagnostics.Process.Start(varConnection);
                }
                else if (System.IO.Directory.Exists(Prilarix.Data.V3.Config.GetSetting(Prilarix.Data.V3.QianChuan.DataBase.Name).Connection))
                {
                    System.Diagnostics.Process.Start(Prilarix.Data.V3.Config.GetSetting(Prilarix.Data.V3.QianChuan.DataBase.Name).Connection);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("JW706208500", ex);
            }
        }

        #region 属性
        /// <summary>
        /// 结果
        /// </summary>
        public Models.Result<string> Result { get; private set; }
        #endregion

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // ResultFilter goes straight to GetValue, so this popup has no check that can fail.
            return this.GetValue();
        }

        #region 获取返回值
        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Models.Result<string> GetValue()
        {
            return this.Result.Success();
        }
        #endregion
        #region 设置值
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data)
        {
            // Passes data to Result.Success on the shared Result object; GetValue later calls
            // Success() again without an argument.
            this.Result.Success(data);
        }

        #endregion
    }
}
