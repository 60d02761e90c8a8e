/*
 * Collects negative and exact-negative words for one or more selected plans or groups and turns
 * them into an MNegativeWords result. On load, a background thread works out an account word limit
 * from the selected keys and shows it as the total in both counters, while the text-changed
 * handlers keep the counters' numbers at the current line counts. SetValue fills the two boxes for
 * a single selection; SetMuiltyValue fills them with the words every selection shares. Both set
 * the mode flag and the stored word lists that GetValue later reads. GetValue, reached through
 * ResultFilter, checks the limits, overlaps and delete options before building the result.
 */
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static Prilarix.Editor.SogouSEM.LogHelper;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// ModuleNegativeNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNegativeNew : UserControlPopup, IResultFilter<MNegativeWords>
    {
        /// <summary>
        /// Without keys or a count function, the Loaded handler returns at once, so maxCount stays
        /// 0 and no word limit is enforced.
        /// </summary>
        public ModuleNegativeNew()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 创建组件
        /// </summary>
        /// <param name="aKeys">选中推广计划或推广组Id</param>
        public ModuleNegativeNew(List<string> aKeys, Func<long, int> aGetCountFuncs)
        {
            InitializeComponent();
            Init();
            // These are assigned after Init has subscribed to Loaded. That works because the
            // handler reads them only when the control is loaded, not during construction.
            keys = aKeys;
            GetCountFuncs = aGetCountFuncs;
        }

        #region 初始化
        void Init()
        {
            RichTextBox_NegativeList.TextChanged += RichTextBox_NegativeList_TextChanged;
            RichTextBox_ExactNegativeList.TextChanged += RichTextBox_ExactNegativeList_TextChanged;
            this.Loaded += ModuleNegativeNew_Loaded;
        }

        private void ModuleNegativeNew_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (keys == null || keys.Count == 0 || GetCountFuncs == null)
                {
                    return;
                }

                // The limit lookup runs off the UI thread, and only the counter update goes back
                // through InvokeHelper. A key counts only if it splits into exactly three '_'
                // parts; its middle part is the account id.
                ThreadHelper.NewThread(() =>
                {
                    long _accid = 0;
                    int _maxCount = 0;
                    foreach (var key in keys)
                    {
                        string[] ks = key.Split('_');
                        if (ks != null && ks.Length == 3)
                        {
                            var accid = MyConvert.ToLong(ks[1]);
                            // The limit is fetched once, for the first account seen. Keys from
                            // that same account are skipped. A key from a second account resets
                            // the limit to 0 (no limit) and stops the scan. For example,
                            // "x_12_1","x_12_2" uses the limit of account 12, while
                            // "x_12_1","x_13_2" ends with 0.
                            if (_accid != 0)
                            {
                                if (_accid == accid)
                                {
                                    continue;
                                }
                                _maxCount = 0;
                                break;
                            }
                            else if (_accid == 0)
                            {
                                _accid = accid;
                            }
                            _maxCount = GetCountFuncs(accid);
                        }

                    }
                    // If no key had three parts, _maxCount is still 0 here, which GetValue treats
                    // as "no limit".
                    maxCount = _maxCount;
                    InvokeHelper.Invoke(() =>
                    {
                        JwLabelCount_Negative.Total = _maxCount;
                        JwLabelCount_ExNegative.Total = _maxCount;
                    });
                });

            }
            catch (Exception ex)
            {
                log.Error("ModuleNegativeNew_Loaded", ex);
            }
        }

        private void RichTextBox_ExactNegativeList_TextChanged(object sender, EventArgs e)
        {
            // Only the counter number follows the text. The total is set on load or by SetShow.
            JwLabelCount_ExNegative.Number = RichTextBox_ExactNegativeList.LineCount;
        }

        private void RichTextBox_NegativeList_TextChanged(object sender, EventArgs e)
        {
            JwLabelCount_Negative.Number = RichTextBox_NegativeList.LineCount;
        }
        #endregion

        /// <summary>
        /// Declared with new, so callers using this type get this property rather than the base
        /// one. GetValue builds its Fail and Success results through it.
        /// </summary>
        public new Result<MNegativeWords> Result { get; private set; } = new Result<MNegativeWords>();
        /// <summary>
        /// 获取表单数据
        /// </summary>
        public Result<MNegativeWords> GetValue()
        {
            try
            {
                MNegativeWords _r = new MNegativeWords();
                _r.IsMulti = _IsMulti;
                _r.NegativeIntersection = neModelIntersect;
                _r.ExNegativeIntersection = exModelIntersect;
                // DeleteType codes: 0 deletes from the negative list, 1 from the exact list, and
                // -1 means neither box is ticked. Only in the -1 case may the delete-word text be
                // left empty.
                if (JwCheckBox_DelNe.IsChecked == true)
                {
                    _r.DeleteType.Add(0);
                }
                if (JwCheckBox_DelExNe.IsChecked == true)
                {
                    _r.DeleteType.Add(1);
                }
                if (!_r.DeleteType.Any())
                {
                    _r.DeleteType.Add(-1);
                }
                if (string.IsNullOrEmpty(JwTextBox_DeleteList.Text.Trim()) && !_r.DeleteType.Contains(-1))
                {
                    return Result.Fail("请输入删除词语");
                }
                foreach (var splitStr in JwTextBox_DeleteList.Text.Split(',').Select(s => s.Trim()))
                {
                    // Entries are trimmed, so " a" and "a" count as one and match list lines.
                    if (!string.IsNullOrEmpty(splitStr.Trim()) && !_r.DeleteWords.Contains(splitStr))
                        _r.DeleteWords.Add(splitStr);
                }
                List<string> words = new List<string>();
                List<string> exWords = new List<string>();
                // The lists are read only after Distinct has been called on each box, so the limit
                // check, overlap check and removal below all work on the boxes' current state.
                RichTextBox_NegativeList.Distinct();
                words = RichTextBox_NegativeList.GetLinesText(true);
                RichTextBox_ExactNegativeList.Distinct();
                exWords = RichTextBox_ExactNegativeList.GetLinesText(true);

                // A maxCount of 0 turns the limit off. Otherwise each list is checked on its own
                // against the same account limit.
                if (maxCount > 0)
                {
                    if (words.Count > maxCount)
                    {
                        return Result.Fail($"否定词语数量超过账户限制{maxCount}条");
                    }
                    if (exWords.Count > maxCount)
                    {
                        return Result.Fail($"精确否定词语数量超过账户限制{maxCount}条");
                    }
                }
                var commonBo = words.Intersect(exWords).ToList();
                if (commonBo.Count > 0)
                {
                    var index1 = words.IndexOf(commonBo[0]);
                    var index2 = exWords.IndexOf(commonBo[0]);
                    return Result.Fail($"否定词(第{index1 + 1}行)和精确否定词(第{index2 + 1})不能设置相同词");
                }
                // In single mode, delete words are removed from the lists here, but only from a
                // list whose delete box is ticked. List.Remove takes out only the first match. In
                // multi mode the lists are left as they are, and DeleteWords and DeleteType go out
                // in the result alongside the intersections.
                if (!_IsMulti)
                {
                    var exClear = _r.DeleteType.Contains(1);
                    var neClear = _r.DeleteType.Contains(0);
                    foreach (var w in _r.DeleteWords)
                    {
                        if (!string.IsNullOrEmpty(w))
                        {
                            if (neClear && words.Contains(w))
                            {
                                words.Remove(w);
                            }
                            if (exClear && exWords.Contains(w))
                            {
                                exWords.Remove(w);
                            }
                        }
                    }
                }

                foreach (var item in words)
                {
                    _r.NegativeWords.words.Add(item);
                }
                foreach (var item in exWords)
                {
                    _r.ExactNegativeWords.words.Add(item);
                }
                _r.IsNegativeWordReplace = JwCheckBox_IsReplaceNe.IsChecked ?? false;
                _r.IsExactNegativeWordReplace = JwCheckBox_IsReplaceExNe.IsChecked ?? false;
                return Result.Success(_r);
            }
            catch (Exception ex)
            {
                log.Error("ModuleNegativeNew GetValue", ex);
                // On an exception the caller gets null instead of a failed Result.
                return null;
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        private bool _IsMulti = false;
        /// <summary>
        /// 多计划、多组下使用的公共方法
        /// </summary>
        /// <param name="_Accs">选中计划或组</param>
        public void SetMuiltyValue(List<SelectedIndex<long>> _Accs, bool IsPlan = true)
        {
            try
            {
                ThreadHelper.NewThread(() =>
                {
                    // The flag is set before the empty check, so even an empty selection switches
                    // GetValue into multi mode.
                    _IsMulti = true;
                    if (_Accs == null || _Accs.Count == 0)
                    {
                        return;
                    }
                    List<string> _AllExModel = null;
                    List<string> exModel = new List<string>();
                    List<string> _AllNeModel = null;
                    List<string> neModel = new List<string>();
                    foreach (var item in _Accs)
                    {
                        // When an item's keys include its own accId, no lookup is made, and
                        // exModel and neModel keep the previous item's lists, or the initial empty
                        // lists for the first item.
                        if (!item.keys.Exist(a => a == item.accId))
                        {
                            if (IsPlan)
                            {
                                exModel = BPlan.GetSameExWord(item.accId, item.keys);

                                neModel = BPlan.GetSameNeWord(item.accId, item.keys);
                            }
                            else
                            {
                                exModel = BGroup.GetSameExWord(item.accId, item.keys);

                                neModel = BGroup.GetSameNeWord(item.accId, item.keys);
                            }
                        }
                        // If both lookups return null for any item, nothing is shared: the
                        // accumulated lists are emptied and the loop stops. An empty list, rather
                        // than null, then reaches the boxes.
                        if (exModel == null && neModel == null)
                        {
                            if (_AllExModel != null)
                            {
                                _AllExModel.Clear();
                            }

                            if (_AllNeModel != null)
                            {
                                _AllNeModel.Clear();
                            }
                            break;
                        }
                        // The first item seeds the running sets and later items intersect into
                        // them, with a null list counting as empty. For example, ex ["a","b"] then
                        // ["b","c"] leaves ["b"].
                        if (_AllExModel == null && _AllNeModel == null)
                        {
                            _AllExModel = exModel;
                            _AllNeModel = neModel;
                        }
                        else
                        {
                            if (_AllExModel != null)
                            {
                                _AllExModel = _AllExModel.Intersect(exModel ?? new List<string>()).ToList();
                            }
                            if (_AllNeModel != null)
                            {
                                _AllNeModel = _AllNeModel.Intersect(neModel ?? new List<string>()).ToList();
                            }
                        }
                    }
                    // The boxes are filled and the intersections stored on the UI thread, so
                    // GetValue sees them only after this callback has run.
                    InvokeHelper.Invoke(() =>
                   {
                       if (_AllNeModel != null)
                       {
                           SetNe(_AllNeModel);
                           neModelIntersect = _AllNeModel;
                       }
                       if (_AllExModel != null)
                       {
                           SetExNe(_AllExModel);
                           exModelIntersect = _AllExModel;
                       }
                   });
                });
            }
            catch (Exception ex)
            {
                log.Error("SetMuiltyValue()发生异常:", ex);
            }
        }
        /// <summary>
        /// 设置表单数据
        /// </summary>
        public void SetValue(MNegativeWords data)
        {
            if (data == null)
            {
                return;
            }
            // Single mode: the stored intersection lists are the data's own lists, and in GetValue
            // the delete words are applied directly to what the boxes contain.
            _IsMulti = false;
            if (data.NegativeWords?.words != null)
            {
                neModelIntersect = data.NegativeWords.words;
                SetNe(data.NegativeWords.words);
            }
            if (data.ExactNegativeWords?.words != null)
            {
                exModelIntersect = data.ExactNegativeWords.words;
                SetExNe(data.ExactNegativeWords.words);
            }
        }

        private void SetNe(List<string> words)
        {
            RichTextBox_NegativeList.Clear();
            foreach (var item in words)
            {
                // Each word is followed by '\r', and the trailing '\r' is trimmed afterwards so
                // the last line is not left empty.
                RichTextBox_NegativeList.AppendText(item + "\r");
            }
            RichTextBox_NegativeList.Text = RichTextBox_NegativeList.Text.TrimEnd('\r');
        }
        private void SetExNe(List<string> words)
        {
            RichTextBox_ExactNegativeList.Clear();
            foreach (var item in words)
            {
                RichTextBox_ExactNegativeList.AppendText(item + "\r");
            }
            RichTextBox_ExactNegativeList.Text = RichTextBox_ExactNegativeList.Text.TrimEnd('\r');
        }
        public void SetShow(int curNum, string type, long accId = -1)
        {
            SetDesc("选中" + curNum.ToString() + "计划/组," + "将" + type);
            // Only the displayed totals become 600. maxCount is unchanged, so GetValue still
            // enforces the limit found on load.
            JwLabelCount_Negative.Total = 600;
            JwLabelCount_ExNegative.Total = 600;
        }
        /// <summary>
        /// These go into the result as NegativeIntersection and ExNegativeIntersection, and are
        /// replaced by SetValue or SetMuiltyValue.
        /// </summary>
        private List<string> neModelIntersect = new List<string>();
        private List<string> exModelIntersect = new List<string>();

        /// <summary>
        /// Each entry is expected as three '_'-separated parts with the account id in the middle.
        /// Other entries are skipped when the limit is worked out.
        /// </summary>
        List<string> keys = null;
        //3账户否定词数量
        private int maxCount = 0;
        //1账户否定词数量
        private Func<long, int> GetCountFuncs;
    }
}
