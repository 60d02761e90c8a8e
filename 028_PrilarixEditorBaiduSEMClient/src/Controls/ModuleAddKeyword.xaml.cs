/*
 * A popup form for adding keywords in bulk: it gathers a keyword list, the chosen promotion units,
 * per-platform match types, an optional bid and optional PC and mobile landing URLs, and returns
 * them as a Model inside a Result. The user must first pick units through the selector dialog,
 * which stores the selection and seeds the match type editor with one entry per platform.
 * Text-change handlers keep the counter labels current, and GetValue reads those counters during
 * validation. ResultFilter hands the popup's outcome to GetValue, so validation runs when the
 * popup asks for its result.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
/// ModuleAddKeyword.xaml 的交互逻辑
/// </summary>
public partial class ModuleAddKeyword : UserControlPopup, IResultFilter<ModuleAddKeyword.Model> {
    public class Model {
        public List<SelectedIndex<long>> Groups { get; set; }
        public Dictionary<int, int> MatchType { get; set; }
        public List<string> SearchWords { get; set; }
        public double? Price { get; set; }
        public string PCUrl { get; set; }
        public string MBUrl { get; set; }
    }

    /// <summary>
    /// Stays null until the selector dialog is confirmed, and GetValue fails while it is null or
    /// empty.
    /// </summary>
    private List<SelectedIndex<long>> selectedGroups = null;

    public ModuleAddKeyword() {
        Result = new Result<Model>();
        InitializeComponent();
        JwButton_SelectedGroup.Click += SelectedGroupButton_Click;
        JwCheckBox_GroupPrice.Checked += GroupPriceCheckBox_CheckedChanged;
        JwCheckBox_GroupPrice.Unchecked += GroupPriceCheckBox_CheckedChanged;
        JwTextBox_MBURL.TextChanged += MBUrlTextBox_TextChanged;
        JwTextBox_PCURL.TextChanged += PCUrlTextBox_TextChanged;
        JwTextBoxRich_KeywordList.TextChanged += KeywordList_TextChanged;
    }

    private void PCUrlTextBox_TextChanged(object sender, TextChangedEventArgs e) {
        // Counts bytes of the trimmed text under the system default encoding rather than
        // characters, so a multi-byte character adds more than one to the counter that GetValue
        // checks against its Total.
        int byteCount = Encoding.Default.GetByteCount(JwTextBox_PCURL.Text.Trim());
        JwLabelCount_PCURL_Count.Number = byteCount;
    }

    private void MBUrlTextBox_TextChanged(object sender, TextChangedEventArgs e) {
        int byteCount = Encoding.Default.GetByteCount(JwTextBox_MBURL.Text.Trim());
        JwLabelCount_MBURL_Count.Number = byteCount;
    }

    private void KeywordList_TextChanged(object sender, System.EventArgs e) {
        // Shows the box's line count, which GetValue does not use.
        JwLabelCount_Count.Number = JwTextBoxRich_KeywordList.LineCount;
    }

    /// <summary>
    /// Handles both Checked and Unchecked, and clears the price in both cases so a value typed
    /// before a toggle is never kept; while checked, the box is disabled and GetValue skips the
    /// price.
    /// </summary>
    private void GroupPriceCheckBox_CheckedChanged(object sender, RoutedEventArgs e) {
        if (true == JwCheckBox_GroupPrice.IsChecked) {
            JwTextBoxNumberDecimal_Price.Text = "";
            JwTextBoxNumberDecimal_Price.Watermark = "已单独设置出价的将不同步出价";
            JwTextBoxNumberDecimal_Price.IsEnabled = false;
        } else {
            JwTextBoxNumberDecimal_Price.Text = "";
            JwTextBoxNumberDecimal_Price.Watermark = "请输入出价，留空为默认不修改出价";
            JwTextBoxNumberDecimal_Price.IsEnabled = true;
        }
    }

    public Result<Model> Result { get; private set; }

    public override IResult ResultFilter() {
        return GetValue();
    }

    public Result<Model> GetValue() {
        try {
            // Runs before the lines are read, so the empty check and the 1000 limit see the list
            // after Distinct.
            JwTextBoxRich_KeywordList.Distinct();
            var keywords = JwTextBoxRich_KeywordList.GetLinesText(true);
            // Checks run in a fixed order and the first failure is returned: keywords, keyword
            // count, units, PC URL length, URL formats, then match types.
            if (null == keywords || keywords.Count <= 0) {
                return Result.Fail("请填写关键词列表");
            }

            if (keywords.Count > 1000) {
                return Result.Fail("最多只能添加 1000 个关键词");
            }

            if (null == selectedGroups || selectedGroups.Count <= 0) {
                return Result.Fail("请选择投放账户和推广单元");
            }

            // Relies on the byte count set by the PC URL TextChanged handler; the mobile URL has
            // no length check here.
            if (JwLabelCount_PCURL_Count.Number > JwLabelCount_PCURL_Count.Total) {
                return Result.Fail("PC 落地页似乎有点问题，请检查去掉之后的 URL 是否超过 255 个字符长度");
            }

            var pcUrl = JwTextBox_PCURL.Text.Trim();
            // An empty URL is allowed and is stored as null further down.
            if (!string.IsNullOrEmpty(pcUrl)) {
                if (!Views.Common.IsLegalUrl(pcUrl)) {
                    return Result.Fail("PC 落地页格式不正确，请检查");
                }
            }

            var mbUrl = JwTextBox_MBURL.Text.Trim();
            if (!string.IsNullOrEmpty(mbUrl)) {
                if (!Views.Common.IsLegalUrl(mbUrl)) {
                    return Result.Fail("移动落地页格式不正确，请检查");
                }
            }

            Model model = new Model();
            var matchTypeResult = ModuleKeywordAllMathType.GetValue();
            if (ResultState.Success != matchTypeResult.State) {
                return Result.Fail(matchTypeResult.Fails);
            }

            double price;
            // Price is set only when the box is explicitly unchecked and the text parses; a null
            // IsChecked, an empty box or text such as "abc" leaves Price null.
            if (false == JwCheckBox_GroupPrice.IsChecked && double.TryParse(JwTextBoxNumberDecimal_Price.Text, out price)) {
                model.Price = price;
            }

            model.Groups = selectedGroups;
            model.MatchType = matchTypeResult.Data.PlatMathType;
            model.SearchWords = keywords;
            model.PCUrl = string.IsNullOrEmpty(pcUrl) ? null : pcUrl;
            model.MBUrl = string.IsNullOrEmpty(mbUrl) ? null : mbUrl;
            return Result.Success(model);
        } catch (System.Exception ex) {
            Prilarix.Common.Log.Logger.Ic.Error("获取添加关键词数据发生错误：", ex);
            return Result.Fail("获取添加关键词数据发生错误");
        }
    }

    public void SetValue(Model data) {
        // Only the keyword list is restored; a null SearchWords gives empty text and leaves the
        // counter unchanged.
        JwTextBoxRich_KeywordList.Text = string.Join("\n", data.SearchWords?.ToArray() ?? new string[0]);
        if (null != data.SearchWords) {
            JwLabelCount_Count.Number = data.SearchWords.Count;
        }
    }

    private void SelectedGroupButton_Click(object sender, RoutedEventArgs e) {
        try {
            ModuleSelectorGroup selector = new ModuleSelectorGroup() {
                Width = 1024, Height = 500
            };
            // Runs only when the dialog returns true, so a cancel keeps the earlier selection and
            // match types.
            if (ShellWindow.PopupShowDialog("投放单元选择", selector, Window.GetWindow(this))) {
                var result = selector.Result;
                selectedGroups = result.Data;
                // Keys are platform ids; the zero values are starting entries handed to the match
                // type editor.
                Dictionary<int, int> platMatchTypes = new Dictionary<int, int>();
                int groupCount = 0;
                foreach (var group in selectedGroups) {
                    groupCount += group.keys.Count;
                    if (!platMatchTypes.ContainsKey(group.plat)) {
                        platMatchTypes[group.plat] = 0;
                    }

                    // The loop stops once four platforms are found, after the current group's keys
                    // are counted; for example, if the third group brings the fourth platform,
                    // later groups add nothing to groupCount.
                    if (4 <= platMatchTypes.Count) {
                        break;
                    }
                }

                JwLabel_GroupCount.Content = "单元数量：" + groupCount.ToString();
                JwGroupBox_MatchType.Visibility = Visibility.Visible;
                ModuleKeywordAllMathType.SetValue(new ModuleKeywordAllMathType.Model() {
                    PlatMathType = platMatchTypes
                });
            }
        } catch (System.Exception ex) {
            Prilarix.Common.Log.Logger.Ic.Error("获取单元选择数据发生错误：", ex);
        }
    }
}
