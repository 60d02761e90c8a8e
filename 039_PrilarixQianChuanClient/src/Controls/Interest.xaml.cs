/*
 * Lets the user pick interest words for an account in one of three ways: categories from a tree,
 * keywords returned by a search query, or lines typed by hand. The constructor sets the shared
 * fields, then InitData loads the category tree into the union box, gives the keyword grid a
 * loader that reads QueryWord, and wires the buttons and text events. checkKeyword records
 * duplicate manual lines in ErrLines and shows clickable line links; the clear-error button later
 * removes exactly those lines. GetValue builds the result from the option currently chosen in the
 * group box.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Models.GridItem;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Keyword = QuaveNor.Model.Keywrod;
using System.Data;
using System.Windows.Interop;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using ToolsInterestActionCategory = QuaveNor.Model.ToolsInterestActionCategory;

namespace Prilarix.QianChuan.Client.Controls
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// 关键词组选择
    /// </summary>
    public partial class Interest : UserControlPopup, IResultFilter<List<ActionInterestData>>
    {
        private long accountId;
        /// <summary>
        /// Current search text for the keyword grid; the grid loader returns null while it is null
        /// or empty, so the grid stays empty until a search is run.
        /// </summary>
        private string QueryWord;
        /// <summary>
        /// Zero-based indexes of duplicate manual lines, filled by checkKeyword and read by the
        /// clear-error handler, so clearing only removes what the last check found.
        /// </summary>
        private List<int> ErrLines;
        /// <summary>
        /// Read by the manual-input branch of GetValue, where each entry becomes one result word.
        /// </summary>
        private Dictionary<string, string> RemoveWord;

        public Result<List<ActionInterestData>> Result { get; private set; }

        /// <summary>
        /// The fields are set before InitData runs because the handlers it wires read ErrLines,
        /// QueryWord and the error panels.
        /// </summary>
        public Interest(long accountId, string[] keys,ToolsInterestActionCategory[] categorys = null)
        {
            QueryWord = string.Empty;
            ErrLines = new List<int>();
            RemoveWord = new Dictionary<string, string>();
            Result = new Result<List<ActionInterestData>>();
            InitializeComponent();
            InitData(accountId, keys, categorys);
        }

        /// <summary>
        /// 直接库词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keys"></param>
        /// <param name="categorys"></param>
        private void InitData(long accountId, string[] keys, ToolsInterestActionCategory[] categorys = null)
        {
            // Any failure here, including a failed category request, is only logged, so the popup
            // can open with part of its controls unset.
            try
            {
                this.accountId = accountId;
                // Without supplied categories, the tree is fetched for this account before the
                // union box is filled.
                if (categorys == null)
                {
                    categorys = QuaveNor.Feed.Qianchuan.Tools.ListInterestActionInterestCategory(accountId).Datas;
                }

                //设置常用词选择器
                JwUnionBox_Add_Category.SetDataSource(ConvertTreeToUnion(categorys));
                // A null key array becomes an empty one, so nothing is preselected.
                JwUnionBox_Add_Category.SetSelectedKeys(keys ?? new string[0]);

                #region 手动添加词初始化

                //数据表格设置
                List<ExGridMemColumn> MemColumns = new List<ExGridMemColumn>()
                {
                    new ExGridMemColumn("Name", "关键词", ExTemplateType.Text, true, new ExGridMemSortText(), null, null, 200, null),
                    new ExGridMemColumn("Num", "搜索量", ExTemplateType.Numeber, true, new ExGridMemSortText(), null, null, 200, null),
                };

                //初始化表格
                JwDataGrid_Add_Keyword.InitDataGrid(MemColumns, null);
                // Called each time the grid refreshes; it sends the current QueryWord with the
                // account id and maps each returned keyword to a grid row with Id, Name and Num.
                JwDataGrid_Add_Keyword.LoadDataSource = () =>
                {
                    if (string.IsNullOrEmpty(QueryWord))
                    {
                        return null;
                    }

                    ReturnArray<Keyword> ra = QuaveNor.Feed.Qianchuan.Tools.ListInterestActionInterestKeyword(accountId, new ToolsInterestActionInterestKeyword()
                    {
                        AccountId = accountId,
                        QueryWords = QueryWord
                    });

                    // A response without data yields null, the same as an empty query.
                    if (ra.Datas != null)
                    {
                        return ra.Datas.Select((e) =>
                        {
                            return new GridKeywordItem()
                            {
                                Id = e.Id,
                                Name = e.Name,
                                Num = e.Num
                            };
                        }).ToArray();
                    }

                    return null;
                };

                #endregion

                #region 手动导入词初始化

                //设置历史词组合
                JwGroupBox_Interest_Option.Selected += JwGroupBox_Interest_SelectedEvent;

                //常用词列表
                JwButton_All_0.Click += JwButton_All_0_Click;

                // Each of the four buttons passes its own level index, 0 to 3, to the union box's
                // SetLevelSelected.
                JwButton_All_1.Click += JwButton_All_1_Click;
                JwButton_All_2.Click += JwButton_All_2_Click;
                JwButton_All_3.Click += JwButton_All_3_Click;

                //清空报错事件
                JwButton_ClearError.Click += JwButton_ClearError_Click;

                // Editing the manual text hides any earlier error message.
                JwTextBoxRich_Manual.TextChanged += JwTextBoxRich_Manual_TextChanged;

                #endregion

                // QueryWord must be stored before the refresh, because the grid loader reads the
                // field and not the search argument.
                JwTextBoxSearch_QueryWord.SearchEvent = (QW) =>
                {
                    QueryWord = QW;
                    JwDataGrid_Add_Keyword.ToRefreshData();
                };
            }
            catch (Exception ex)
            {
                // Only logged; the caller is not told that setup failed.
                LogHelper.Error("初始化设置关键词失败！",ex);
            }
        }

        #region 设置历史词组

        /// <summary>
        /// 关键词组历史选择
        /// </summary>
        /// <param name="kv"></param>
        private void JwGroupBox_Interest_SelectedEvent(KeyValueItem kv)
        {
            // Shows one of the three input areas for option keys "1", "2" and "3"; any other key
            // leaves visibility unchanged.
            string Interest_Option_Key = kv.Key;
            switch (Interest_Option_Key)
            {
                case "1":
                    JwUnionBox_Add_Category.Visibility = Visibility.Visible;
                    this.Grid_Add_Keyword.Visibility = System.Windows.Visibility.Collapsed;
                    this.Grid_Input.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case "2":
                    JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
                    this.Grid_Add_Keyword.Visibility = System.Windows.Visibility.Visible;
                    this.Grid_Input.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case "3":
                    JwUnionBox_Add_Category.Visibility = Visibility.Collapsed;
                    this.Grid_Add_Keyword.Visibility = System.Windows.Visibility.Collapsed;
                    this.Grid_Input.Visibility = System.Windows.Visibility.Visible;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Selects the level 0 items in the category union box.
        /// </summary>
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

        /// <summary>
        /// The Tag of each error link holds the zero-based line index set in checkKeyword, and it
        /// is used as-is to scroll the text box.
        /// </summary>
        private void JwButton_ErrorLine_Click(object sender, RoutedEventArgs e)
        {
            if (sender is JwButton jwb)
            {
                if (jwb.Tag is int line)
                {
                    JwTextBoxRich_Manual.ScrollToLine(line);
                }

            }
        }

        #endregion

        #region 手动添加词

        /// <summary>
        /// Keeps every line whose index is not in ErrLines; for lines "a","b","a","a" the check
        /// stored 2 and 3, so "a","b" remain. Blank lines were never marked, so they stay.
        /// </summary>
        private void JwButton_ClearError_Click(object sender, RoutedEventArgs e)
        {
            List<string> Lines = JwTextBoxRich_Manual.GetLinesText();
            List<string> ValidLines = new List<string>();

            for (int i = 0; i < Lines.Count; i++)
            {
                if (!ErrLines.Contains(i))
                {
                    ValidLines.Add(Lines[i]);
                }
            }

            // Setting Text raises the text-changed handler, which also hides the error panels.
            JwTextBoxRich_Manual.Text = string.Join("\r\n", ValidLines);

            this.StackPanel_Error.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region 获取结果

        /// <summary>
        /// 获取所选的兴趣关键词
        /// </summary>
        /// <returns></returns>
        public Result<List<ActionInterestData>> GetValue()
        {
            // The group box key is read as an int: 0 uses the category box, 1 the keyword grid, 2
            // the manual input; any other key returns success with null.
            int SelType = this.JwGroupBox_Interest_Option.GetSelectedKey<int>();
            switch (SelType)
            {
                // Each selected category keeps its id as Key, its name as Value and its Num from
                // ConvertTreeToUnion, as a string, in Tag.
                case 0:
                    return Result.Success(new List<ActionInterestData>() { new ActionInterestData()
                    {
                        AIWordType = EActionInterestWordType.Category,
                        KvWords = this.JwUnionBox_Add_Category.GetSelectedItems().Select((e) =>
                        {
                            return new KeyValueItem()
                            {
                                Key = e.Key,
                                Value = e.Value,
                                Tag = e.Tag.ToString(),
                            };
                        }).ToList()
                    }
                    });
                // Each selected grid row keeps its id as a string Key, its name as Value and its
                // search volume as Tag.
                case 1:

                    return Result.Success(new List<ActionInterestData>() { new ActionInterestData()
                    {
                        AIWordType = EActionInterestWordType.Keyword,
                        KvWords = this.JwDataGrid_Add_Keyword.GetSelectedDataList<GridKeywordItem>().Select((e)=>
                        {
                            return new KeyValueItem()
                            {
                                Key = e.Id.ToString(),
                                Value = e.Name,
                                Tag = e.Num
                            };
                        }).ToList()
                    }
                    });
                // Duplicate or empty manual input fails the result, and checkKeyword has already
                // shown why.
                case 2:
                    if (!checkKeyword())
                    {
                        return Result.Fail();
                    }

                    return Result.Success(new List<ActionInterestData>() { new ActionInterestData()
                    {
                        AIWordType = EActionInterestWordType.Keyword,

                        KvWords = RemoveWord == null?
                        new List<KeyValueItem>():
                        RemoveWord.Select(e=>new KeyValueItem()
                        {
                            Key = e.Key,
                            Value = e.Value,
                            Tag = e
                        }).ToList()
                    } });
                // Success with a null list, so callers must handle a null payload.
                default:
                    return Result.Success(null);
            }
        }

        #endregion

        public void SetValue(List<ActionInterestData> data)
        {

        }

        /// <summary>
        /// The popup's result check delegates to GetValue, so a failed manual check also fails the
        /// filter.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #region 关键词去重

        /// <summary>
        /// Resets the error display, then scans the manual lines and returns false when there is no
        /// input or when any non-blank line repeats an earlier one.
        /// </summary>
        public bool checkKeyword()
        {
            #region 初始化

            // The error display is cleared on every call so messages from an earlier check do not
            // stay on screen.
            this.JwLabel_Error.Visibility = Visibility.Collapsed;
            this.StackPanel_Error.Visibility = Visibility.Collapsed;
            this.WrapPanel_ErrLines.Children.Clear();

            #endregion

            List<string> Words = JwTextBoxRich_Manual.GetLinesText();

            // No lines at all gives a plain message in the label instead of the line-link panel.
            if (Words == null || Words.Count <= 0)
            {
                this.JwLabel_Error.Content = "检测到没有输入手动导入词组的关键词，请填补！";
                this.JwLabel_Error.Visibility = Visibility.Visible;
                return false;
            }

            // The indexes are rebuilt on each check, so the clear-error button only acts on the
            // latest result.
            ErrLines.Clear();

            HashSet<string> Caches = new HashSet<string>();

            // The first copy of a line is cached and the later copies are recorded; for
            // "a","b","a" only index 2 is marked. Comparison is exact and case-sensitive, with no
            // trimming.
            for (int i = 0; i < Words.Count; i++)
            {
                //为空的话直接跳过
                if (string.IsNullOrEmpty(Words[i]))
                {
                    continue;
                }

                //去重检测
                if (Caches.Contains(Words[i]))
                {
                    ErrLines.Add(i);
                }
                Caches.Add(Words[i]);
            }

            string Err = "";

            if (ErrLines.Count > 0)
            {
                Err = "重复录入了相同的行，请检查所在行的词组！";
            }

            #region 报错处理

            if (ErrLines.Count > 0)
            {
                //报错内容
                this.WrapPanel_ErrLines.Children.Add(new JwLabel()
                {
                    Content = Err,
                    Foreground = Brushes.Red
                });

                //报错位置检索
                for (int i = 0; i < ErrLines.Count; i++)
                {
                    JwButton jwb = new JwButton()
                    {
                        Content = $"第{ErrLines[i] + 1}行{(i < ErrLines.Count - 1 ? ',' : '\0')}",
                        Tag = ErrLines[i],
                        SetStyle = JwButtonStyleTag.Link
                    };

                    // Clicking a link scrolls the manual text box to that line through its Tag.
                    jwb.Click += JwButton_ErrorLine_Click;

                    this.WrapPanel_ErrLines.Children.Add(jwb);
                }

                this.StackPanel_Error.Visibility = Visibility.Visible;

                // Returns false only after the links are shown, so GetValue can fail while the
                // user sees where the duplicates are.
                return false;
            }

            #endregion

            return true;
        }

        #endregion

        #region 工具方法

        /// <summary>
        /// 转化树结构到联动结构
        /// </summary>
        /// <param name="Array"></param>
        /// <param name="ParentId"></param>
        /// <returns></returns>
        private List<KeyValueUnionItem> ConvertTreeToUnion(IEnumerable<ToolsInterestActionCategory> Array, string ParentId = null)
        {
            // Flattens the tree depth-first. Each node is added before its children, and each
            // child gets the parent's id as Parent. A root 1 with children 11 and 12 gives 1 (no
            // parent), 11 ("1"), 12 ("1"). A null collection gives an empty list, which ends the
            // recursion at leaves.
            if (Array == null)
            {
                return new List<KeyValueUnionItem>();
            }
            List<KeyValueUnionItem> Result = new List<KeyValueUnionItem>();

            foreach (ToolsInterestActionCategory t in Array)
            {
                Result.Add(new KeyValueUnionItem
                {
                    Key = t.Id.ToString(),
                    Parent = ParentId,
                    Value = t.Name,
                    Tag = t.Num
                });
                // The recursion adds the whole subtree right after its node, keeping each branch
                // together in the output order.
                Result.AddRange(ConvertTreeToUnion(t.Children, t.Id.ToString()));
            }

            return Result;
        }
        #endregion

        /// <summary>
        /// Hides both error areas once the user edits the text, so stale line links are not left
        /// pointing at changed lines.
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
    }
}
