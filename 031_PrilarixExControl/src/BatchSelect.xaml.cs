/*
 * Hosts a WPF batch-selection panel that pairs a selection tree (BatchTree) with a text editor the
 * user fills by importing a template file or pasting from a grid. The host supplies every data
 * operation through the public delegate fields, and the control only calls them with the chosen
 * select type and separator character. SetType must run first: it wires the tree's callbacks and
 * the buttons, loads the separator combobox and stores the column titles that ChangeSourceFormat
 * needs. After that, a button click goes through the host's permission or copy-mode check, then
 * the host's import or paste delegate, and any returned text replaces MyTextEditor's content.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.Account;

using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// BatchSelect.xaml 的交互逻辑
    /// </summary>
    public partial class BatchSelect : UserControl
    {
        public BatchSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callbacks set by the host. GetSelectedTrees is read once, when SetType runs, so it must
        /// be assigned before that call. The two reader delegates are read on each tree request, so
        /// they can be set later.
        /// </summary>
        public Func<bool> CheckPremissionBatchEditFile;
        public Func<long, int, DataReader> SelectedPlanDataReader;
        public Func<long, long, int, DataReader> SelectedGroupDataReader;
        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
        public Func<bool> GetCopyModel;
        public Func<EBatchEditSelectType, char, string /*filePath*/, ImportResult> BatchAddImport;

        public Func<EBatchEditSelectType, char, string /*content*/> PasteFromGrid;
        public Func<EBatchEditSelectType, bool> ExportTemplate;

        /// <summary>
        /// Column titles shown in the format label. This is null until SetType or ChangeTitle sets
        /// it, and ChangeSourceFormat needs it set.
        /// </summary>
        List<string> m_TitleSource;
        string m_TableName;

        /// <summary>
        /// Wires the tree and the buttons once per call, so calling this again adds duplicate
        /// handlers.
        /// </summary>
        internal void SetType(string aTableName, EExBatchTreeType aType, List<string> aTitleSource, List<AccItem> aAccountSources, string addName = null, Dictionary<EColumnName, string> filterDic = null)
        {
            m_TableName = aTableName;
            m_TitleSource = aTitleSource;
            BatchTree.GetSelectedTrees += GetSelectedTrees;
            // Adds the tree's current select type to the plan id and forwards both to the host. It
            // returns null when the host has no reader.
            BatchTree.SelectedPlanDataReader += (myPlan) =>
            {
                int tSelectType = BatchTree.GetSelectType();
                if (SelectedPlanDataReader != null)
                {
                    return SelectedPlanDataReader(myPlan, tSelectType);
                }

                return null;
            };
            BatchTree.SelectedGroupDataReader += (CollectionID,CollectionGroupID) =>
            {
                int tSelectType = BatchTree.GetSelectType();
                if (SelectedGroupDataReader != null)
                {
                    return SelectedGroupDataReader(CollectionID, CollectionGroupID, tSelectType);
                }

                return null;
            };
            // The callbacks are attached above, before the tree is configured.
            BatchTree.SetType(aTableName, aType, aAccountSources, filterDic);

            Button_Import.Click += Button_Import_Click;
            Button_GridCopy.Click += Button_GridCopy_Click;
            Button_Template.Click += Button_Template_Click;
            // The separator list defaults to Tab. The format label is built explicitly by
            // ChangeSourceFormat at the end of this method.
            JwComboBox_Split.SetDataSource(CommonDataSouce.GetSplitSource());
            JwComboBox_Split.SetSelectedByKey(ESplit.Tab);
            JwComboBox_Split.Selected += JwComboBox_Split_Selected;
            // SelectRoot shows only the prefix. Other types append the type's binder text, or
            // addName when that is non-empty.
            if (aType==EExBatchTreeType.SelectRoot)
            {
                JwGroupBox_EditType.ItemsText = "请勾选";
            }
            else
            {
                string Content = aType.GetAttachBinderData();
                if (!string.IsNullOrEmpty(addName))
                {
                    Content = addName;
                }

                JwGroupBox_EditType.ItemsText = "请勾选" + Content;
            }
            ChangeSourceFormat();
        }
        /// <summary>
        /// Turns the group box's selected int key into AddType.
        /// </summary>
        internal AddType GetEditType()
        {
            return (AddType)JwGroupBox_EditType.GetSelectedKey<int>();
        }


        private void Button_Template_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing when the host has supplied no exporter.
                if (ExportTemplate == null) return;
                ExportTemplate(EBatchEditSelectType.Select);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("下载模板出错", ex);
            }
        }

        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing permission delegate yields null, which does not equal true, so the
                // import is refused.
                bool canUse = CheckPremissionBatchEditFile?.Invoke() == true;
                if (!canUse)
                {
                    return;
                }
                string tPathString = "";
                OpenFileDialog tFileDialog = new OpenFileDialog
                {
                    DereferenceLinks = false,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    DefaultExt = ".txt",
                    Filter = "模板文件 (*.txt)|*.txt",
                    RestoreDirectory = true
                };

                if (tFileDialog.ShowDialog() == true)
                {
                    tPathString = tFileDialog.FileName;
                    // CheckFile returns an empty string when the file can be opened. Otherwise it
                    // returns a message for the user.
                    string exc = CheckFile(tPathString);
                    if (!string.IsNullOrEmpty(exc))
                    {
                        Alert(exc);
                        return;
                    }
                    // Maps the combobox choice, for example Tab, to the char passed to the
                    // importer.
                    char tSplitType = CommonDataSouce.GetSpltType(GetSplitType());
                    var mResult=BatchAddImport?.Invoke(EBatchEditSelectType.Select, tSplitType, tPathString);
                    if (!mResult.Result)
                    {
                        if (!string.IsNullOrEmpty(mResult.Message))
                        {
                            Alert(mResult.Message);
                        }
                        return;
                    }
                    // A successful import with empty text leaves the editor unchanged.
                    if (!string.IsNullOrEmpty(mResult.Text))
                    {
                        MyTextEditor.Text = mResult.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("导入出错", ex);
            }
        }

        /// <summary>
        /// Checks that the path exists, then briefly opens a read stream to confirm that the file
        /// can be read. If opening fails, the exception text is added to the message.
        /// </summary>
        private string CheckFile(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return "文件不存在,请重新选择";
                }
                try
                {
                    using (new FileStream(path, FileMode.Open, FileAccess.Read))
                    {

                    }
                }
                catch (Exception ex)
                {
                    return "文件已被其他进程使用,请关闭后再打开" + ex.Message;
                }
                return "";
            }
            catch(Exception ex)
            {
                LogHelper.Log.Error(ex);
                return ex.Message;
            }
        }

        private void Button_GridCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null delegate or a false result both stop the paste.
                var copyModel = GetCopyModel?.Invoke();
                if (copyModel != true)
                {
                    return;
                }
                var tSplitType = CommonDataSouce.GetSpltType(GetSplitType());
                var tContext = PasteFromGrid?.Invoke(EBatchEditSelectType.Select, tSplitType);
                // Empty pasted content leaves the existing editor text in place.
                if (!string.IsNullOrEmpty(tContext))
                {
                    MyTextEditor.Text = tContext;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("粘贴出错", ex);
            }
        }

        private void JwComboBox_Split_Selected(JwComboBoxItem aItem)
        {
            ChangeSourceFormat();
        }

        /// <summary>
        /// Rebuilds the format hint from m_TitleSource and the current separator. For Tab, each
        /// title is followed by four spaces, so ["A","B"] shows "A    B    ". For a separator such
        /// as ',', it shows "A,B," with a trailing separator. The verbatim string ends the label
        /// with a line break.
        /// </summary>
        private void ChangeSourceFormat()
        {
            char tSplitType = CommonDataSouce.GetSpltType(GetSplitType());

            StringBuilder tStr = new StringBuilder();
            if (tSplitType.Equals('\t'))
            {
                for (int i = 0; i < m_TitleSource.Count; i++)
                {
                    tStr.Append(m_TitleSource[i]);
                    tStr.Append("    ");
                }

                Label_Format.Content = $@"格式 ：{tStr} 
";
                return;
            }

            for (int i = 0; i < m_TitleSource.Count; i++)
            {
                tStr.Append(m_TitleSource[i]);
                tStr.Append(tSplitType);
            }

            Label_Format.Content = $@"格式 ：{tStr} 
";
        }

        private void Alert(string str)
        {
            JwMessageBox.Show(str);
        }


        public ESplit GetSplitType()
        {
            return (ESplit)JwComboBox_Split.GetSelectedKey<int>();
        }

        /// <summary>
        /// Replaces the titles and refreshes the hint so it matches the new columns.
        /// </summary>
        public void ChangeTitle(List<string> aTitleSource)
        {
            m_TitleSource = aTitleSource;
            ChangeSourceFormat();
        }

        public void HideEditType()
        {
            JwGroupBox_EditType.Visibility = Visibility.Collapsed;
        }
        public void ShowExportTemplate()
        {
            Button_Template.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Asks the tree's material to reload its data source.
        /// </summary>
        public void RefreshTree()
        {
            BatchTree.MyTreeMaterial.AsyncSetDataSource();
        }
    }
}
