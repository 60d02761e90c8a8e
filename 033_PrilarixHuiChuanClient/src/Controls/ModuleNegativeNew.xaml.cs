/*
 * Backs a popup for editing two lists of negative keywords, a broad list and an exact list, one
 * keyword per line, and packs them with delete options into an MNegativeWords result. The dialog
 * is filled either from one record by SetValue, or from several selections by SetMuiltyValue,
 * which keeps only the words common to every entry and switches the control into multi mode.
 * GetValue later reads both text boxes, the delete checkboxes and the comma separated delete list,
 * checks limits and overlaps, and returns a success or failure Result. IsMulti and the two
 * intersection lists are the state shared between the setters and GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleNegativeNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNegativeNew : UserControlPopup, IResultFilter<MNegativeWords>
    {
        /// <summary>
        /// Words last loaded into the broad list, either from a single record or as the
        /// intersection across a multi selection; GetValue passes this list through unchanged.
        /// </summary>
        List<string> NegativeIntersection = new List<string>();
        /// <summary>
        /// Exact list counterpart of NegativeIntersection, filled the same way.
        /// </summary>
        List<string> ExNegativeIntersection = new List<string>();
        /// <summary>
        /// True after SetMuiltyValue and false after SetValue(MNegativeWords). GetValue copies it
        /// into the result and applies deletions locally only when it is false.
        /// </summary>
        bool IsMulti = false;
        public ModuleNegativeNew()
        {
            InitializeComponent();
            RichTextBox_NegativeList.TextChanged += RichTextBox_NegativeList_TextChanged;
            RichTextBox_ExactNegativeList.TextChanged += RichTextBox_ExactNegativeList_TextChanged;
        }

        /// <summary>
        /// Keeps the exact list counter equal to the box's line count, so the count updates on
        /// every edit.
        /// </summary>
        private void RichTextBox_ExactNegativeList_TextChanged(object sender, EventArgs e)
        {
            this.JwLabelCount_ExNegative.Number = this.RichTextBox_ExactNegativeList.LineCount;
        }

        private void RichTextBox_NegativeList_TextChanged(object sender, EventArgs e)
        {
            this.JwLabelCount_Negative.Number = this.RichTextBox_NegativeList.LineCount;
        }

        /// <summary>
        /// One Result instance is created with the control and reused; GetValue reports each
        /// outcome through its Fail or Success methods.
        /// </summary>
        Result<MNegativeWords> result = new Result<MNegativeWords>();
        public Result<MNegativeWords> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }

        /// <summary>
        /// 获取当前值。
        /// </summary>
        /// <returns>当前值</returns>
        public Result<MNegativeWords> GetValue()
        {
            // Any exception is logged and null is returned instead of a Result, so callers of
            // GetValue or ResultFilter can receive null.
            try
            {
                var _NegativeWords = new MNegativeWords();
                _NegativeWords.IsMulti = IsMulti;
                ///交集负向关键词
                _NegativeWords.NegativeIntersection = NegativeIntersection;
                ///交负向关键词
                _NegativeWords.ExNegativeIntersection = ExNegativeIntersection;
                // DeleteType codes: 0 targets the broad list, 1 the exact list, and -1 is added
                // only when neither box is checked.
                if (JwCheckBox_DelNe.IsChecked == true)
                {
                    _NegativeWords.DeleteType.Add(0);
                }
                if (JwCheckBox_DelExNe.IsChecked == true)
                {
                    _NegativeWords.DeleteType.Add(1);
                }
                if (!_NegativeWords.DeleteType.Any())
                {
                    _NegativeWords.DeleteType.Add(-1);
                }

                // Fails only when a delete target is checked but the delete list is blank. With no
                // target checked, -1 is present and an empty list is accepted.
                if (string.IsNullOrEmpty(this.JwTextBox_DeleteList.Text.Trim()) && !_NegativeWords.DeleteType.Contains(-1))
                {
                    return this.Result.Fail("需要选择要删除的对象");
                }
                // The delete list is comma separated. Blank pieces are skipped and repeats are
                // added once, and each piece is stored without surrounding spaces.
                foreach (var item in this.JwTextBox_DeleteList.Text.Split(',').Select(s => s.Trim()))
                {
                    if (!string.IsNullOrEmpty(item.Trim()) && !_NegativeWords.DeleteWords.Contains(item))
                    {
                        _NegativeWords.DeleteWords.Add(item);
                    }
                }
                List<string> _NaData = new List<string>();
                List<string> _exNa = new List<string>();
                RichTextBox_NegativeList.Distinct();
                _NaData = this.RichTextBox_NegativeList.GetLinesText(true);
                // Each list is capped separately at 2000 lines, so 2000 broad and 2000 exact lines
                // together still pass.
                if (_NaData.Count > 2000)
                {
                    return this.Result.Fail("添加的关键词不能超过2000个");
                }
                RichTextBox_ExactNegativeList.Distinct();
                _exNa = this.RichTextBox_ExactNegativeList.GetLinesText(true);
                if (_exNa.Count > 2000)
                {
                    return this.Result.Fail("添加的关键词不能超过2000个");
                }
                // Compares every broad line with every exact line and stops at the first equal
                // pair. The message uses 1-based rows, so broad row 3 matching exact row 1 reports
                // 3 and 1.
                for (int i = 0; i < _NaData.Count; i++)
                {
                    for (int j = 0; j < _exNa.Count; j++)
                    {
                        if (_NaData[i] == _exNa[j])
                        {
                            return this.Result.Fail($"第{i + 1}行和第{j + 1}行中的关键词相同");
                        }
                    }
                }

                // In multi mode the delete words stay only in DeleteWords for the receiver to
                // apply. In single mode they are removed here from the lists read from the boxes.
                if (!IsMulti)
                {
                    bool isdelectne = _NegativeWords.DeleteType.Contains(0);
                    bool isdelQne = _NegativeWords.DeleteType.Contains(1);
                    foreach (var item in _NegativeWords.DeleteWords)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            // List.Remove drops only the first match. A word that still appears
                            // twice after the Distinct call would keep one copy.
                            if (isdelectne && _NaData.Contains(item))
                            {
                                _NaData.Remove(item);
                            }
                            if (isdelQne && _exNa.Contains(item))
                            {
                                _exNa.Remove(item);
                            }
                        }
                    }
                }
                // The resulting words go into the nested NegativeWords lists of the MNegativeWords
                // object, not into the intersection fields.
                foreach (var item in _NaData)
                {
                    _NegativeWords.NegativeWords.NegativeWords.Add(item);
                }
                foreach (var item in _exNa)
                {
                    _NegativeWords.ExactNegativeWords.NegativeWords.Add(item);
                }
                // An indeterminate or null checkbox state counts as not replacing.
                _NegativeWords.IsNegativeWordReplace = JwCheckBox_IsReplaceNe.IsChecked ?? false;
                _NegativeWords.IsExactNegativeWordReplace = JwCheckBox_IsReplaceExNe.IsChecked ?? false;
                return this.Result.Success(_NegativeWords);
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取否定词数据出错", ex);
                return null;
            }
        }
        /// <summary>
        /// The popup's result hook delegates to GetValue, so the same validation runs on both
        /// paths.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// The work runs inside ThreadHelper.NewThread, so the outer try only covers starting that
        /// call.
        /// </summary>
        public void SetMuiltyValue(GetExSelectedModel _Accs, bool Adtype = true)
        {
            try
            {
                ThreadHelper.NewThread(() =>
                {
                    // IsMulti is set before the null check, so a null selection still switches
                    // GetValue into multi mode while leaving the boxes unchanged.
                    IsMulti = true;
                    if (_Accs == null)
                    {
                        return;
                    }
                    List<string> _AllExModel = null;
                    List<string> _AllNeModel = null;
                    // The first key seeds both accumulators and each later key narrows them with
                    // Intersect. For example, key A with {x, y} and key B with {y, z} leave {y}.
                    foreach (var item in _Accs.GetDic.Keys)
                    {
                        List<string> ExData = new List<string>();
                        List<string> NeData = new List<string>();
                        // Words are fetched from BGroup only when Adtype is false. Otherwise each
                        // key contributes the fresh empty lists created above.
                        if (Adtype == false)
                        {
                            ///获取当前计划内，不同单元共有的交集词。
                            ExData = BGroup.GetSameExWord(item, _Accs);
                            NeData = BGroup.GetSameNeWord(item, _Accs);
                        }
                        // When both lookups return null, the accumulators gathered so far are
                        // emptied and the loop stops, so an empty list is shown.
                        if (ExData == null && NeData == null)
                        {
                            _AllExModel?.Clear();
                            _AllNeModel?.Clear();
                            break;
                        }
                        if (_AllExModel == null && _AllNeModel == null)
                        {
                            _AllExModel = ExData;
                            _AllNeModel = NeData;
                        }
                        else
                        {
                            if (_AllExModel != null)
                            {
                                _AllExModel = _AllExModel.Intersect(ExData).ToList();
                            }
                            if (_AllNeModel != null)
                            {
                                _AllNeModel = _AllNeModel.Intersect(NeData).ToList();
                            }
                        }
                    }
                    // The text boxes and intersection fields are updated inside
                    // InvokeHelper.Invoke, not directly on the worker thread. A null accumulator,
                    // meaning no keys, leaves that box untouched.
                    InvokeHelper.Invoke(() =>
                    {
                        if (_AllNeModel != null)
                        {
                            SetValue(_AllNeModel);
                            this.NegativeIntersection = _AllNeModel;
                        }

                        if (_AllExModel != null)
                        {
                            SetExValue(_AllExModel);
                            this.ExNegativeIntersection = _AllExModel;
                        }
                    });

                }, "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }
        /// <summary>
        /// Same accumulation as the overload above, but keyed by a list of SelectedIndex entries.
        /// Each entry's word lists start as new empty lists.
        /// </summary>
        public void SetMuiltyValue(List<SelectedIndex<long>> _Accs, bool Adtype = true)
        {
            try
            {
                ThreadHelper.NewThread(() =>
                {
                    IsMulti = true;
                    if (_Accs == null)
                    {
                        return;
                    }
                    List<string> _AllExModel = null;
                    List<string> _AllNeModel = null;
                    foreach (var item in _Accs)
                    {
                        List<string> ExData = new List<string>();
                        List<string> NeData = new List<string>();
                        // The lists were just created, so this branch is not taken and every entry
                        // goes to the seed or intersect step.
                        if (ExData == null && NeData == null)
                        {
                            _AllExModel?.Clear();
                            _AllNeModel?.Clear();
                            break;
                        }
                        if (_AllExModel == null && _AllNeModel == null)
                        {
                            _AllExModel = ExData;
                            _AllNeModel = NeData;
                        }
                        else
                        {
                            if (_AllExModel != null)
                            {
                                _AllExModel = _AllExModel.Intersect(ExData).ToList();
                            }
                            if (_AllNeModel != null)
                            {
                                _AllNeModel = _AllNeModel.Intersect(NeData).ToList();
                            }
                        }
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        if (_AllNeModel != null)
                        {
                            SetValue(_AllNeModel);
                            this.NegativeIntersection = _AllNeModel;
                        }

                        if (_AllExModel != null)
                        {
                            SetExValue(_AllExModel);
                            this.ExNegativeIntersection = _AllExModel;
                        }
                    });

                }, "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 赋值，显示对话框时会调用。
        /// </summary>
        public void SetValue(MNegativeWords data)
        {
            // A null record is ignored. IsMulti and the boxes keep their previous state.
            if (data == null)
            {
                return;
            }
            IsMulti = false;
            if (data.NegativeWords?.NegativeWords != null)
            {
                // The incoming list itself is kept as the intersection, so in single mode GetValue
                // hands the caller's list back in NegativeIntersection.
                NegativeIntersection = data.NegativeWords.NegativeWords;
                SetValue(data.NegativeWords.NegativeWords);
            }
            if (data.ExactNegativeWords?.NegativeWords != null)
            {
                ExNegativeIntersection = data.ExactNegativeWords.NegativeWords;
                SetExValue(data.ExactNegativeWords.NegativeWords);
            }
        }
        /// <summary>
        /// 赋值，显示对话框时会调用。
        /// </summary>
        void SetValue(List<string> keywords)
        {
            // Rebuilds the box from scratch with one keyword per line, so calling it again
            // replaces the contents rather than appending.
            this.RichTextBox_NegativeList.Clear();
            foreach (var item in keywords)
            {
                this.RichTextBox_NegativeList.AppendText(item + Environment.NewLine);
            }

            // Strips the newline appended after the last keyword so no trailing blank line is
            // counted. TrimEnd removes any run of carriage return and line feed characters from
            // the end.
            this.RichTextBox_NegativeList.Text = this.RichTextBox_NegativeList.Text.TrimEnd(Environment.NewLine.ToArray());
        }
        void SetExValue(List<string> keywords)
        {
            this.RichTextBox_ExactNegativeList.Clear();
            foreach (var item in keywords)
            {
                this.RichTextBox_ExactNegativeList.AppendText(item + Environment.NewLine);
            }
            // Same trailing newline removal as the broad list.
            this.RichTextBox_ExactNegativeList.Text = this.RichTextBox_ExactNegativeList.Text.TrimEnd(Environment.NewLine.ToArray());
        }
        /// <summary>
        /// Shows the number of plans being edited and the operation type in the description, and
        /// sets both counters' totals to 600.
        /// </summary>
        public void SetShow(int curNum, string type, long accId = -1)
        {
            SetDesc("否定关键词（当前操作计划：" + curNum.ToString() + "个，操作类型：" + type);
            this.JwLabelCount_Negative.Total = 600;
            this.JwLabelCount_ExNegative.Total = 600;
        }
    }
}
