/*
 * Represents one titled row of eight name/URL columns and reads them into a CrownCommonKeyRowInfo.
 * The TabTitle dependency property drives the Title label through its change callback. Account-id
 * requests from the column items travel through CrownListItem's static hook to this row's static
 * GetMyTreeMaterial, which the parent control chains to its own hook. SetValue has an empty body.
 * OpenFile copies a chosen mp4 into the user's material folder under a fixed name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using QuaveNor;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownCommonKeyRow.xaml 的交互逻辑
    /// </summary>
    public partial class CrownCommonKeyRow : UserControl, IResultFilter<Model.CrownCommonKeyRowInfo>
    {
        /// <summary>
        /// The metadata registers only a change callback, so the default value is null and the
        /// label updates on each change of value.
        /// </summary>
        public static readonly DependencyProperty TabTitleProperty = DependencyProperty.Register("TabTitle", typeof(string), typeof(CrownCommonKeyRow), new PropertyMetadata(TabTitlePropertyChangedCallback));

        /// <summary>
        /// Shared by all rows; the parent control subscribes to it, so all rows resolve to the same
        /// account list.
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;

        public string TabTitle
        {
            get { return (string)GetValue(TabTitleProperty); }
            set { SetValue(TabTitleProperty, value); }
        }

        /// <summary>
        /// Copies the current TabTitle into the Title label; exceptions are logged rather than
        /// thrown out of the property system.
        /// </summary>
        private static void TabTitlePropertyChangedCallback(DependencyObject obj,
            DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var com = obj as CrownCommonKeyRow;
                if (com != null)
                {
                    com.Title.Content = com.TabTitle;
                }
            }
            catch (Exception ex)
            {
                MyLog.Error("皇冠主词", ex);
            }
        }

        public CrownCommonKeyRow()
        {
            InitializeComponent();
            // Chains the column-level static hook to this row's hook while the row is loaded. The
            // subscription is removed on unload and restored on load.
            CrownListItem.GetMyTreeMaterial += TouliuMyTreeMaterial;
            // Remove-then-add prevents a duplicate subscription when the row is loaded more than
            // once.
            Loaded += (s, e) => { CrownListItem.GetMyTreeMaterial -= TouliuMyTreeMaterial; CrownListItem.GetMyTreeMaterial += TouliuMyTreeMaterial; };
            Unloaded += (s, e) => CrownListItem.GetMyTreeMaterial -= TouliuMyTreeMaterial;
        }
        #region IResultFilter<AddCrownCommonKeyRowInfo>
        /// <summary>
        /// 返回值定义
        /// </summary>
        public Result<Model.CrownCommonKeyRowInfo> Result { get; private set; } = new Result<Model.CrownCommonKeyRowInfo>();
        /// <summary>
        /// 获取页面上的数据
        /// </summary>
        /// <returns></returns>
        public Result<Model.CrownCommonKeyRowInfo> GetValue()
        {
            Model.CrownCommonKeyRowInfo data = new Model.CrownCommonKeyRowInfo();

            data.title = TextBox_Title.Text;

            // Each column's result Data supplies Text and Url, which are copied into the matching
            // numbered fields in column order.
            var col1 = Column1.GetValue();
            var col2 = Column2.GetValue();
            var col3 = Column3.GetValue();
            var col4 = Column4.GetValue();
            var col5 = Column5.GetValue();
            var col6 = Column6.GetValue();
            var col7 = Column7.GetValue();
            var col8 = Column8.GetValue();

            data.col1Name = col1.Data.Text;
            data.col1Url = col1.Data.Url;
            data.col2Name = col2.Data.Text;
            data.col2Url = col2.Data.Url;
            data.col3Name = col3.Data.Text;
            data.col3Url = col3.Data.Url;
            data.col4Name = col4.Data.Text;
            data.col4Url = col4.Data.Url;
            data.col5Name = col5.Data.Text;
            data.col5Url = col5.Data.Url;
            data.col6Name = col6.Data.Text;
            data.col6Url = col6.Data.Url;
            data.col7Name = col7.Data.Text;
            data.col7Url = col7.Data.Url;
            data.col8Name = col8.Data.Text;
            data.col8Url = col8.Data.Url;

            // Returns the same Result instance on every call, refilled with the latest row data.
            this.Result.Success(data);
            return this.Result;
        }
        /// <summary>
        /// 设置页面数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Model.CrownCommonKeyRowInfo data)
        {
        }
        #endregion

        #region 触发事件

        /// <summary>
        /// Forwards column requests to the row hook and returns null when no parent is subscribed.
        /// </summary>
        private List<long> TouliuMyTreeMaterial()
        {
            return GetMyTreeMaterial?.Invoke();
        }

        #endregion

        /// <summary>
        /// Returns the path of the copied file, or an empty string when the dialog is cancelled or
        /// any step throws (the exception is logged).
        /// </summary>
        private string OpenFile()
        {
            try
            {
                string content = "";
                Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();   //选择文件

                // With DereferenceLinks off, choosing a shortcut returns the shortcut's own path
                // rather than its target.
                ofd.DereferenceLinks = false;
                ofd.RestoreDirectory = true;
                ofd.DefaultExt = ".mp4";
                ofd.Filter = "*.mp4|*.mp4"; //查找文件的类型
                ofd.RestoreDirectory = true;

                if (ofd.ShowDialog() == true)
                {
                    content = ofd.FileName;   //选中文件的完整路径

                    var dirPath = Config.GetUserMaterialPath(EPlatform.Sogou, EForderType.Material);
                    var path = Config.GetDownMaterialFilePath("touliuvideo");

                    var vdir = dirPath;

                    // Creates the material folder on first use so that the copy below has a
                    // destination.
                    if (!System.IO.Directory.Exists(vdir))
                    {
                        System.IO.Directory.CreateDirectory(vdir);
                    }

                    // The name is fixed and the copy overwrites, so each pick replaces the
                    // previous copy in that folder.
                    string patname = "conceal.mp4";

                    string target = System.IO.Path.Combine(vdir, patname);


                    System.IO.File.Copy(content, target, true);

                    // The caller gets the copy's location, not the original file's.
                    content = target;

                }
                else
                {
                    content = "";
                }


                return content;
            }
            catch (Exception ex)
            {
                MyLog.Error(ex);
                return "";
            }
        }
    }
}
