/*
 * Backs an article management grid: rows come from ArticleDataHelper.GetHaveData, and toolbar
 * buttons are wired to handlers that download, import, export, add, edit and delete articles and
 * set their tags. The add, edit, delete and batch-tag handlers go through WcfService.ClientExecute
 * with two delegates. The first builds a SelectedIndex list. The second turns the request into
 * Progress tasks that call the Material or TagValue API and record failures with WriteLog. After a
 * remote tag change succeeds, a matching TagValueAdd or TagValueDel call follows. Downloads and
 * imports are handed to pool helpers, and then return through InvokeHelper to restore their
 * buttons and call RefreshData, which reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using System.IO;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.ExControl.Controls.ExWordEdit;
using System.Windows.Threading;
using T_Article = Prilarix.Data.V3.Ellanix.Article;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 文章管理
    /// </summary>
    public partial class ArticleControl : MainControlContent
    {
        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public ArticleControl()
        {
            InitializeComponent();
            Init();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Stores this instance on ControlManager.ArticleControl; constructing another
            // ArticleControl overwrites the reference.
            ControlManager.ArticleControl = this;
            // The tree filter selection starts as an empty list rather than null.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // The key is a plain string concatenation, giving "JwDataGrid_Article304"; changing
            // either part gives the grid a different key.
            this.JwDataGrid_Article.SearchUnique = "JwDataGrid_Article" + 304;
            // The grid fetches its rows through this delegate, which returns a fresh array from
            // ArticleDataHelper on each call.
            this.JwDataGrid_Article.LoadDataSource = LoadDataSource;
            // Init runs only from the constructor, so each handler is subscribed once and fires
            // once per click.
            this.JwButton_Download.Click += JwButton_Download_Click;
            this.JwButton_Add.Click += JwButton_Add_Click;
            this.JwButton_TagSet.Click += JwButton_TagSet_Click;
            this.JwButton_Edit.Click += JwButton_Edit_Click;
            this.JwButton_Delete.Click += JwButton_Delete_Click;
            this.Button_Export.Click += Button_Export_Click;
            this.Button_Import.Click += Button_Import_Click;
            this.Button_Download.Click += Button_Download_Click;
            // Filters the tag column. param is the row's tag list, and the filter sign picks the
            // matching mode. A row with no tags passes only in NoContains mode; every other mode
            // returns false for it.
            ExGridMemColumn_Tags.CustomFilterDelegate = delegate (object param, MSearchFilter s)
            {
                // A null param, or one that is not a List<MTag>, is treated as a row with no tags.
                var p = param as List<MTag> ?? new List<MTag>();
                var result = false;
                // EqualsNumber passes a row when every one of its tag names appears exactly in
                // TextList. Tags {A, B} with TextList {A, B, C} leave an empty set difference and
                // match. Tags {A, D} leave {D} and fail. Extra filter texts do not matter.
                if (s.FilterItem.FilterSign == EFilterSign.EqualsNumber)
                {
                    if (p.Count > 0)
                    {
                        if (p.Select(pre => pre.TagName).ToList().Except(s.FilterItem.TextList).ToList().Count == 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (s.FilterItem.FilterSign == EFilterSign.NoContains)
                {
                    // NoContains rejects the row on the first tag name that contains any filter
                    // text as a substring. Tag "Sports" with text "port" is excluded. Only when no
                    // pair matches does the row pass.
                    foreach (var m in p)
                    {
                        foreach (var t in s.FilterItem.TextList)
                        {
                            result = m.TagName.Contains(t);
                            if (result == true)
                                return false;
                        }
                    }
                    return true;
                }
                else if (s.FilterItem.FilterSign == EFilterSign.StartsWith || s.FilterItem.FilterSign == EFilterSign.EndsWith)
                {
                    // StartsWith and EndsWith pass the row as soon as any tag name and filter text
                    // pair matches. The string overloads used here compare with the current
                    // culture, while Contains compares ordinally.
                    foreach (var m in p)
                    {
                        foreach (var t in s.FilterItem.TextList)
                        {
                            if (s.FilterItem.FilterSign == EFilterSign.StartsWith)
                            {
                                result = m.TagName.StartsWith(t);
                            }
                            else
                            {
                                result = m.TagName.EndsWith(t);
                            }

                            if (result == true)
                                return true;
                        }
                    }
                    return false;
                }
                else
                {
                    // Every other sign is a case-sensitive "contains" test: the row passes if any
                    // tag name contains any filter text.
                    foreach (var m in p)
                    {
                        foreach (var t in s.FilterItem.TextList)
                        {
                            result = m.TagName.Contains(t);
                            if (result == true)
                                return true;
                        }
                    }
                    return false;
                }
            };
            // Orders rows by how many tags they have; a null MTags counts as zero. Three tags
            // against one gives 1, and equal counts give 0.
            ExGridMemColumn_Tags.CustomSortDelegate = delegate (object x, object y)
            {
                var i1 = (x as MArticleGridItem).MTags?.Count ?? 0;
                var i2 = (y as MArticleGridItem).MTags?.Count ?? 0;
                if (i1 != i2)
                {
                    if (i1 > i2)
                        return 1;
                    else
                        return -1;
                }
                return 0;
            };
        }

        #region 下载文章
        /// <summary>
        /// Pulls remote tag and text changes since the stored search times, syncs tag links, then
        /// reloads the grid.
        /// </summary>
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button shows a loading state during the work. The delegate at the end of the
                // pooled work resets it whether or not the work threw.
                this.JwButton_Download.IsLoading = true;
                this.JwButton_Download.Content = "下载中";
                ThreadHelper.Pool(delegate ()
                {
                    try
                    {
                    // GetSearchUTime supplies the lower bound of the update time for the tag
                    // search; the text search below gets its own bound from GetSearchUTime2.
                    var endDate = ArticleDataHelper.GetSearchUTime();
                    var searchReq = new QuaveNor.Ellanix.Material.TagSearchReq()
                    {
                        TagType = QuaveNor.Ellanix.Material.MaterialTagType.Article
                    };
                    {
                        // A single request is made for page 1 with a page size of 100.
                        searchReq.page = 1;
                        searchReq.page_size = 100;
                        searchReq.UTimeStart = endDate;
                    }
                    QuaveNor.Ellanix.Material.TagSearch(searchReq);

                    var endDate2 = ArticleDataHelper.GetSearchUTime2();
                    var searchReq2 = new QuaveNor.Ellanix.Material.TextSearchReq();
                    {
                        searchReq2.page = 1;
                        searchReq2.page_size = 100;
                        searchReq2.UTimeStart = endDate2;
                    }
                    QuaveNor.Ellanix.Material.TextSearch(searchReq2);

                    // The progress group starts with no children and is passed to DownloadTag
                    // before Run. Both searches finish before this step.
                    var sp = new ProgressGroup("同步关联", new IProgress[] { });
                    QuaveNor.Ellanix.V4.Download.DownloadTag(sp);
                    sp.Run();
                    }
                    catch (Exception ex)
                    {
                        // An exception in any of the three steps skips the steps after it. The UI
                        // reset below sits outside this try, so it still runs.
                        LogHelper.Log.Error("文章 下载文章", ex);
                    }
                    // Button state and RefreshData are set through InvokeHelper, because this code
                    // runs inside the pooled delegate.
                    Prilarix.Control.InvokeHelper.Invoke(this, delegate
                    {
                        this.JwButton_Download.IsLoading = false;
                        this.JwButton_Download.Content = "下载";
                        this.RefreshData();
                    }, "", 0);
                }, "");
            }
            catch (Exception exp)
            {
                // Covers only the setup done before the work is handed to ThreadHelper.Pool;
                // errors inside the delegate are caught by the inner try.
                LogHelper.Log.Error("文章 下载文章", exp);
            }
        }
        #endregion

        #region 导出文章
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Exports the rows currently selected in the grid, and the selection is passed through
            // as-is.
            ExportHelper.ExportArticle(JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>());
        }
        #endregion

        #region 导入文章
        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".xlsx";
            openFileDialog.Filter = "Excel文件|*.xlsx";
            // Cancelling the dialog returns false and ends the handler.
            if (openFileDialog.ShowDialog() == false)
                return;
            var filePath = openFileDialog.FileName;
            if (!File.Exists(filePath))
            {
                JwMessageBox.Show("文件不存在!");
            }
            // The button is disabled while the import runs. The invoked delegate below re-enables
            // it whether or not ImportArticle threw.
            this.Button_Import.IsEnabled = false;
            ThreadPoolHelper.Work(delegate ()
            {
                try
                {
                    // Reads articles from the chosen .xlsx path; any exception is logged and the
                    // grid still refreshes.
                    ExportHelper.ImportArticle(filePath);
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("文章 导入文章", ex);
                }
                InvokeHelper.Invoke(delegate ()
                {
                    this.Button_Import.IsEnabled = true;
                    this.RefreshData();
                }, null);
            }, "");
        }
        #endregion

        #region 下载
        private void Button_Download_Click(object sender, RoutedEventArgs e)
        {
            // The click is reported before any file work, so it is recorded even when the template
            // is missing or the dialog is cancelled.
            TrackingManager.ClickAsync(ETrackCode.Article, 3001004L, "下载按钮", string.Empty);
            try
            {
                // The template path is built from the process's current directory, which can
                // differ from the executable's folder.
                var filePath = Path.Combine(Environment.CurrentDirectory, "PlugIn", "ArticleMaterial.xlsx");
                if (File.Exists(filePath))
                {
                    var saveFileDialog = new SaveFileDialog();
                    saveFileDialog.FileName = "文章模板";
                    saveFileDialog.DefaultExt = ".xlsx";
                    saveFileDialog.Filter = "Excel文件|*.xlsx";
                    if (saveFileDialog.ShowDialog() == false)
                        return;
                    // Copies the template unchanged to the chosen location; IO errors from the
                    // copy are logged by the catch below.
                    File.Copy(filePath, saveFileDialog.FileName);
                }
                else
                {
                    JwMessageBox.Show("下载文件不存在！");
                }
            }
            catch (Exception exp)
            {
                LogHelper.Log.Error("文章 导出文章", exp);
            }
        }
        #endregion

        #region 删除文章
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Collects the Ids of the selected rows. An empty selection stops the handler before
            // the confirmation box.
            var ids = new List<long>();
            List<MArticleGridItem> artileList = JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>();
            if (artileList.Count == 0)
            {
                JwMessageBox.Show("请选择要删除的数据!");
                return;
            }
            else
            {
                foreach (var info in artileList)
                {
                    ids.Add(info.Id);
                }
            }
            // Nothing is deleted unless the user confirms with OK.
            var result = JwMessageBox.Show("是否确认删除？", "提示", JwMessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                // The first delegate wraps the selected ids in a SelectedIndex. The second
                // receives the request and returns one Progress task per chunk of its keys.
                WcfService.ClientExecute(delegate
                {
                    return new List<QuaveNor.Ellanix.SelectedIndex<long>>() {
                    new QuaveNor.Ellanix.SelectedIndex<long>(10, -1L, ids)};
                }, item =>
                {
                    var new_list = new List<IProgress>();
                    // Ids go to DelText in chunks of 1000; 2500 ids become three tasks of 1000,
                    // 1000 and 500.
                    foreach (var list in Prilarix.Common.ListSplitHelper<long>.SplitByCount(item.keys, 1000))
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = delegate (Prilarix.Common.Progress task, IProgress parent)
                        {
                            var delResult = QuaveNor.Ellanix.Material.DelText(list);
                            // A failed status is logged with the header code and description,
                            // except when head.s is 901214, which is not logged.
                            if (delResult.status != ResutStatus.Ok && delResult.head.s != 901214)
                            {
                                sp.WriteLog(Prilarix.Common.EPlatform.Xiaolu.ToDesc(), String.Empty, String.Empty, delResult.head.s.ToString(), delResult.head.des);
                            }
                            // Each chunk's task reports End whatever DelText returned.
                            return ProgressState.End;
                        };
                        new_list.Add(sp);
                    }
                    return new_list;
                }, typeof(T_Article).Name);
                // Reloads the grid once ClientExecute returns.
                this.RefreshData();
            }
        }
        #endregion

        #region 修改文章
        /// <summary>
        /// 修改文章
        /// </summary>
        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            List<MArticleGridItem> artileList = JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>();
            int count = artileList.Count;
            if (count == 0)
            {
                JwMessageBox.Show("请选择要删除的数据!");
                return;
            }
            var moduleNameBatch = new ModuleNameBatch(200, artileList.Count, false, 2);
            // The submit handler checks every row first and returns a failed Result before any
            // remote call if a check fails. Otherwise it returns the result of ClientExecute.
            moduleNameBatch.ClickSubmit += delegate (UserControlPopup.ButtonType a, UserControlPopup b)
            {
                var model = (ModuleNameBatch)b;
                var editItem = model.Result.Data;
                // The selection is read again at submit time rather than reusing the list captured
                // when the dialog opened.
                var arraleGridList = this.JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>();
                try
                {
                    // Existing articles are loaded once and used for every duplicate check in the
                    // loop.
                    var existsList = ArticleDataHelper.GetHaveData(null);
                    // Each KeyValueItem carries the row Id as Key and its current text as Value,
                    // which the loop overwrites with the new text.
                    var texts = arraleGridList.Select(pre => new Prilarix.Common.KeyValueItem(pre.Id, pre.Text, pre)).ToArray();
                    for (int i = 0; i < texts.Length; i++)
                    {
                        // Only rows with a positive Id get new text; other rows keep their current
                        // text but still go through the empty and duplicate checks.
                        if (texts[i].Key.ToLong() > 0)
                        {

                            // Type 2 runs a regex find and replace on the current text, with
                            // FindString, IsCaps and ReplaceString. Any other type takes the i-th
                            // entry of editItem.Items, so Items must follow the same order as the
                            // selected rows.
                            texts[i].Value = editItem.Type == 2 ? WordEditHelper.GetWordEditRegex(editItem.FindString, editItem.IsCaps)
                                .Replace(texts[i].Value, editItem.ReplaceString) : editItem.Items[i];
                        }

                        // One empty result stops the whole batch.
                        if (string.IsNullOrEmpty(texts[i].Value))
                        {
                            return new Result<string>().Fail("操作数据不允许为空!");
                        }
                        // The existing list is read before the edit, so each row's own entry
                        // is skipped when looking for duplicates.
                        if (existsList.Exist(p => p.Id != texts[i].Key.ToLong() && p.Text.Equals(texts[i].Value)))
                        {
                            // In regex mode the message is generic. With explicit items and
                            // several rows it names the 1-based position, so the third row gives
                            // "第3项".
                            if (editItem.Type == 2)
                            {
                                return new Result<string>().Fail("文章数据中已存在相同数据!");
                            }
                            return new Result<string>().Fail(texts.Length == 1 ? "文章数据中已存在相同数据!" : string.Format("文章数据中已存在第" + (i + 1) + "项相同数据!")); ;
                        }
                    }
                    return WcfService.ClientExecute(delegate
                    {
                        return new List<QuaveNor.Ellanix.SelectedIndex<Prilarix.Common.KeyValueItem>>() {
                            new QuaveNor.Ellanix.SelectedIndex<Prilarix.Common.KeyValueItem>(10, -1L, texts.ToList())};
                    }, item =>
                    {
                        var new_list = new List<IProgress>();
                        // Edits go to EditText in chunks of 20; 45 rows become tasks of 20, 20 and
                        // 5.
                        foreach (var i in Prilarix.Common.ListSplitHelper<Prilarix.Common.KeyValueItem>.SplitByCount(item.keys, 20))
                        {
                            var progress = new Prilarix.Common.Progress();
                            progress.StartRunFunction = delegate (Prilarix.Common.Progress task, IProgress parent)
                            {
                                // The request list is built inside the task, with each Key parsed
                                // back to a long Id.
                                var list = i.Select(kv => new QuaveNor.Ellanix.Material.TextEditItem { Id = kv.Key.ToLong(), Text = kv.Value }).ToList();
                                var result = QuaveNor.Ellanix.Material.EditText(list);
                                // A failed call logs its header once. A successful call still logs
                                // each item whose Code is not 0, using the text that was sent for
                                // that Id.
                                if (result.status != ResutStatus.Ok)
                                {
                                    progress.WriteLog(EPlatform.Xiaolu.ToDesc(), string.Empty, string.Empty, result.head.s.ToString(), result.head.des);
                                }
                                else
                                {
                                    var resutList = result.body.FindAll(r => r.Code != 0);
                                    if (resutList != null && resutList.Any())
                                    {
                                        foreach (var err in resutList)
                                        {
                                            progress.WriteLog(EPlatform.Xiaolu.ToDesc(), string.Empty, list.Find(t => t.Id == err.Id).Text, err.Code.ToString(), err.Erro);
                                        }
                                    }
                                }
                                return ProgressState.End;
                            };
                            new_list.Add(progress);
                        }
                        return new_list;
                    }, typeof(T_Article).Name);
                }
                catch (Exception exp)
                {
                    LogHelper.Log.Error("文章>>修改文章", exp);
                    return model.Result.Fail("发生未知异常！");
                }
            };
            // The target range offers a single "文章" option whose Key is "-1".
            moduleNameBatch.SetTargetRangeItems(0, new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem { Content = "文章", Tag = new Prilarix.Common.KeyValueItem { Key = "-1", Value = "文章" } }
                });
            moduleNameBatch.Grid_Bribevik.Visibility = System.Windows.Visibility.Collapsed;
            moduleNameBatch.JwTextBox_Name.Watermark = "请输入计划组名称";
            moduleNameBatch.SetTargetRangeItems(0, new List<JwComboBoxItem>()
                {
                    new JwComboBoxItem { Content = "文章", Tag = new Prilarix.Common.KeyValueItem { Key = "-1", Value = "文章" } }
                });
            moduleNameBatch.Grid_Bribevik.Visibility = System.Windows.Visibility.Collapsed;
            moduleNameBatch.JwLabel_BatchItem.Content = "选择了" + artileList.Count + "条文章数据";
            // With one row, the name box is prefilled with its text and the single-edit label is
            // used. With several rows, the batch label and title are used.
            if (count == 1)
            {
                moduleNameBatch.JwPlanBox_EditType.ItemsText = "修改";
                moduleNameBatch.JwTextBox_Name.Text = artileList[0].Text;
            }
            else
            {
                moduleNameBatch.JwPlanBox_EditType.ItemsText = "批量修改";
            }
            // The dialog is modal; RefreshData runs after it closes, whether or not anything was
            // submitted.
            ShellWindow.PopupShowDialog(count == 1 ? "修改文章" : "批量修改文章", moduleNameBatch, Window.GetWindow(this));
            this.RefreshData();
        }
        #endregion

        #region 批量设置文章
        private void JwButton_TagSet_Click(object sender, RoutedEventArgs e)
        {
            if (JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>().Count == 0)
            {
                JwMessageBox.Show("请选择要删除的数据!");
                return;
            }
            var moduleSetTag = new Controls.Modules.ModuleSetTags();
            // The dialog is set to the article tag group type.
            moduleSetTag.SetGroupType(QuaveNor.Ellanix.V4.EGroupType.Article);
            moduleSetTag.ClickSubmit += delegate (UserControlPopup.ButtonType a, UserControlPopup b)
            {
                var itemAdd = (b as Controls.Modules.ModuleSetTags).Result.Data;
                var ArticleList = this.JwDataGrid_Article.GetSelectedDataList<MArticleGridItem>();
                // The request carries the chosen tag ids, but the tasks are built from chunks of
                // the selected rows, captured at submit time.
                return WcfService.ClientExecute(delegate
                {
                    return new List<QuaveNor.Ellanix.SelectedIndex<long>>() {
                                 new QuaveNor.Ellanix.SelectedIndex<long>(10, -1L, itemAdd.tagDatas.Select(tag => tag.TagId).ToList())};
                }, item =>
                {
                    var new_list = new List<IProgress>();
                    // Articles are handled in chunks of 1000, with one Progress task per chunk.
                    foreach (var i in Prilarix.Common.ListSplitHelper<MArticleGridItem>.SplitByCount(ArticleList, 1000))
                    {
                        var sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = delegate (Prilarix.Common.Progress p, IProgress parent)
                        {
                            // list1 gathers every tag id now on any row in the chunk, and list2
                            // gathers the chunk's article ids; the HashSets drop duplicates.
                            var list1 = new HashSet<long>();
                            var list2 = new HashSet<long>();
                            foreach (var pre in i)
                            {
                                if (pre.MTags != null)
                                {
                                    foreach (var m in pre.MTags)
                                    {
                                        list1.Add(m.TagId);
                                    }
                                }
                                list2.Add(pre.Id);
                            }
                            // Cover mode first removes each gathered tag from every article in the
                            // chunk. Rows A{1} and B{2} lose tag 1 and tag 2 for both A and B. The
                            // new tags are added afterwards, which replaces the old ones.
                            if (itemAdd.eTagAddType == QuaveNor.Ellanix.V4.ETagAddType.Cover)
                            {
                                foreach (var tagId in list1)
                                {
                                    //删除标签
                                    QuaveNor.Ellanix.V4.Result delResult = QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(new QuaveNor.Ellanix.V4.TagValue.DeleteModel()
                                    {
                                        TagId = tagId,
                                        TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                                        TagValues = list2.Select(pre => pre.ToString()).ToArray()
                                    });

                                    // The matching TagValueDel call runs only after the remote
                                    // delete succeeds; a failure is logged and that tag is
                                    // skipped.
                                    if (delResult.Status != QuaveNor.Ellanix.V4.ResutStatus.Ok)
                                    {
                                        sp.WriteLog(Prilarix.Common.EPlatform.Xiaolu.ToDesc(), string.Empty, string.Empty, delResult.Header.Code.ToString(), delResult.Header.Msg);
                                    }
                                    else
                                    {
                                        QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[] {
                                            new QuaveNor.Ellanix.V4.TagValue.DeleteModel()
                                            {
                                                TagId = tagId,
                                                TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                                                TagValues = list2.Select(pre => pre.ToString()).ToArray()
                                            }
                                        });
                                    }
                                }
                            }
                            //添加或者修改标签
                            if (itemAdd.tagDatas != null && itemAdd.tagDatas.Any())
                            {
                                // Builds one entry for each pair of chosen tag and article, so 2
                                // tags and 3 articles give 6 entries sent in a single AddTagValue
                                // call.
                                var reqList2 = new List<QuaveNor.Ellanix.V4.TagValueType>();
                                foreach (var info in itemAdd.tagDatas)
                                {
                                    foreach (var j in i)
                                    {
                                        reqList2.Add(new QuaveNor.Ellanix.V4.TagValueType()
                                        {
                                            TagGroupId = info.TagGroupId,
                                            TagId = info.TagId,
                                            TagName = info.TagName,
                                            TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                                            PlatformId = 9,
                                            TagValue = j.Id.ToString()
                                        });
                                    }
                                }
                                {
                                    // TagValueAdd receives the same entries, but only after the
                                    // remote add succeeds.
                                    var result2 = QuaveNor.Ellanix.V4.TagValue.AddTagValue(reqList2.ToArray());
                                    if (result2.Status != QuaveNor.Ellanix.V4.ResutStatus.Ok)
                                    {
                                        sp.WriteLog(Prilarix.Common.EPlatform.Xiaolu.ToDesc(), string.Empty, string.Empty, result2.Header.Code.ToString(), result2.Header.Msg);
                                    }
                                    else
                                    {
                                        QuaveNor.Ellanix.V4.TagValue.TagValueAdd(reqList2.ToArray());
                                    }
                                }
                            }
                            return ProgressState.End;
                        };
                        new_list.Add(sp);
                    }
                    return new_list;
                }, typeof(T_Article).Name);
            };
            // Unlike the add and edit handlers, the grid reloads only when the dialog returns
            // true.
            if (ShellWindow.PopupShowDialog("批量设置文章分类", moduleSetTag, Window.GetWindow(this)))
            {
                this.RefreshData();
            }
        }
        #endregion

        #region 添加文章
        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            var articleCreateControl = new ArticleCreateControl();
            articleCreateControl.ClickSubmit += delegate (UserControlPopup.ButtonType a, UserControlPopup b)
            {
                var itemAdd = (b as ArticleCreateControl).Result.Data;
                return WcfService.ClientExecute(delegate
                {
                    return new List<QuaveNor.Ellanix.SelectedIndex<string>>() {
                        new QuaveNor.Ellanix.SelectedIndex<string>(10, -1L, itemAdd.Texts)};
                }, item =>
                {
                    // A single Progress task handles the whole add: text creation and then tag
                    // linking.
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = delegate (Prilarix.Common.Progress p, IProgress parent)
                    {
                        // Existing articles are loaded when the task runs, not when the dialog is
                        // submitted.
                        var artileList = ArticleDataHelper.GetHaveData(null);
                        var texts = artileList.Select(preg => preg.Text);
                        // Texts that already exist as exact matches are skipped. With existing "a"
                        // and input ["a", "b"], only "b" is sent.
                        var list = itemAdd.Texts.FindAll(text => !texts.Contains(text)).ToList();
                        // New texts go to AddText in batches of 20.
                        var slist = Prilarix.Common.ListSplitHelper<string>.SplitByCount(list, 20);
                        var textIds = new List<long>();
                        foreach (var s in slist)
                        {
                            var result = QuaveNor.Ellanix.Material.AddText(s);
                            if (result.status != ResutStatus.Ok)
                            {
                                sp.WriteLog(EPlatform.Xiaolu.ToDesc(), string.Empty, string.Empty, result.head.s.ToString(), result.head.des);
                            }
                            else
                            {
                                // Items with Code 0 add their new Id to textIds; any other Code is
                                // logged along with that item's text.
                                foreach (var pre in result.body)
                                {
                                    if (pre.Code != 0)
                                    {
                                        sp.WriteLog(EPlatform.Xiaolu.ToDesc(), string.Empty, pre.Text, pre.Code.ToString(), pre.Erro);
                                    }
                                    else
                                    {
                                        textIds.Add(pre.Id);
                                    }
                                }
                            }
                        }
                        //添加或者修改标签
                        if (itemAdd.Tags != null && itemAdd.Tags.Any())
                        {

                            var reqList = new List<QuaveNor.Ellanix.V4.TagValueType>();
                            // Input texts that already existed keep their Ids, which are added to
                            // textIds so they get the chosen tags too. Continuing the example, the
                            // Id of "a" is appended.
                            var existsList = itemAdd.Texts.Except(list);
                            if (existsList != null && existsList.Any())
                            {
                                textIds.AddRange(artileList.FindAll(pre => existsList.Contains(pre.Text)).Select(pre => pre.Id));
                            }
                            // Builds one entry for every pair of chosen tag and collected Id.
                            foreach (var tagId in itemAdd.Tags)
                            {
                                foreach (var id in textIds)
                                {
                                    reqList.Add(new QuaveNor.Ellanix.V4.TagValueType()
                                    {
                                        TagId = tagId,
                                        TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                                        TagValue = id.ToString(),
                                        PlatformId = 9
                                    });
                                }
                            }
                            // TagValueAdd below is reached only when AddTagValue reports Ok.
                            var result = QuaveNor.Ellanix.V4.TagValue.AddTagValue(reqList.ToArray());
                            if (result.Status != QuaveNor.Ellanix.V4.ResutStatus.Ok)
                            {
                                sp.WriteLog(EPlatform.Xiaolu.ToDesc(), string.Empty, string.Empty, result.Header.Code.ToString(), result.Header.Msg);
                            }
                            else
                            {
                                QuaveNor.Ellanix.V4.TagValue.TagValueAdd(reqList.ToArray());
                            }
                        }
                        return ProgressState.End;
                    };
                    return sp;
                }, typeof(T_Article).Name);
            };
            // The dialog is modal; the grid reloads after it closes, whether or not anything was
            // submitted.
            ShellWindow.PopupShowDialog("添加文章", articleCreateControl, Window.GetWindow(this));
            this.RefreshData();
        }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据
        /// </summary>
        private MArticleGridItem[] LoadDataSource()
        {
            // Loads every article from ArticleDataHelper, with a null argument, as a new array on
            // each call.
            return ArticleDataHelper.GetHaveData(null).ToArray();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Reloads the grid, which pulls its rows again.
            this.JwDataGrid_Article.ToRefreshData();
        }
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteTag_Click(object sender, RoutedEventArgs e)
        {
            // The article is taken from the row that holds the clicked button, or else from the
            // grid's selected row.
            var articleTags = Prilarix.Baidu.Client.Controls.Utils.FindVisualDataContext<MArticleGridItem>(sender as DependencyObject) ?? JwDataGrid_Article.GetSelectedData() as MArticleGridItem;
            // With no row from the clicked element or from the selection, nothing is deleted.
            if (articleTags == null)
                return;
            // The clicked button's Tag holds the tag id to remove from this one article.
            var tagId = (sender as System.Windows.Controls.Button).Tag.ToLong();
            //删除标签
            var delResult = QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(new QuaveNor.Ellanix.V4.TagValue.DeleteModel()
            {
                TagId = tagId,
                TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                TagValues = new string[] { articleTags.Id.ToString() }
            });

            //清除缓存
            if (delResult.Status == QuaveNor.Ellanix.V4.ResutStatus.Ok)
            {
                QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[] {
                    new QuaveNor.Ellanix.V4.TagValue.DeleteModel()
                    {
                        TagId = tagId,
                        TagType = QuaveNor.Ellanix.V4.ETagType.Article,
                        TagValues = new string[] { articleTags.Id.ToString() }
                    }
                });
            }
            // The grid reloads whether or not the remote delete succeeded; a failed delete is not
            // logged here.
            this.RefreshData();
        }
        #endregion
    }
}
