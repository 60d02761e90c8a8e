/*
 * A popup control that collects behaviour-interest targeting in one of three modes: ticking
 * entries in a category tree, picking keywords from a searchable grid, or typing keywords one per
 * line. Initialisation loads the category tree into the union box, fetching it from the API when
 * the caller passes none. It also sets up the keyword grid, whose loader queries the API with the
 * current search word. The option group switches which of the three panels is visible, and
 * GetValue, also reached through ResultFilter, reads from whichever mode is selected. Manual mode
 * is validated by checkKeyword, which records duplicate line indices in error_Position; these
 * drive the clickable error links and the clear-errors button.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using QuaveNor.Feed.Qianchuan;
using System.Windows.Media;
using Prilarix.QianChuan.Client.Controls.Target.Models.GridItem;
using Prilarix.ExControl;
using ToolsInterestActionCategory = QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// TAction.xaml 的交互逻辑
    /// </summary>
    public partial class TAction : UserControlPopup, QianChuan.Client.Controls.Interface.IResultFilter<List<ActionInterestData>>
    {
        /// <summary>
        /// Account id saved during initialisation and reused by the grid loader, so every keyword
        /// query goes to the same account.
        /// </summary>
        private long aId = 0;

        /// <summary>
        /// Zero-based indices of manual input lines that repeat an earlier line; checkKeyword
        /// rebuilds this array on each run, and JwButton_ClearError_Click deletes exactly these
        /// lines.
        /// </summary>
        private int[] error_Position;

        /// <summary>
        /// keys are category keys to preselect; when category is null or empty, the category tree
        /// is fetched for the given account, scenes and day range instead.
        /// </summary>
        public TAction(long accountId, EActionScene[] aScenes, int day,string[] keys, ToolsInterestActionCategory[] category = null)
        {
            InitializeComponent();
            InitTAction(accountId,  aScenes,  day, keys, category);
        }

        /// <summary>
        /// State is reset before any API call, so the fields are non-null even if a call below
        /// throws; any exception is logged and swallowed, which can leave later steps such as event
        /// wiring undone.
        /// </summary>
        private  void InitTAction(long accountId, EActionScene[] aScenes, int day,string[] categorys, ToolsInterestActionCategory[] category = null)
        {
            keyword = "";
            error_Position = new int[] { };
            manual_data_dic = new Dictionary<string, string>();
            try
            {
                aId = accountId;
                // The API is queried only when the caller supplied no categories, using the same
                // account, day range and scenes as the keyword search.
                if (category == null || category.Length == 0)
                {
                    var cateT = Tools.ListInterestActionActionCategory(accountId,new ToolsInterestActionInterestCategory()
                    {
                        AccountId = accountId,
                        ActionDays = day,
                        ActionScene = aScenes.ToList().ToArray()
                    });
                    // A null response or empty data becomes an empty array, so the tree is built
                    // from an empty list.
                    if (cateT == null ||cateT.Datas == null ||  cateT.Datas.Length == 0)
                    {
                        category = new ToolsInterestActionCategory[0];
                    }
                    else
                    {
                        category = cateT.Datas;
                    }
                }
                // The nested categories are flattened into parent-linked items, with top-level
                // entries getting a null parent.
                JwUnionBox_Add_Category.SetDataSource(BuildCategoryItems(
               category, null));
                // Preselection runs after the data source is set, so the keys refer to items
                // already loaded.
                if (categorys != null)
                {
                    JwUnionBox_Add_Category.SetSelectedKeys(categorys);
                }

                var gridMemColumn = new List<ExGridMemColumn>();

                // The two columns display the Name and Num properties of GridKeywordItem rows.
                gridMemColumn.Add(new ExGridMemColumn("Name", "关键词", ExTemplateType.TextBox, true, new ExGridMemSortText(), null ,null, 200));
                gridMemColumn.Add(new ExGridMemColumn("Num", "关键词热度", ExTemplateType.Text, true, new ExGridMemSortText(), null, null, 200));

                this.JwDataGrid_Add_Keyword.InitDataGrid(gridMemColumn);

                // The grid calls this loader on each refresh; with no search word it returns null
                // without calling the API, so the grid stays empty until the first search.
                JwDataGrid_Add_Keyword.LoadDataSource = delegate ()
                {
                    if (string.IsNullOrEmpty(keyword))
                    {
                        return null;
                    }

                    // The query combines the day range and scenes captured at initialisation with
                    // the current search word.
                    var apiResult = Tools.ListInterestActionActionKeyword(aId,new ToolsInterestActionActionKeyword()
                    {
                        AccountId = aId,
                        ActionDays = day,
                        ActionScene = aScenes.ToList().ToArray(),
                        QueryWords = keyword
                    });

                    if (apiResult != null && apiResult.Datas != null)
                    {
                        // API items are mapped to grid rows; Id is kept because GetValue later
                        // turns it into the result key.
                        var returnValue = apiResult.Datas.Select(p => new GridKeywordItem()
                        {
                            Id = p.Id,
                            Name = p.Name,
                            Num = p.Num
                        }).ToArray();
                        return returnValue;
                    }

                    return null;

                };

                this.JwGroupBox_Action_Option.Selected += JwGroupBox_Action_Option_Selected;
                // The four buttons pass levels 0 to 3 to the category box's level selection.
                this.JwButton_All_0.Click += JwButton_All_0_Click;
                this.JwButton_All_1.Click += JwButton_All_1_Click;
                this.JwButton_All_2.Click += JwButton_All_2_Click;
                this.JwButton_All_3.Click += JwButton_All_3_Click;
                // Any edit of the manual text hides the error label and panel, so duplicate
                // markers from an earlier check do not linger.
                this.JwTextBoxRich_Manual.TextChanged += JwTextBoxRich_Manual_TextChanged;
                JwButton_ClearError.Click += JwButton_ClearError_Click;
                // A search stores the word in keyword before refreshing, because the grid loader
                // above reads that field.
                this.JwTextBoxSearch_QueryWord.SearchEvent = delegate (string querWord)
                {
                    keyword = querWord;
                    this.JwDataGrid_Add_Keyword.ToRefreshData();
                };
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("init TAction fail", ex);
            }
        }
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.JwUnionBox_Add_Category.SetLevelSelected(0);
        }
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.JwUnionBox_Add_Category.SetLevelSelected(1);
        }
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.JwUnionBox_Add_Category.SetLevelSelected(2);
        }
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            this.JwUnionBox_Add_Category.SetLevelSelected(3);
        }
        private void SideBarError_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the zero-based line index set by checkKeyword; clicks from any other
            // sender or tag type are ignored.
            if (!(sender is JwButton btn) || !(btn.Tag is int linePosition))
            {
                return;
            }
            this.JwTextBoxRich_Manual.ScrollToLine(linePosition);
        }
        private void JwButton_ClearError_Click(object sender, RoutedEventArgs e)
        {
            // The text is rebuilt without the recorded duplicate lines and joined with CRLF.
            // Example: lines a, b, a with error_Position {2} become "a\r\nb"; the first occurrence
            // survives because only later repeats are recorded.
            var lines = JwTextBoxRich_Manual.GetLinesText(false);
            var newLines = new List<string>();
            for (int i = 0; i < lines.Count; i++)
            {
                if (!error_Position.Contains(i))
                {
                    newLines.Add(lines[i]);
                }
            }
            this.JwTextBoxRich_Manual.Text = string.Join("\r\n", newLines);
            StackPanel_Error.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Key "0" shows the category tree, "1" the keyword grid and "2" the manual input; these
        /// match the integer cases in GetValue. Any other key leaves the visibility unchanged.
        /// </summary>
        private void JwGroupBox_Action_Option_Selected(KeyValueItem obj)
        {
            var key = obj.Key;
            switch (key)
            {
                case "0":
                    this.JwUnionBox_Add_Category.Visibility = Visibility.Visible;
                    this.Grid_Add_Keyword.Visibility = Visibility.Collapsed;
                    this.Grid_Input.Visibility = Visibility.Collapsed;
                    break;
                case "1":
                    this.JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
                    this.Grid_Add_Keyword.Visibility = Visibility.Visible;
                    this.Grid_Input.Visibility = Visibility.Collapsed;
                    break;
                case "2":
                    this.JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
                    this.Grid_Add_Keyword.Visibility = Visibility.Collapsed;
                    this.Grid_Input.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each panel is hidden only if it is currently not collapsed.
        /// </summary>
        private void JwTextBoxRich_Manual_TextChanged(object sender, EventArgs e)
        {
            if (this.JwLabel_Error.Visibility != Visibility.Collapsed)
            {
                this.JwLabel_Error.Visibility = Visibility.Collapsed;
            }
            if (this.StackPanel_Error.Visibility != Visibility.Collapsed)
            {
                this.StackPanel_Error.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Current search word for the keyword grid, set by the search box and read by the grid
        /// loader.
        /// </summary>
        private string keyword;
        private Dictionary<string, string> manual_data_dic;

        /// <summary>
        /// A single Result instance that GetValue returns on every call through Success or Fail.
        /// </summary>
        public QianChuan.Client.Controls.Models.Result<List<ActionInterestData>> Result { get; private set; } = new Client.Controls.Models.Result<List<ActionInterestData>>();

        /// <summary>
        /// The result's content depends on the selected option key read as an int; each handled
        /// case returns a list with one ActionInterestData entry.
        /// </summary>
        public Client.Controls.Models.Result<List<ActionInterestData>> GetValue()
        {
            var selectKey = JwGroupBox_Action_Option.GetSelectedKey<int>();
            switch (selectKey)
            {
                case 0:
                    return Result.Success(new List<ActionInterestData>() {
                            new ActionInterestData()
                            {
                                // Category mode returns each selected item's key and name, with
                                // its Tag, set from the category's Num, converted to a string.
                                AIWordType = EActionInterestWordType.Category,
                                KvWords = this.JwUnionBox_Add_Category.GetSelectedItems(-1).Select(p => new KeyValueItem()
                                {
                                    Key = p.Key,
                                    Value = p.Value,
                                    Tag = p.Tag.ToString()
                                }).ToList()
                            }
                        });
                case 1:
                    return Result.Success(new List<ActionInterestData>() {
                            new ActionInterestData()
                            {
                                // Grid mode returns each checked row's Id as the key, the keyword
                                // as the value and its Num as the tag.
                                AIWordType = EActionInterestWordType.Keyword,
                                KvWords = this.JwDataGrid_Add_Keyword.GetSelectedDataList<GridKeywordItem>().Select(p => new KeyValueItem()
                                {
                                    Key = p.Id.ToString(),
                                    Value = p.Name,
                                    Tag = p.Num
                                }).ToList()
                            }
                        });
                case 2:
                    // Manual mode is validated first; on failure checkKeyword has already shown
                    // the error UI, and a failed result is returned.
                    if (!this.checkKeyword())
                    {
                        return Result.Fail();
                    }
                    return Result.Success(
                        new List<ActionInterestData>() {
                            new ActionInterestData()
                            {
                                // Words come from manual_data_dic, and a null dictionary yields an
                                // empty list; each entry's Tag holds the whole key-value pair.
                                AIWordType = EActionInterestWordType.Keyword,
                                KvWords = manual_data_dic == null ?new List<KeyValueItem>() :this.manual_data_dic.Select(p => new KeyValueItem()
                                {
                                    Key = p.Key,
                                    Value = p.Value,
                                    Tag = p
                                }).ToList()
                            }
                        });
                default:
                    break;
            }
            // An unhandled selection key still reports success, with null data.
            return Result.Success(null);
        }

        public void SetValue(List<ActionInterestData> data)
        {


        }

        /// <summary>
        /// The popup's result filter delegates to GetValue, so manual-mode validation runs when the
        /// result is collected.
        /// </summary>
        public override QianChuan.Client.Controls.Interface.IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Returns true only when the manual text has at least one line and no non-empty line
        /// repeats an earlier one; every run first clears the error label, error panel and links
        /// from the previous check.
        /// </summary>
        public bool checkKeyword()
        {
            JwLabel_Error.Visibility = Visibility.Collapsed;
            StackPanel_Error.Visibility = Visibility.Collapsed;
            WrapPanel_ErrLines.Children.Clear();
            var lines = JwTextBoxRich_Manual.GetLinesText(false);
            if (lines == null || lines.Count <= 0)
            {
                JwLabel_Error.Content = "关键词为空";
                JwLabel_Error.Visibility = Visibility.Visible;
                return false;
            }
            // error_Position is reset before scanning, so it reflects only the current text.
            error_Position = new int[] { };
            HashSet<string> existSet = new HashSet<string>();
            // Empty lines are skipped; a line's first occurrence goes into the set and each later
            // exact repeat is recorded. The comparison is case-sensitive. Example: lines a, "", a,
            // a give error_Position {2, 3}.
            for (int i = 0; i < lines.Count; i++)
            {
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    if (existSet.Contains(lines[i]))
                    {
                        error_Position = error_Position.Append(i).ToArray();
                    }
                    else
                    {
                        existSet.Add(lines[i]);
                    }
                }
            }
            var errorStr = "";
            if (error_Position.Length > 0)
            {
                errorStr = "关键词重复于第{0}行：";
            }
            if (error_Position.Length > 0)
            {
                // A red header label goes first, followed by one link per duplicate line.
                var _Label = new JwLabel()
                {
                    Content = errorStr,
                    Foreground = Brushes.Red
                };
                WrapPanel_ErrLines.Children.Add(_Label);
                // Each link shows the one-based line number, with a comma after every link but the
                // last; {2, 3} displays as "3," then "4". The zero-based index is kept in Tag for
                // scrolling.
                for (int i = 0; i < error_Position.Length; i++)
                {
                    var errorBtn = new JwButton()
                    {
                        Content = string.Format("{0}{1}", error_Position[i] + 1, i < error_Position.Length - 1 ? ',' : '\0'),
                        Tag = error_Position[i],
                        SetStyle = JwButtonStyleTag.Link
                    };
                    // Clicking a link scrolls the manual text box to that duplicate line.
                    errorBtn.Click += SideBarError_Click;
                    WrapPanel_ErrLines.Children.Add(errorBtn);
                }
                StackPanel_Error.Visibility = Visibility.Visible;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Flattens the category tree depth-first, adding each node before its descendants, with
        /// each child's Parent set to its parent's Id string. A null collection returns an empty
        /// list, which also ends the recursion at nodes without children. Example: A(1) with child
        /// B(2) gives [1 with parent null, 2 with parent "1"].
        /// </summary>
        private List<KeyValueUnionItem> BuildCategoryItems(IEnumerable<ToolsInterestActionCategory> categories, string parentId = null)
        {
            if (categories == null)
            {
                return new List<KeyValueUnionItem>();
            }
            var result = new List<KeyValueUnionItem>();
            foreach (var category in categories)
            {
                result.Add(new KeyValueUnionItem()
                {
                    Key = category.Id.ToString(),
                    Parent = parentId,
                    Value = category.Name,
                    Tag = category.Num
                });
                result.AddRange(BuildCategoryItems(category.Children, category.Id.ToString()));
            }
            return result;
        }
    }
}
