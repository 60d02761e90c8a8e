/*
 * Lets the user search the Kuaishou backend for keywords or apps by name and pick rows from a
 * results grid to hand back to the hosting popup as key/value items. InitList must run first: it
 * stores the account and query mode, builds the grid columns for that mode and hooks the grid's
 * data callback. A query click validates the trimmed text, disables the button and runs the lookup
 * on a worker thread. That thread fills the shared Items list, then marshals back to the UI to
 * refresh the grid and re-enable the button. GetValue turns the selected rows into the result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using log4net;
using KeywordList = QuaveNor.Kuaishou.Model.KeywordList;
using KeywordInfo = QuaveNor.Kuaishou.Model.KeywordInfo;
using EKeywordQueryType = QuaveNor.Kuaishou.EKeywordQueryType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleBehaviorKeyword.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBehaviorKeyword : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Text for the search box's watermark. InitList copies it to the box once, so setting it
        /// after InitList does not reach the box.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(ModuleBehaviorKeyword), new PropertyMetadata(string.Empty));
        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        /// <summary>
        /// Chooses the column layout, the backend call and the validation message. Any value other
        /// than Keyword gets the app layout and the app lookup.
        /// </summary>
        private EQueryType _QueryType;
        public EQueryType QueryType
        {
            get => _QueryType;
            set => _QueryType = value;
        }

        /// <summary>
        /// Account id passed to both backend lookups, set by InitList.
        /// </summary>
        private long _AccId = 0;
        public long AccId
        {
            get => _AccId;
            set => _AccId = value;
        }

        /// <summary>
        /// Trimmed search text captured on each click, so whitespace-only input is treated as
        /// empty.
        /// </summary>
        private string _Word = null;
        private string Word
        {
            get => _Word;
            set => _Word = value;
        }

        /// <summary>
        /// Holds the latest query's rows; written by the worker thread and read by the grid through
        /// LoadDataSource.
        /// </summary>
        private List<GridQueryItem> _Items = new List<GridQueryItem>();
        private List<GridQueryItem> Items
        {
            get => _Items;
            set => _Items = value;
        }
        public ModuleBehaviorKeyword() : base()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            this.JwButton_Query.Click += JwButton_Query_Click;
        }
        /// <summary>
        /// Must be called before the first query; otherwise AccId is 0, QueryType is the enum
        /// default and the grid has no data source.
        /// </summary>
        public void InitList(long aAccId, EQueryType aQueryType)
        {
            this.JwTextBox_Word.Watermark = this.Watermark;

            this.AccId = aAccId;
            this.QueryType = aQueryType;

            List<ExGridMemColumn> columns = new List<ExGridMemColumn>();
            // Keyword mode sorts by name descending; app mode has two columns and sorts on the
            // second.
            if (this.QueryType == EQueryType.Keyword)
            {
                columns.Add(new ExGridMemColumn("Name", "COL_NAME", ExTemplateType.Text, true, new ExGridMemSortText()));
                this.ExGrid_Result.InitDataGrid(columns, new JwDataGridColumnSort("COL_NAME", ListSortDirection.Descending));
            }
            else
            {
                columns.Add(new ExGridMemColumn("AppId", "COL_NAME", ExTemplateType.Text, true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn("AppName", "COL_DATE1", ExTemplateType.DateTime, true, new ExGridMemSortText()));
                this.ExGrid_Result.InitDataGrid(columns, new JwDataGridColumnSort("COL_DATE1", ListSortDirection.Descending));
            }

            this.ExGrid_Result.LoadDataSource = LoadDataSource;
        }

        #region JwButton_Query

        /// <summary>
        /// The button stays disabled until the finally block in InitDataSourceDataEx re-enables it,
        /// which blocks overlapping queries.
        /// </summary>
        private void JwButton_Query_Click(object sender, RoutedEventArgs e)
        {
            this.Word = this.JwTextBox_Word.Text.Trim();
            if (!CheckQuery())
                return;

            this.JwButton_Query.IsEnabled = false;
            this.MyJwLoading.DelayShow();
            // The lookup runs off the UI thread, so every control update inside it goes through
            // InvokeHelper.
            ThreadPoolHelper.Work(() => { InitDataSourceDataEx(); }, "");
        }

        #endregion

        #region InitDataSourceDataEx
        /// <summary>
        /// InitDataSourceDataEx
        /// </summary>
        private void InitDataSourceDataEx()
        {
            try
            {
                // Both branches follow the same steps: call the backend, show the message and stop
                // on a non-success status, otherwise rebuild Items.
                if (this.QueryType == EQueryType.Keyword)
                {
                    var _Result = Tool.ListKeyword(this.AccId, new KeywordList()
                    {
                        QueryStr = this.Word,
                        Type = EKeywordQueryType.Name,
                    });
                    // Returning here skips clearing Items, so the grid refresh in finally shows
                    // the previous results next to the error text.
                    if (_Result.Status != EStatus.Success)
                    {
                        InvokeHelper.Invoke(this, () =>
                        {
                            this.JwTextBlock_Error.Text = _Result.Message;
                        }, "");
                        return;
                    }

                    this.Items.Clear();
                    // A null or empty Datas array leaves Items cleared, so the grid shows no rows.
                    if (_Result.Datas != null && _Result.Datas.Length > 0)
                    {
                        foreach (KeywordInfo app in _Result.Datas)
                        {
                            // Only keyword rows carry Count; app rows leave it at its default.
                            GridQueryItem uit = new GridQueryItem()
                            {
                                Id = app.Id,
                                Name = app.Name,
                                Count = app.Count,
                            };
                            this.Items.Add(uit);
                        }
                    }
                }
                else
                {
                    var _Result = Tool.ListApp(this.AccId, this.Word);
                    if (_Result.Status != EStatus.Success)
                    {
                        InvokeHelper.Invoke(this, () =>
                        {
                            this.JwTextBlock_Error.Text = _Result.Message;
                        }, "");
                        return;
                    }

                    this.Items.Clear();
                    if (_Result.Datas != null && _Result.Datas.Length > 0)
                    {
                        foreach (AppInfo app in _Result.Datas)
                        {
                            GridQueryItem uit = new GridQueryItem()
                            {
                                Id = app.AppId,
                                Name = app.AppName,
                            };
                            this.Items.Add(uit);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwButton_Query_Click", ex);
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so the loading
                // indicator is always ended and the button re-enabled.
                InvokeHelper.Invoke(this, () =>
                {
                    this.ExGrid_Result.ToRefreshData();
                    this.JwButton_Query.IsEnabled = true;
                    this.MyJwLoading.EndShow();
                }, "");
            }
        }
        #endregion

        #region LoadDataSource

        /// <summary>
        /// Gives the grid a copy of Items so it never holds the list the worker thread rebuilds.
        /// </summary>
        private GridQueryItem[] LoadDataSource()
        {
            return this.Items.ToArray();
        }

        #endregion

        #region CheckQuery

        /// <summary>
        /// Checks run on the UI thread before the worker starts. For example, with Keyword mode and
        /// "  " typed, Word becomes "" and the keyword prompt is shown. Any other QueryType value
        /// passes unchecked.
        /// </summary>
        private bool CheckQuery()
        {
            switch (this.QueryType)
            {
                case EQueryType.Keyword:
                    {
                        if (string.IsNullOrEmpty(this.Word))
                        {
                            this.JwTextBlock_Error.Text = "请输入关键词名称！";
                            return false;
                        }
                        break;
                    }
                case EQueryType.App:
                    {
                        if (string.IsNullOrEmpty(this.Word))
                        {
                            this.JwTextBlock_Error.Text = "请输入应用名称！";
                            return false;
                        }
                        break;
                    }
            }

            return true;
        }

        #endregion

        #region IResult

        public Result<List<KeyValueItem>> Result { get; private set; } = new Result<List<KeyValueItem>>();

        /// <summary>
        /// Builds items only from the rows selected in the grid. If nothing is selected, the list
        /// is empty but still returned as a success.
        /// </summary>
        public Result<List<KeyValueItem>> GetValue()
        {
            List<KeyValueItem> list = new List<KeyValueItem>();

            var selecteds = this.ExGrid_Result.GetSelectedDataList<GridQueryItem>();
            foreach (var item in selecteds)
            {
                list.Add(new KeyValueItem
                {
                    Key = item.Id.ToString(),
                    Value = item.Name,
                    Tag = EBehaviorType.Keyword,
                });
            }

            return this.Result.Success(list);
        }

        public void SetValue(List<KeyValueItem> data)
        {
        }

        /// <summary>
        /// Entry point the popup base uses to collect this control's result. It just delegates to
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion
    }
}
