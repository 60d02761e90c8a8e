/*
 * Provides the "add" side of a batch edit: a text editor filled by importing an .xlsx file or
 * pasting from a grid, a separator picker, and a label that previews the expected column layout.
 * The host supplies behavior through the public Func fields for permission checks, import, paste
 * and template export. Each button handler calls the matching Func with
 * EBatchEditSelectType.Contain and, for import and paste, the chosen separator char, then writes
 * any returned text into MyTextEditor. InitControl must run first: it wires the buttons and
 * separator list, sets the header and stores the title list that FormatPreview renders. Handler
 * exceptions are logged, not rethrown.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.ExControl
{
    /// <summary>
    ///添加类型界面
    /// </summary>
    public partial class BatchContain : UserControl
    {
        //是否有权限批量导入
        public Func<bool> CheckPremissionBatchEditFile;
        //批量导入
        public Func<EBatchEditSelectType, char, string, ImportResult> BatchAddImport;
        //从表格粘贴
        public Func<EBatchEditSelectType, char, string> PasteFromGrid;
        //模板导出
        public Func<EBatchEditSelectType, bool> ExportTemplate;
        //复制模式
        public Func<bool> GetCopyModel;
        public BatchContain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitControl(string aType, EExBatchTreeType aShowType, List<string> aTitleSource, string aParentTypeName = null)
        {
            // Handlers are attached here rather than in the constructor, so each call to
            // InitControl subscribes them again and one click would then run them once per call.
            Button_Import.Click += Button_Import_Click;
            Button_GridCopy.Click += Button_GridCopy_Click;
            Button_Template.Click += Button_Export_Click;
            JwComboBox_Split.SetDataSource(CommonDataSouce.GetSplitSource());
            JwComboBox_Split.SetSelectedByKey(ESplit.EComma);
            // The Selected handler is attached only after the initial selection. The preview is
            // built at the end, once mTitleSource is set, because FormatPreview reads that list.
            JwComboBox_Split.Selected += JwComboBox_Split_Selected;

            if (aShowType == EExBatchTreeType.Plan)
            {
                JwGroupBox_EditType.ItemsText = "增加";
            }
            else
            {
                // Outside Plan mode the header names a source taken from the show type's attached
                // data, and a non-empty aParentTypeName replaces that source.
                string tSrc = aShowType.GetAttachBinderData();
                if (!string.IsNullOrEmpty(aParentTypeName))
                {
                    tSrc = aParentTypeName;
                }
                JwGroupBox_EditType.ItemsText = "增加【" + tSrc + "】下的【" + aType;
            }
            mTitleSource = aTitleSource;
            FormatPreview();
        }

        private void JwComboBox_Split_Selected(JwComboBoxItem obj)
        {
            FormatPreview();
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no host callback the button does nothing; the bool the callback returns is
                // ignored.
                if (this.ExportTemplate == null)
                {
                    return;
                }
        
                this.ExportTemplate.Invoke(EBatchEditSelectType.Contain);
            }
            catch (Exception ex)
            {
                BLogger.Instance.Error("导出失败", ex);
            }
        }
        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The null-conditional gives null when no callback is set, and null != true, so an
                // unset permission check blocks the import just like a false answer.
                if(CheckPremissionBatchEditFile?.Invoke() != true)
                {
                    return;
                }
                string pPath = "";
                Microsoft.Win32.OpenFileDialog pDialog = new Microsoft.Win32.OpenFileDialog();
                pDialog.DereferenceLinks = false;
                    pDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    pDialog.DefaultExt = ".xlsx";
                    pDialog.Filter = "增加excel文件(*.xlsx)|*.xlsx";
                    pDialog.RestoreDirectory = true;
                if (pDialog.ShowDialog() == true)
                {
                    pPath = pDialog.FileName;
                    // VaidateFile returns an empty string when the file can be opened, so any
                    // non-empty text is an error to show before the host is called.
                    string pEstMsg = VaidateFile(pPath);
                    if (!string.IsNullOrEmpty(pEstMsg))
                    {
                        ShowMessageBox(pEstMsg);
                        return;
                    }
                    // The separator char comes from the current combo selection, so the host
                    // parses the file with the separator the user sees in the preview.
                    char aSlipChar = CommonDataSouce.GetSpltType(GetSplitType());
                    var tResult = BatchAddImport?.Invoke(EBatchEditSelectType.Contain, aSlipChar, pPath);
                    if (!tResult.Result)
                    {
                        if (!string.IsNullOrEmpty(tResult.Message))
                        {
                            ShowMessageBox(tResult.Message);
                        }
                        return;
                    }
                    // A successful import with empty Text leaves the editor's existing content
                    // untouched.
                    if (!string.IsNullOrEmpty(tResult.Text))
                    {//设置文本
                        MyTextEditor.Text = tResult.Text;
                    }
                }
            }
            catch (Exception except)
            {
                BLogger.Instance.Error("文件导入失败", except);
            }
        }
        private void Button_GridCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The paste callback runs only when GetCopyModel returns true; if it is unset or
                // returns false, the click does nothing.
                var pPermission = this.GetCopyModel?.Invoke();
                if (pPermission != true)
                {
                    return;
                }
                char mSlipChar = CommonDataSouce.GetSpltType(GetSplitType());
                string pResult = PasteFromGrid?.Invoke(EBatchEditSelectType.Contain, mSlipChar);
                // Empty or null paste results keep the current editor text instead of clearing it.
                if (!string.IsNullOrEmpty(pResult))
                {//设置文本
                    MyTextEditor.Text = pResult;
                }
            }
            catch (Exception ex)
            {
                BLogger.Instance.Error("粘贴失败", ex);
            }
        }
        //第一版预览格式化
        void FormatPreview()
        {
            char tSplitChar = CommonDataSouce.GetSpltType(GetSplitType());
            StringBuilder tBuilder = new StringBuilder();
            // A tab separator would be invisible in the label, so spaces are shown instead. For
            // titles ["A","B"] the label reads "格式:A B ", while a ';' separator gives "格式:A;B;".
            // Both forms keep a trailing separator after the last title.
            if (tSplitChar.Equals('\t'))
            {
                for (int i = 0; i < mTitleSource.Count; i++)
                {
                    tBuilder.Append(mTitleSource[i]);
                    tBuilder.Append(" ");
                }
                Label_Format.Content = string.Format("格式:{0}", tBuilder);
            }
            else
            {
                for (int i = 0; i < mTitleSource.Count; i++)
                {
                    tBuilder.Append(mTitleSource[i]);
                    tBuilder.Append(tSplitChar);
                }
                Label_Format.Content = string.Format("格式:{0}", tBuilder);
            }
        }
        List<string> mTitleSource;
        /// <summary>
        /// 改变表头的
        /// </summary>
        public void ChangeTitle(List<string> aTitleSource)
        {
            // Replacing the list and rebuilding the preview is the only effect; text already in
            // the editor is not reformatted.
            mTitleSource = aTitleSource;
            FormatPreview();
        }
        /// <summary>
        /// 验证文件是否可读
        /// </summary>
        string VaidateFile(string aPath)
        {
            // Returns "" when the path exists and can be opened for reading, otherwise a message
            // for the user. The outer catch also logs the exception.
            try
            {
                if (string.IsNullOrEmpty(aPath) || !File.Exists(aPath))
                {
                    return "源文件不存在";
                }
                try
                {//如果文件损坏确实会报错
                    // The stream is opened and closed at once only to test access; an open failure
                    // such as denied permission or a lock turns into the message below.
                    using (FileStream pStream = new FileStream(aPath, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    return "无法打开源文件，请检查是否有足够权限" + ex.Message;
                }
                return "";
            }
            catch (Exception ex)
            {
                BLogger.Instance.Error(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        void ShowMessageBox(string aDetail)
        {
            JwMessageBox.Show(aDetail);
        }
        /// <summary>
        /// 获取当前编辑类型
        /// </summary>
        /// <returns></returns>
        internal AddType GetEditSelectType()
        {
            // The group box's selected key is read as an int and cast to AddType, so the keys it
            // holds must match that enum's values.
            return (AddType)JwGroupBox_EditType.GetSelectedKey<int>();
        }
        /// <summary>
        /// 获取分割符
        /// </summary>
        public ESplit GetSplitType()
        {
            // Same cast pattern as GetEditSelectType: the combo's int key must match an ESplit
            // value, which CommonDataSouce.GetSpltType then maps to a char.
            return (ESplit)JwComboBox_Split.GetSelectedKey<int>();
        }
        /// <summary>
        /// 隐藏编辑类型
        /// </summary>
        public void HideEditType()
        {
            JwGroupBox_EditType.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 显示模板导出
        /// </summary>
        public void ShowExportTemplate()
        {
            Button_Template.Visibility = Visibility.Visible;
        }
    }
}
