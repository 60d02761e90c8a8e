/*
 * Provides a user control that collects custom ad creatives as IdeaGridItem rows in a grid for a
 * batch-add workflow and returns them through a Result object. Rows come in from an add dialog, an
 * import dialog or SetValue, and per-row and batch dialogs change them in place. Each add, import
 * and per-row edit first requires a non-empty BatchAddManager.AccList, and the add and edit
 * dialogs receive those account ids and a plan type chosen from BatchAddManager.PlanType. The
 * grid's total count is pushed back into BatchAddManager.IdeaCustomCount, and GetValue checks
 * every row before handing the list out. Exceptions in the clear, add, import, edit, delete and
 * title/description handlers are logged and swallowed rather than rethrown.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using WebUtils = System.Net.WebUtility;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddIdeaCustom.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaCustom : UserControl, IResultFilter<List<IdeaGridItem>>
    {
        /// <summary>
        /// Created once in the constructor; GetValue builds every outcome from this instance
        /// through Fail or Success.
        /// </summary>
        Result<List<IdeaGridItem>> _mResult = null;
        public Result<List<IdeaGridItem>> Result
        {
            get { return _mResult; }
            private set { _mResult = value; }
        }

        public BatchAddIdeaCustom()
        {
            // Set before InitializeComponent so Result is not null by the time any handler or
            // GetValue can run.
            _mResult = new Result<List<IdeaGridItem>>();
            InitializeComponent();
            InitEvent();
        }

        private void InitEvent()
        {
            // Add and the two grid count events are attached here; the other handlers in the Event
            // region are not attached in this method.
            this.JwButton_Add.Click += JwButton_Add_Click;
            this.Grid_BatchAdd.SelectedCountChanged += Grid_BatchAdd_SelectedCountChanged;
            this.Grid_BatchAdd.TotalCountChanged += Grid_BatchAdd_TotalCountChanged;
        }

        private void Grid_BatchAdd_TotalCountChanged(int obj)
        {
            // Keeps the shared manager's count of custom creatives in step with the grid, e.g.
            // adding three rows to an empty grid sets it to 3.
            BatchAddManager.IdeaCustomCount = obj;
        }

        private void Grid_BatchAdd_SelectedCountChanged(int arg1, int arg2)
        {
            // Only the second argument is shown as the selected count; with arg2 = 4 the text
            // reads "已选：4条".
            this.JwTextBlock_Count.Text = $"已选：{arg2}条";
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void ClearValue()
        {
            try
            {
                // A failure while clearing is logged and swallowed, so callers of ClearValue never
                // see the exception.
                this.Grid_BatchAdd.ClearDataSource();
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.ClearValue:", ex);
            }
        }
        /// <summary>
        /// 选择
        /// </summary>
        private bool GetSelectDataList(out List<IdeaGridItem> aData)
        {
            // A null or empty selection shows an error box and returns false, and the batch edit
            // handlers then stop without opening a dialog.
            aData = this.Grid_BatchAdd.GetSelectedDataList<IdeaGridItem>();
            if (aData == null || aData.Count <= 0)
            {
                JwMessageBox.Show("错误", "请勾选想要修改的创意！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 得到数据
        /// </summary>
        public Result<List<IdeaGridItem>> GetValue()
        {
            List<IdeaGridItem> aData = new List<IdeaGridItem>();
            aData = this.Grid_BatchAdd.GetAllDataList<IdeaGridItem>();
            // Checks run in order: empty list, duplicate titles, then title length per row; the
            // first failing check decides the message.
            if (aData == null || aData.Count == 0)
            {
                return this.Result.Fail($"请先添加创意内容");
            }
            // Titles are compared exactly, so case matters; titles A, B, A give 2 distinct values
            // for 3 rows and fail.
            if (aData.Select(p => p.IdeaTitle).Distinct().Count() < aData.Count)
            {
                return this.Result.Fail($"创意标题有重复");
            }
            // The reported row number is 1-based: the row at index 0 is reported as "第1行".
            for (int i = 0; i < aData.Count; i++)
            {
                // Only lengths above 100 fail; a title of exactly 100 characters passes.
                if (aData[i].IdeaTitle.Length > 100)
                {
                    return this.Result.Fail($"第{i + 1}行创意标题长度大于100：{aData[i].IdeaTitle}");
                }
            }
            return this.Result.Success(aData);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetValue(List<IdeaGridItem> aData)
        {
            this.Grid_BatchAdd.SetDataSource(aData, JwDataGridConditionType.Clear);
        }

        #region Event
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors while clearing are logged and the handler simply ends.
                this.Grid_BatchAdd.ClearDataSource();
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_Clear_Click:", ex);
                return;
            }
        }

        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without at least one account the user gets a tip and no dialog opens; the import
                // and edit paths use the same guard.
                List<QuaveNor.Ellanix.V4.Account.AccItem> ls = BatchAddManager.AccList;
                if (ls == null || ls.Count == 0)
                {
                    JwMessageBox.Show(Str.Tip, Str.TipAdd);
                    return;
                }
                ModuleCustomIdeaContentBatchNew pCustom = new ModuleCustomIdeaContentBatchNew();
                pCustom.Width = 800;
                pCustom.MaxHeight = 700;
                // Each account's Aid is turned into a long with ToLong(0) and the whole list is
                // given to the dialog.
                pCustom.SetAccount(ls.Select(p => p.Aid.ToLong(0)).ToList());
                EPlanType newPlanType = EPlanType.视频;
                // PlanType 0 selects 商品视频 and any other value selects 视频, so the default assigned
                // just above is always overwritten.
                if (BatchAddManager.PlanType == 0)
                {
                    newPlanType = EPlanType.商品视频;
                }
                else
                {
                    newPlanType = EPlanType.视频;
                }
                pCustom.SetActionBarTextDataSource(newPlanType);
                pCustom.UnitType = EUnitType.原生;
                // Rows are added only when the dialog returns true and its Result holds at least
                // one content value.
                if (ShellWindow.PopupShowDialog("创意内容", pCustom, Window.GetWindow(this)))
                {
                    List<MIdeaContentValue> aData = pCustom.Result.Data;
                    if (aData == null || aData.Count == 0) return;
                    foreach (var item in aData)
                    {
                        // Display fields are copied out of the content value, while the value
                        // itself is kept in IdeaContent so the edit dialog can reload it later.
                        var d = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Content.IdeaName,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Style = item.Style,
                            VideoPath = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            VideoName = item.VideoName
                        };
                        // Each new row goes to the grid as its own one-element list, one AddData
                        // call per content value.
                        this.Grid_BatchAdd.AddData(new List<IdeaGridItem> { d });
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_Add_Click:", ex);
            }
        }

        internal void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<QuaveNor.Ellanix.V4.Account.AccItem> ls = BatchAddManager.AccList;
                if (ls == null || ls.Count == 0)
                {
                    JwMessageBox.Show(Str.Tip, Str.TipAdd);
                    return;
                }
                // The import dialog yields finished IdeaGridItem rows, which are appended to the
                // grid in a single call.
                var pCustom = new Popups.BatchAddIdeaCustomImport();
                if (ShellWindow.PopupShowDialog("批量添加创意内容", pCustom, Window.GetWindow(this)))
                {
                    List<IdeaGridItem> aData = pCustom.Result.Data;
                    if (aData == null || aData.Count == 0) return;
                    this.Grid_BatchAdd.AddData(aData);
                }
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_Import_Click:", ex);
                return;
            }
        }

        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Row buttons carry their row object in Tag; a missing or wrongly typed Tag ends
                // the handler silently.
                JwButton btn = sender as JwButton;
                if (btn == null || btn.Tag == null) return;
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null) return;

                List<QuaveNor.Ellanix.V4.Account.AccItem> ls = BatchAddManager.AccList;
                if (ls == null || ls.Count == 0)
                {
                    JwMessageBox.Show(Str.Tip, Str.TipAdd);
                    return;
                }
                ModuleCustomIdeaContent pCustom = new ModuleCustomIdeaContent();
                pCustom.Width = 800;
                pCustom.MaxHeight = 700;
                pCustom.SetAccount(ls.Select(p => p.Aid.ToLong(0)).ToList());
                EPlanType newPlanType = EPlanType.视频;
                if (BatchAddManager.PlanType == 0)
                {
                    newPlanType = EPlanType.商品视频;
                }
                else
                {
                    newPlanType = EPlanType.视频;
                }
                pCustom.SetActionBarTextDataSource(newPlanType);
                pCustom.UnitType = EUnitType.原生;
                // The dialog is told how many rows the grid currently holds.
                pCustom.IdeaCount = this.Grid_BatchAdd.TotalCount;
                // The row's stored content is loaded so the dialog opens with the current values.
                pCustom.SetValue(item.IdeaContent);
                if (ShellWindow.PopupShowDialog("创意内容", pCustom, Window.GetWindow(this)))
                {
                    MIdeaContentValue pNew = pCustom.Result.Data;
                    if (pNew == null) return;
                    // The same fields as in the add path are overwritten on the existing row
                    // object, which is why FreshData is called afterwards instead of adding a new
                    // row.
                    item.IdeaContent = pNew;
                    item.IdeaTitle = pNew.Content.IdeaName;
                    item.Image1 = pNew.Image1;
                    item.Image2 = pNew.Image2;
                    item.Style = pNew.Style;
                    item.VideoPath = pNew.VideoUri;
                    item.Image1Name = pNew.Image1Name;
                    item.Image2Name = pNew.Image2Name;
                    item.VideoName = pNew.VideoName;
                    this.Grid_BatchAdd.FreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_Edit_Click:", ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void JwButton_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btn = sender as JwButton;
                if (btn == null || btn.Tag == null) return;
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null) return;
                // The row is removed by the key from its GetKey method, passed as a one-element
                // array.
                this.Grid_BatchAdd.RemoveData(new string[] { item.GetKey() });
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdea.JwButton_Delete.", ex);
            }
        }
        /// <summary>
        /// 创意标题
        /// </summary>
        private void JwButton_EditBatchIdeaName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<IdeaGridItem> aData;
                if (!this.GetSelectDataList(out aData)) return;
                // The 100 passed here matches the title length limit that GetValue enforces.
                ModuleBatchName pModule = new ModuleBatchName(true, Str.IdeaName, aData.Count, 100, 0, false);
                if (ShellWindow.PopupShowDialog(Str.Edit, pModule, Window.GetWindow(this)))
                {
                    MBatchName pNew = pModule.Result.Data;
                    int n = 0;
                    foreach (var item in aData)
                    {
                        string sName = null;
                        // Type 0 applies the single template in Names[0] to every selected row;
                        // any other type takes Names[n], one name per selected row in selection
                        // order.
                        if (pNew.Type == 0)
                        {
                            // Placeholders are substituted in turn: (序号) becomes its URL-encoded
                            // text, (创意类型) the style description, (图片库名) Image1Name without path
                            // or extension, the two date tags the current time, and (顺序号) the
                            // 1-based position, so "视频_(顺序号)" gives 视频_1 and 视频_2 for two rows.
                            sName = pNew.Names[0].Replace("(序号)", WebUtils.UrlEncode("(序号)"));
                            sName = sName.Replace("(创意类型)", item.Style.ToDesc());
                            sName = sName.Replace("(图片库名)", System.IO.Path.GetFileNameWithoutExtension(item.Image1Name));
                            sName = sName.Replace("<年月日>", DateTime.Now.ToString("yyyyMMdd"));
                            sName = sName.Replace("<年月日时分秒>", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                            sName = sName.Replace("(顺序号)", (n + 1).ToString());
                            // Special characters are handled by StringHelper.ReplaceSpecialChar
                            // only after all placeholders are filled in.
                            sName = StringHelper.ReplaceSpecialChar(sName);
                            item.IdeaTitle = sName;
                        }
                        else
                        {
                            item.IdeaTitle = pNew.Names[n];
                        }
                        // The title is written both to the grid row and to its underlying content
                        // so GetValue and a later edit dialog see the same name.
                        item.IdeaContent.Content.IdeaName = item.IdeaTitle;
                        n++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_EditBatchIdeaName_Click:", ex);
            }
        }

        private void JwButtonImageEdit_IdeaTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage btn = sender as JwButtonImage;
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null) return;
                ModuleName updateControl = new ModuleName();
                updateControl.SetTipName(Str.IdeaName, 100, 0, false);
                // The submit callback lower-cases and trims the entered name, then fails if any
                // other row (different Guid) has the same title ignoring case; e.g. "ABC " becomes
                // "abc" and clashes with another row titled "Abc".
                updateControl.ClickSubmit += (a, data) =>
                {
                    Result<string> result = updateControl.Result;
                    string sName = result.Data.ToLower().Trim();
                    var ls = this.Grid_BatchAdd.GetAllDataList<IdeaGridItem>();
                    foreach (var it in ls)
                    {
                        if (string.Compare(it.Guid, item.Guid) != 0 && string.Compare(it.IdeaTitle.ToLower(), sName) == 0)
                        {
                            return result.Fail("已有同名创意标题");
                        }
                    }
                    // The saved title is the lower-cased, trimmed form, not the text as typed.
                    item.IdeaTitle = sName;
                    item.IdeaContent.Content.IdeaName = item.IdeaTitle;
                    return result;
                };
                updateControl.SetValue(item.IdeaTitle);
                // The dialog's return value is ignored because the row was already updated inside
                // the submit callback.
                ShellWindow.PopupShowDialog(Str.Edit, updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButtonImageEdit_IdeaTitle_Click:", ex);
            }
        }
        /// <summary>
        /// 创意描述
        /// </summary>
        private void JwButton_EditBatchIdeaDescription_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<IdeaGridItem> aData;
                if (!this.GetSelectDataList(out aData)) return;
                // Descriptions use limits 30 and 1 in place of the 100 and 0 used for titles.
                ModuleBatchName pModule = new ModuleBatchName(false, Str.IdeaDesc, aData.Count, 30, 1, false);
                if (ShellWindow.PopupShowDialog(Str.Edit, pModule, Window.GetWindow(this)))
                {
                    MBatchName pNew = pModule.Result.Data;
                    // Same Type rule as for titles, but names are assigned as given with no
                    // placeholder substitution.
                    for (int i = 0; i < aData.Count; i++)
                    {
                        if (pNew.Type == 0)
                        {
                            aData[i].VDescription = pNew.Names[0];
                        }
                        else
                        {
                            aData[i].VDescription = pNew.Names[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButton_EditBatchIdeaName_Click:", ex);
            }
        }

        private void JwButtonImage_Edit_Icons_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage btn = sender as JwButtonImage;
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null) return;
                ModuleName updateControl = new ModuleName();
                updateControl.SetTipName(Str.IdeaDesc, 30, 1, false);
                updateControl.ClickSubmit += (a, data) =>
                {
                    Result<string> result = updateControl.Result;
                    // The description is also lower-cased and trimmed, but unlike titles it is not
                    // checked against other rows.
                    string sName = result.Data.ToLower().Trim();
                    item.VDescription = sName;
                    return result;
                };
                updateControl.SetValue(item.VDescription);
                // As with titles, the change is applied in the callback, so the dialog result is
                // not used.
                ShellWindow.PopupShowDialog(Str.Edit, updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("BatchAddIdeaCustom.JwButtonImageEdit_IdeaTitle_Click:", ex);
            }
        }
        #endregion
    }
}
