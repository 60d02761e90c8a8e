/*
 * A popup for bulk-updating local materials from a CSV file. The user can save a copy of a bundled
 * template, pick a CSV that CustomCheck.SeniorUpdate_Csv must accept before its path is shown, and
 * submit. On submit the chosen path is read back through GetValue; if it is non-empty, a progress
 * window runs CsvUpdate.Import for the material type given to the constructor, and afterwards the
 * caller's refresh callback runs. Failures are logged, and import failures are also shown to the
 * user through InvokeHelper.Invoke.
 */
using System;
using System.Windows;
using Prilarix.LanmeNia.Model;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using System.IO;
using System.Text;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Model;
using E_ResultType = Prilarix.HuiChuan.Client.Controls.ResultState;
using Prilarix.HuiChuan.ImportExport.Import;
using Log = Prilarix.Common.Log;

namespace Prilarix.LanmeNia.Client.Controls.Modules;

/// <summary>
/// ModuleSeniorUpdate.xaml 的交互逻辑
/// </summary>
public partial class ModuleSeniorUpdate : UserControlPopup, IResultFilter<string>
{
    /// <summary>
    /// Material type handed to the import; it also decides whether the keyword tip is shown.
    /// </summary>
    ELocalMateriayType _Type;
    /// <summary>
    /// Caller's grid reload, invoked after submit; it may be null.
    /// </summary>
    Action _RefreshGrid;

    Result<string> _Result = new Result<string>();

    public ModuleSeniorUpdate(ELocalMateriayType aType, Action aRefreshGrid)
    {
        InitializeComponent();

        _Type = aType;
        _RefreshGrid = aRefreshGrid;

        ClickSubmit += ModuleSeniorUpdate_ClickSubmit;
        JwButton_SelectedFile.Click += JwButton_SelectedFile_Click;
        JwButton_DownloadTemplate.Click += JwButton_DownloadTemplate_Click;

        // The keyword tip appears only for the video keyword-modification type.
        if (aType == ELocalMateriayType.视频_修改关键词)
        {
            Label_KeywordTip.Visibility = Visibility.Visible;
        }

        return;
    }

    /// <summary>
    /// 下载模板
    /// </summary>
    void JwButton_DownloadTemplate_Click(object a, RoutedEventArgs b)
    {
        try
        {
            // The template path is built from the process's current directory, so it changes if
            // the working directory does.
            string v_template = Path.Combine(Environment.CurrentDirectory, LN.Get(47562), LN.Get(187670));
            if (File.Exists(v_template) == false)
            {
                JwMessageBox.Show(LN.Get(47632));
                return;
            }

            var v1 = new Microsoft.Win32.SaveFileDialog();
            v1.FileName = LN.Get(47664);
            v1.DefaultExt = ".csv";
            v1.Filter = "Csv (*.csv)|*.csv";
            bool? v4 = v1.ShowDialog();
            // Cancelling the dialog returns without copying anything.
            if (v4 == false)
            {
                return;
            }

            // The overwrite flag replaces any file already at the chosen location.
            File.Copy(v_template, v1.FileName, true);
        }
        catch (Exception ex)
        {
            Log.Error(LN.Get(187704), ex);
        }
        return;
    }

    #region 选择文件
    void JwButton_SelectedFile_Click(object a, RoutedEventArgs b)
    {
        try
        {
            var v1 = new Microsoft.Win32.OpenFileDialog();
            // With DereferenceLinks off, picking a shortcut yields the shortcut file's own path
            // rather than its target.
            v1.DereferenceLinks = false;

            v1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            v1.DefaultExt = ".csv";
            v1.Filter = "Csv (*.csv)|*.csv";
            v1.RestoreDirectory = true;

            bool? v4 = v1.ShowDialog();
            if (v4 == true)
            {
                string v5 = v1.FileName;
                // The validator returns an error message, and an empty result means the file is
                // accepted; a rejected file leaves the previously shown path in place.
                string v_structure = CustomCheck.SeniorUpdate_Csv(v5);//【修改-文件校验】
                if (string.IsNullOrEmpty(v_structure) == false)
                {
                    JwMessageBox.Show(v_structure);
                    return;
                }

                JwTextBox_FilePath.Text = v5;
            }
        }
        catch (Exception ex)
        {
            Log.Error(LN.Get(187770), ex);
        }
        return;
    }
    #endregion

    IResult ModuleSeniorUpdate_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
    {
        try
        {
            Result<string> v0 = GetValue();
            // A failed result or an empty path (no file chosen) is returned as is, and no import
            // runs.
            if (v0.State != E_ResultType.Success || string.IsNullOrEmpty(v0.Data))
            {
                return v0;
            }
            string v_Path = v0.Data;

            string v_title = LN.Get(187828);
            var v2 = new Progress(v_title, null);
            v2.Run(v_title, LN.Get(187842), y =>
            {
                try
                {
                    // Lines are counted with the system default encoding; the progress total is
                    // count minus one, leaving one line out of the total, such as a header row.
                    int v3 = FileHelper.GetMaxCount(v_Path, Encoding.Default);
                    v2.SetValue(0);
                    v2.SetTotalValue(v3 - 1);
                    y.ReportProgress(0, v3);

                    new CsvUpdate().Import(v2, _Type, v_Path);
                    y.FinishProgress();
                }
                catch (Exception v4)
                {
                    Log.Error(LN.Get(465916), v4);
                    y.FinishProgress();
                    // The error message box is raised through InvokeHelper.Invoke rather than
                    // directly inside the progress callback.
                    InvokeHelper.Invoke(() =>
                    {
                        JwMessageBox.Show(v4.Message);
                    });
                }
            }, null, 0);

            // The refresh runs once Run returns, whether or not the import reported an error.
            _RefreshGrid?.Invoke();
            return v0;

        }
        catch (Exception ex)
        {
            Log.Error(LN.Get(187856), ex);
            return Result.Fail(ex.Message);
        }
    }

    #region 公用处理

    public Result<string> Result
    {
        get => _Result;
        private set => _Result = value;
    }

    /// <summary>
    /// The result filter only returns the path; the import itself runs only in
    /// ModuleSeniorUpdate_ClickSubmit.
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    /// <summary>
    /// 获取当前数据
    /// </summary>
    public Result<string> GetValue()
    {
        try
        {
            // The path is taken as typed or selected, with no check here that the file still
            // exists.
            string v2 = JwTextBox_FilePath.Text;
            return Result.Success(v2);
        }
        catch (Exception ex)
        {
            MyLog.Log.Error("A", ex);
            return Result.Fail(ex.Message);
        }
    }
    public void SetValue(string data)
    {
    }

    #endregion
}
