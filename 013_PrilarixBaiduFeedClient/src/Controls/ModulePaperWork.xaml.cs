/*
 * Shows a popup grid of articles so the user can pick one or more, and hands the picks back as a
 * result. The constructor sets up two grid columns and gives the grid LoadDataSource as its data
 * callback. The first call to that callback reads every article and its tag ids from the database
 * and keeps them in a list. Later refreshes only filter that list by the search text. A selection
 * can be preset by one id or by a list of articles, using the Id as a string key. ResultFilter
 * returns the current selection wrapped in a successful Result.
 */
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using XiaoLu = Prilarix.Data.V3.MainDatabase;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModulePaperWork : UserControlPopup
    {
        public long AccId { get; set; }
        /// <summary>
        /// Holds the last text from the search box; when it is null or empty, every cached article
        /// is shown.
        /// </summary>
        private string _searchText { get; set; }

        /// <summary>
        /// 数据模板文件列表
        /// </summary>
        private List<ModuleArctile> modules = null;

        public ModulePaperWork(DataGridSelectionMode selectMode)
        {
            // Result is created before the grid is set up, so GetValue and ResultFilter can use it
            // as soon as the popup exists.
            Result = new Result<List<ModuleArctile>>();
            InitializeComponent();
            SetValue(selectMode);

        }

        private void LoadModules(DataGridSelectionMode selectMode, object value = null)
        {
            try
            {
                List<ExGridMemColumn> exGridMemColumns = new List<ExGridMemColumn>();
                exGridMemColumns.Add(new ExGridMemColumn("ArticleName", "稿件名称", ExTemplateType.Text, true,
                new ExGridMemSortDigit(), null, null, 350));
                exGridMemColumns.Add(new ExGridMemColumn("VLabel", "标签", ExTemplateType.Text, true,
                new ExGridMemSortText(), null, null, 210));
                //初始化
                MyExGrid.SelectionMode = selectMode;
                MyExGrid.InitDataGrid(exGridMemColumns);
                MyExGrid.LoadDataSource = LoadDataSource;
                MyExGrid.ToRefreshData();
                // Only a boxed long preselects a row; its key is the id's decimal text, so 42
                // becomes "42", the same key form that SetValue(list) uses.
                if (value is long)
                {
                    this.MyExGrid.SetSelectedKeys(new string[] { ((long)value).ToString() });
                }
                // Each search stores the text and refreshes the grid, which calls LoadDataSource
                // again and filters the cached list without a new database read.
                JwTextBoxSearch_Search_QueryWord.SearchEvent = (text) =>
                {
                    this._searchText = text;
                    this.MyExGrid.ToRefreshData();
                };
            }
            catch (Exception ex)
            {
                log.Error(nameof(LoadModules), ex);
            }
        }

        private ModuleArctile[] LoadDataSource()
        {
            // The cache is filled once and never cleared here, so a later SetValue or search still
            // shows the rows from the first load.
            if (this.modules == null)
            {
                this.modules = GetAllData();
            }
            if(string.IsNullOrEmpty(this._searchText))
            {
                return this.modules.ToArray();
            }
            // Uses a case-sensitive substring test on either the article name or the label's text.
            return this.modules.FindAll(x => x.ArticleName.Contains(this._searchText) || x.VLabel.ToString().Contains(this._searchText)).ToArray();
        }

        private List<ModuleArctile> GetAllData()
        {
            var data = XiaoLu.Article
                    .Select(XiaoLu.Article.Text,
                            XiaoLu.Article.Id)
                    .ExecuteDataReader(XiaoLu.GetDBIndex());
            var models = new List<ModuleArctile>();
            foreach (var row in data.Read())
            {
                models.Add(new ModuleArctile()
                {
                    Id = (long)row[XiaoLu.Article.Id],
                    ArticleName = (string)row[XiaoLu.Article.Text],
                    Tags = new List<long>()
                });
            }
            // Reads the tags with one query per article, so 50 articles cost 51 queries in all.
            foreach (var model in models)
            {
                var cmd = XiaoLu.ArticleTagRelation.Select(XiaoLu.ArticleTagRelation.TagId);

                cmd.WhereBuilder = XiaoLu.ArticleTagRelation.ArticleId == model.Id;
                foreach (var row in cmd.ExecuteDataReader(XiaoLu.GetDBIndex()).Read())
                {
                    model.Tags.Add((long)row[XiaoLu.ArticleTagRelation.TagId]);
                }
            }
            return models;
        }

        public void SetValue(DataGridSelectionMode selectMode = DataGridSelectionMode.Single, object value = null)
        {
            LoadModules(selectMode, value);
        }

        public Result<List<ModuleArctile>> Result { get; private set; }

        public Result<List<ModuleArctile>> GetValue()
        {

            return Result.Success(this.MyExGrid.GetSelectedDataList<ModuleArctile>());
        }


        public void SetValue(List<ModuleArctile> data)
        {
            // The returned array is discarded; the call only makes sure the cache is loaded before
            // keys are selected.
            LoadDataSource();
            this.MyExGrid.SetSelectedKeys(data.Select(x => x.Id.ToString()).ToArray());
        }


        /// <summary>
        /// 重写方法:获取数据
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
