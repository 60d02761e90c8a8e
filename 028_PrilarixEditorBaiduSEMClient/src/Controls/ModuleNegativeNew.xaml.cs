/*
 * Hosts a popup for editing phrase negative words and exact negative words, for one item or for a
 * batch. SetValue fills the two lists from one model, while SetMuiltyValue works out on a
 * background thread the words shared by every selected plan or group and then fills the lists on
 * the UI thread. Both record those starting lists in the intersection fields and set the IsMuilty
 * flag. GetValue later reads that state and the checkboxes back into a validated MNegativeWords
 * result, which ResultFilter returns to the popup host.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Login.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleNegativeNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNegativeNew : UserControlPopup, IResultFilter<MNegativeWords>
    {
        /// <summary>
        /// The words the lists started with: the item's own words after SetValue, or the words
        /// shared by the whole selection after SetMuiltyValue. GetValue passes them on unchanged.
        /// </summary>
        List<string> NegativeIntersection = new List<string>();
        List<string> ExNegativeIntersection = new List<string>();
        /// <summary>
        /// True after SetMuiltyValue and false after SetValue. GetValue applies the delete list to
        /// the word lists only when this is false.
        /// </summary>
        bool IsMuilty;

        public ModuleNegativeNew()
        {
            InitializeComponent();

            // Keeps each count label in step with the number of lines in its box as the user
            // edits.
            this.RichTextBox_NegativeList.TextChanged += (x, y) =>
            {
                this.JwLabelCount_Negative.Number = this.RichTextBox_NegativeList.LineCount;
            };
            this.RichTextBox_ExactNegativeList.TextChanged += (x, y) =>
            {
                this.JwLabelCount_ExNegative.Number = this.RichTextBox_ExactNegativeList.LineCount;
            };
        }

        /// <summary>
        /// A single Result instance that every GetValue call fills through Fail or Success.
        /// </summary>
        public Result<MNegativeWords> Result { get; private set; } = new Result<MNegativeWords>();
        /// <summary>
        /// 获得值
        /// </summary>
        /// <returns></returns>
        public Result<MNegativeWords> GetValue()
        {
            // Any exception is logged and yields null rather than a failed Result, so callers must
            // handle both.
            try
            {
                var _Model = new MNegativeWords();
                _Model.IsMulti = IsMuilty;
                _Model.NegativeIntersection = NegativeIntersection;
                _Model.ExNegativeIntersection = ExNegativeIntersection;
                if (this.JwCheckBox_DelNe.IsChecked == true)
                    _Model.DeleteType.Add(0);
                if (this.JwCheckBox_DelExNe.IsChecked == true)
                    _Model.DeleteType.Add(1);
                // -1 marks "no delete type chosen". It is added only when neither delete box is
                // checked.
                if(!_Model.DeleteType.Any())
                    _Model.DeleteType.Add(-1);

                // Fails only when at least one delete box is checked and the delete list is blank.
                if (string.IsNullOrEmpty(this.JwTextBox_DeleteList.Text.Trim()) && !_Model.DeleteType.Contains(-1))
                    return this.Result.Fail("请输入词义或勾选删除类型！");
                // The delete list is comma separated. For example " a, b,,a " gives the words a
                // and b, because blanks and repeats are skipped.
                foreach (var item in this.JwTextBox_DeleteList.Text.Split(',').Select(s => s.Trim()))
                {
                    if (!string.IsNullOrEmpty(item.Trim()) && !_Model.DeleteWords.Contains(item))
                        _Model.DeleteWords.Add(item);
                }

                var Negativewords = new List<string>();
                var ExNegativewords = new List<string>();

                // The list is read only after Distinct has been applied to the box, and the
                // 2000-line limit is checked on what GetLinesText returns.
                RichTextBox_NegativeList.Distinct();
                Negativewords = RichTextBox_NegativeList.GetLinesText(true);
                if (Negativewords.Count > 2000)
                    return this.Result.Fail("短语否定数量不能超过2000！");

                RichTextBox_ExactNegativeList.Distinct();
                ExNegativewords = RichTextBox_ExactNegativeList.GetLinesText(true);
                if (ExNegativewords.Count > 2000)
                    return this.Result.Fail("精确否定数量不能超过2000！");
                for (var i = 0; i < Negativewords.Count; i++)
                {
                    for (var y = 0; y < ExNegativewords.Count; y++)
                    {
                        if (Negativewords[i] == ExNegativewords[y])
                            return this.Result.Fail($"第 {i + 1} 行与 第 {y + 1} 行短语否定和精确否定不能有重叠内容！");
                    }
                }

                // Only in single-item mode are the delete words removed from the lists here. In
                // batch mode the lists stay as typed and DeleteWords travels in the model. Remove
                // drops only the first matching entry of a word.
                if (!IsMuilty)
                {
                    var _delNe = _Model.DeleteType.Contains(0);
                    var _delExNe = _Model.DeleteType.Contains(1);
                    foreach (var item in _Model.DeleteWords)
                    {
                        if (string.IsNullOrEmpty(item))
                            continue;
                        if (_delNe && Negativewords.Contains(item))
                            Negativewords.Remove(item);
                        if (_delExNe && ExNegativewords.Contains(item))
                            ExNegativewords.Remove(item);
                    }
                }

                // The words are copied into the model's nested NegativeWords collections, after
                // any deletions above.
                foreach (var item in Negativewords)
                {
                    _Model.NegativeWords.NegativeWords.Add(item);
                }
                foreach (var item in ExNegativewords)
                {
                    _Model.ExactNegativeWords.NegativeWords.Add(item);
                }
                //下面为字段赋值
                _Model.IsNegativeWordReplace = this.JwCheckBox_IsReplaceNe.IsChecked == true;
                _Model.IsExactNegativeWordReplace = this.JwCheckBox_IsReplaceExNe.IsChecked == true;


                return this.Result.Success(_Model);
            }
            catch (Exception ex)
            {
                Log.Error("修改", ex);
                return null;
            }

        }

        /// <summary>
        /// Lets the popup host get the validated value through the common result filter.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// 设置批量操作的值
        /// </summary>
        /// <param name="_Model"></param>
        /// <param name="Adtype">为false时是组</param>
        public void SetMuiltyValue(GetExSelectedModel _Model, bool Adtype = true)
        {
            try
            {
                // The per-item lookups run on a new thread. Any exception inside that thread is
                // not caught by the surrounding try.
                ThreadHelper.NewThread(() =>
                {
                    long _id = 0;

                    this.IsMuilty = true;
                    // With nothing selected, the method continues only when IsExceptSelected is
                    // set; otherwise it ends with the lists unchanged.
                    if (_Model == null || _Model.GetSelected.Count == 0)
                    {
                        if(_Model == null || !_Model.IsExceptSelected) return;
                    }

                    List<string> _AllExModel = null;
                    List<string> _ExWords = new List<string>();
                    List<string> _AllNeModel = null;
                    List<string> _NeWords = new List<string>();
                    // Every index is included when IsExceptSelected is set; otherwise only IDs
                    // found in GetDic are included. Adtype picks plan lookups when true and group
                    // lookups when false.
                    foreach (var item in _Model.mIndexs)
                    {
                        _id = item.Index.ID;
                        if (_Model.IsExceptSelected || _Model.GetDic.ContainsKey(_id))
                        {
                            if (Adtype)
                            {
                                _ExWords = BPlan.GetSameExWord(_id, _Model);
                                _NeWords = BPlan.GetSameNeWord(_id, _Model);
                            }
                            else
                            {
                                _ExWords = BGroup.GetSameExWord(_id, _Model);
                                _NeWords = BGroup.GetSameNeWord(_id, _Model);
                            }

                            // An item with neither list empties whatever intersection has already
                            // been built and stops the loop. If it is the first item, both
                            // intersections stay null and nothing is shown.
                            if (_ExWords == null && _NeWords == null)
                            {
                                if (_AllExModel != null)
                                    _AllExModel.Clear();
                                if (_AllNeModel == null) break;
                                _AllNeModel.Clear();

                                break;
                            }
                            else if (_AllExModel == null && _AllNeModel == null)
                            {
                                _AllExModel = _ExWords;
                                _AllNeModel = _NeWords;
                                continue;
                            }

                            if (_AllExModel != null)
                                _AllExModel = _AllExModel.Intersect<string>(_ExWords ?? new List<string>()).ToList();
                            if (_AllNeModel != null)
                                _AllNeModel = _AllNeModel.Intersect<string>(_NeWords ?? new List<string>()).ToList();
                        }
                    }

                    // Control updates have to run on the UI thread, so the results are marshalled
                    // back before filling the boxes and storing the intersections.
                    InvokeHelper.Invoke(() =>
                    {
                        if (_AllNeModel != null)
                        {
                            SetNegativeValue(_AllNeModel);
                            NegativeIntersection = _AllNeModel;
                        }
                        if (_AllExModel != null)
                        {
                            SetExactNegativeValue(_AllExModel);
                            ExNegativeIntersection = _AllExModel;
                        }
                    });
                }, "");
            }
            catch (Exception ex)
            {
                Log.Error("批量设置否定词", ex);
            }
        }

        public void SetValue(MNegativeWords data)
        {
            // A null model leaves both the boxes and the mode untouched.
            if (data == null) return;
            this.IsMuilty = false;

            // Each list is loaded only when both it and its inner word collection are present.
            // Otherwise that box and its intersection field keep their earlier contents.
            if (data.NegativeWords!=null&&data.NegativeWords.NegativeWords!=null)
            {
                NegativeIntersection = data.NegativeWords.NegativeWords;
                SetNegativeValue(data.NegativeWords.NegativeWords);
            }
            if (data.ExactNegativeWords!=null&&data.ExactNegativeWords.NegativeWords!=null)
            {
                ExNegativeIntersection = data.ExactNegativeWords.NegativeWords;
                SetExactNegativeValue(data.ExactNegativeWords.NegativeWords);
            }
        }
        /// <summary>
        /// 设置短语否定词
        /// </summary>
        /// <param name="a"></param>
        void SetNegativeValue(List<string> a)
        {
            // Rebuilds the box with one word per line from an empty state.
            this.RichTextBox_NegativeList.Clear();
            foreach(var item in a)
            {
                RichTextBox_NegativeList.AppendText(item+"\n");
            }
            this.RichTextBox_NegativeList.Text = RichTextBox_NegativeList.Text.TrimEnd('\r');
        }
        /// <summary>
        /// 设置精确否定词
        /// </summary>
        /// <param name="a"></param>
        void SetExactNegativeValue(List<string> a)
        {
            // Does the same for the exact box.
            this.RichTextBox_ExactNegativeList.Clear();
            foreach(var item in a)
            {
                RichTextBox_ExactNegativeList.AppendText(item + "\n");
            }
            this.RichTextBox_ExactNegativeList.Text = RichTextBox_ExactNegativeList.Text.TrimEnd('\r');
        }

        public void SetShow(int curNum, string type, long accId = -1)
        {
            // Shows the remaining operation count and the kind of change in the popup's
            // description.
            this.SetDesc("当前操作对象数剩余: " + curNum.ToString() + "，修改类型：" + type);
            // -1 means no account was given, so the total labels are not touched. GetNeRowCount
            // returns the phrase total and passes the exact total out through Count2.
            if (accId != -1)
            {
                int Count, Count2;
                Count = MNegativeWords.GetNeRowCount(accId, out Count2);
                this.JwLabelCount_Negative.Total = Count;
                this.JwLabelCount_ExNegative.Total = Count2;
            }
        }
	}
}
