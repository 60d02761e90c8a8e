/*
 * Edits two word lists in a popup, a phrase list in the first rich text box and a precise list in
 * the second, each shown under one of three kinds chosen in its group box (keys 0, 1 and 2). Each
 * edit is written straight into the shared _PrivativeWordItem under the kind selected at that
 * moment, and switching the kind reloads the box from that item, so the item keeps all six lists
 * between switches. SetAccount can prefill both boxes with the words common to every selected
 * group or plan, read from the database. GetValue, reached through ResultFilter, folds the boxes
 * back into the same item, applies the optional overlap removal, and wraps it in Result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using TouTiao = Prilarix.Data.V3.TouTiao;

    /// <summary>
    /// ModulePrivativeWord.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePrivativeWord : UserControlPopup, IResultFilter<PrivativeWordItem>
    {
        private long _AccountId;
        /// <summary>
        /// Shared working state: the text and selection handlers read and write its six word lists,
        /// and GetValue returns this same instance.
        /// </summary>
        private PrivativeWordItem _PrivativeWordItem;
        /// <summary>
        /// Created once in the constructor; GetValue returns its Success call wrapping
        /// _PrivativeWordItem.
        /// </summary>
        public Prilarix.TouTiao.Client.Controls.Models.Result<PrivativeWordItem> Result { get; private set; }

        public ModulePrivativeWord()
        {
            // The item must exist before any handler runs, because every handler reads or writes
            // it without a null check.
            this._PrivativeWordItem = new PrivativeWordItem();
            this.Result = new Prilarix.TouTiao.Client.Controls.Models.Result<PrivativeWordItem>();
            InitializeComponent();

            // Handlers are attached after InitializeComponent, which is where the named controls
            // are created.
            this.JwTextBoxRich_PrivativeWord1.TextChanged += this.JwTextBoxRich_PrivativeWord1_TextChanged;
            this.JwTextBoxRich_PrivativeWord2.TextChanged += this.JwTextBoxRich_PrivativeWord2_TextChanged;

            this.JwGroupBox_WordType1.SelectionChanged += this.JwGroupBox_WordType1_SelectionChanged;
            this.JwGroupBox_WordType2.SelectionChanged += this.JwGroupBox_WordType2_SelectionChanged;

            this.JwCheckBox_Delete.Click += this.JwCheckBox_Delete_Click;
            this.JwCheckBox_Delete1.Click += this.JwCheckBox_Delete1_Click;
            this.JwCheckBox_Delete2.Click += this.JwCheckBox_Delete2_Click;
        }

        /// <summary>
        /// Makes Delete1 and Delete2 act as a radio pair: clicking Delete2 clears Delete1 and
        /// forces Delete2 back to checked, so clicking an already checked box cannot leave both
        /// unchecked.
        /// </summary>
        private void JwCheckBox_Delete2_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            if (this.JwCheckBox_Delete1.IsChecked == true)
            {
                this.JwCheckBox_Delete1.IsChecked = false;
            }
            this.JwCheckBox_Delete2.IsChecked = true;
        }

        /// <summary>
        /// Mirror of the Delete2 handler: Delete1 becomes the only checked option of the pair.
        /// </summary>
        private void JwCheckBox_Delete1_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            if (this.JwCheckBox_Delete2.IsChecked == true)
            {
                this.JwCheckBox_Delete2.IsChecked = false;
            }
            this.JwCheckBox_Delete1.IsChecked = true;
        }

        /// <summary>
        /// Shows the pair's panel only while the main delete box is checked; a null IsChecked also
        /// takes the Visible branch.
        /// </summary>
        private void JwCheckBox_Delete_Click(object sender, global::System.Windows.RoutedEventArgs e)
        {
            if (this.JwCheckBox_Delete.IsChecked == false)
            {
                this.StackPanel_Delete.Visibility = global::System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Delete.Visibility = global::System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Reloads the second box from the item list matching the newly selected kind, joined with
        /// carriage returns, for example ["a","b"] becomes "a\rb". Kind 0 shows PreciseWords and
        /// kind 2 PreciseDeleteWords; kind 1 shows PreciseReplaceWords, or PreciseWords while the
        /// replace list is null or empty. Any other key, or an empty list, clears the box.
        /// </summary>
        private void JwGroupBox_WordType2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var value = string.Empty;
            var type = this.JwGroupBox_WordType2.GetSelectedKey<int>();
            // Counts the items written so far, so the separator goes only between items and never
            // in front of the first.
            int i = 0;

            if (type == 0)
            {
                if (this._PrivativeWordItem.PreciseWords != null && this._PrivativeWordItem.PreciseWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PreciseWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            else if (type == 1)
            {
                if (this._PrivativeWordItem.PreciseReplaceWords != null && this._PrivativeWordItem.PreciseReplaceWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PreciseReplaceWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
                else if (this._PrivativeWordItem.PreciseWords != null && this._PrivativeWordItem.PreciseWords.Count > 0)
                {
                    // Fallback for kind 1: with no replace words yet, the current precise words
                    // are shown instead.
                    foreach (var item in this._PrivativeWordItem.PreciseWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            else if (type == 2)
            {
                if (this._PrivativeWordItem.PreciseDeleteWords != null && this._PrivativeWordItem.PreciseDeleteWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PreciseDeleteWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            this.JwTextBoxRich_PrivativeWord2.Text = value;
        }

        /// <summary>
        /// Same reload as the second box's handler, but for the first box and the Phrase lists:
        /// PhraseWords, PhraseReplaceWords with its fallback to PhraseWords, and PhraseDeleteWords.
        /// </summary>
        private void JwGroupBox_WordType1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var value = string.Empty;
            var type = this.JwGroupBox_WordType1.GetSelectedKey<int>();
            int i = 0;

            if (type == 0)
            {
                if (this._PrivativeWordItem.PhraseWords != null && this._PrivativeWordItem.PhraseWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PhraseWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            else if (type == 1)
            {
                if (this._PrivativeWordItem.PhraseReplaceWords != null && this._PrivativeWordItem.PhraseReplaceWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PhraseReplaceWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
                else if (this._PrivativeWordItem.PhraseWords != null && this._PrivativeWordItem.PhraseWords.Count > 0)
                {
                    // Fallback for kind 1: with no phrase replace words yet, the current phrase
                    // words are shown instead.
                    foreach (var item in this._PrivativeWordItem.PhraseWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            else if (type == 2)
            {
                if (this._PrivativeWordItem.PhraseDeleteWords != null && this._PrivativeWordItem.PhraseDeleteWords.Count > 0)
                {
                    foreach (var item in this._PrivativeWordItem.PhraseDeleteWords)
                    {
                        if (i == 0)
                        {
                            value = item;
                        }
                        else
                        {
                            value += "\r" + item;
                        }
                        i++;
                    }
                }
            }
            this.JwTextBoxRich_PrivativeWord1.Text = value;
        }

        /// <summary>
        /// Splits the second box into lines and replaces the list for the kind now selected; an
        /// unknown key stores nothing but still updates the counter. Both boxes share the one error
        /// slot, so an edit within the limit in either box clears a message raised by the other.
        /// </summary>
        private void JwTextBoxRich_PrivativeWord2_TextChanged(object sender, EventArgs e)
        {
            var list = this.JwTextBoxRich_PrivativeWord2.GetLinesText(false);

            int type = this.JwGroupBox_WordType2.GetSelectedKey<int>();

            if (type == 0)
            {
                this._PrivativeWordItem.PreciseWords = list;
            }
            else if (type == 1)
            {
                this._PrivativeWordItem.PreciseReplaceWords = list;
            }
            else if (type == 2)
            {
                this._PrivativeWordItem.PreciseDeleteWords = list;
            }

            // The counter shows the line count against 200, e.g. three lines give "次数：3/200".
            this.JwTextBlock_Count2.Text = "次数：" + list.Count + "/200";

            // More than 200 lines only raises a message, which says that just the first 200 are
            // checked; the list is still stored in full.
            if (list.Count > 200)
            {
                this.SetError("最大只支持一键200条，超过也仅支持判断前200条。");
            }
            else
            {
                this.SetError("");
            }
        }

        /// <summary>
        /// Same as the second box's handler, but storing into PhraseWords, PhraseReplaceWords or
        /// PhraseDeleteWords and updating the first counter.
        /// </summary>
        private void JwTextBoxRich_PrivativeWord1_TextChanged(object sender, EventArgs e)
        {
            var list = this.JwTextBoxRich_PrivativeWord1.GetLinesText(false);

            int type = this.JwGroupBox_WordType1.GetSelectedKey<int>();

            if (type == 0)
            {
                this._PrivativeWordItem.PhraseWords = list;
            }
            else if (type == 1)
            {
                this._PrivativeWordItem.PhraseReplaceWords = list;
            }
            else if (type == 2)
            {
                this._PrivativeWordItem.PhraseDeleteWords = list;
            }

            this.JwTextBlock_Count1.Text = "次数：" + list.Count + "/200";

            if (list.Count > 200)
            {
                this.SetError("最大只支持一键200条，超过也仅支持判断前200条。");
            }
            else
            {
                this.SetError("");
            }
        }

        /// <summary>
        /// Builds the result from both boxes, turning each into a HashSet so duplicate lines
        /// collapse. It records both selected kinds, optionally removes the overlap between the
        /// sets, then stores the sets as PhraseWords and PreciseWords whatever kinds are selected.
        /// The list order follows HashSet enumeration, which is not guaranteed to match the line
        /// order in the box.
        /// </summary>
        public Models.Result<PrivativeWordItem> GetValue()
        {
            var phraseWords = this.JwTextBoxRich_PrivativeWord1.GetLinesText(true)?.ToHashSet();
            var preciseWords = this.JwTextBoxRich_PrivativeWord2.GetLinesText(true)?.ToHashSet();
            var phraseType = this.JwGroupBox_WordType1.GetSelectedKey<int>();
            var preciseType = this.JwGroupBox_WordType2.GetSelectedKey<int>();
            var isDelete = this.JwCheckBox_Delete.IsChecked;

            this._PrivativeWordItem.PhraseType = phraseType;
            this._PrivativeWordItem.PreciseType = preciseType;

            // With the main delete box unchecked or null, no words are removed and DeleteType
            // keeps whatever value it already had.
            if (isDelete == true)
            {
                // DeleteType 0: every precise word is dropped from the phrase set. Example: phrase
                // {a,b} and precise {b,c} leave phrase {a} and precise {b,c}.
                if (this.JwCheckBox_Delete1.IsChecked == true)
                {
                    this._PrivativeWordItem.DeleteType = 0;
                    // Enumerating one set while removing from the other means neither collection
                    // is changed during its own enumeration.
                    foreach (var value1 in preciseWords)
                    {
                        if (phraseWords.Contains(value1))
                        {
                            phraseWords.Remove(value1);
                        }
                    }
                }
                else
                {
                    // DeleteType 1 is used whenever Delete1 is not checked: every phrase word is
                    // dropped from the precise set, so {a,b} and {b,c} leave precise {c}.
                    this._PrivativeWordItem.DeleteType = 1;
                    foreach (var value1 in phraseWords)
                    {
                        if (preciseWords.Contains(value1))
                        {
                            preciseWords.Remove(value1);
                        }
                    }
                }
            }

            // A null set from the ?. calls stays null instead of becoming an empty list.
            this._PrivativeWordItem.PhraseWords = phraseWords == null ? null : phraseWords.ToList();
            this._PrivativeWordItem.PreciseWords = preciseWords == null ? null : preciseWords.ToList();


            // The same item instance is returned on every call, and the box handlers keep changing
            // it afterward.
            return this.Result.Success(this._PrivativeWordItem);
        }

        public void SetValue(PrivativeWordItem data)
        {
        }

        /// <summary>
        /// The popup's result hook simply runs GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// Prefills the boxes with the words shared by every selected group, or by every selected
        /// plan when isPlan is true. Each selection supplies an account id, which picks the
        /// database through DBKeyHelper.GetDBIndex, and a set of keys. Each returned row's JSON
        /// lists are intersected with the running result across all selections, e.g. phrase lists
        /// [a,b,c] and [b,c,d] leave [b,c]. An empty selection list fills nothing.
        /// </summary>
        public void SetAccount(List<SelectedIndex<long>> selecteds, bool isPlan = false)
        {
            var phraseWords = new List<string>();
            var preciseWords = new List<string>();

            if (!isPlan)
            {
                // pw and peW mark the phrase and precise results as settled empty, so later rows
                // can neither narrow nor reseed them.
                var pw  = false;
                var peW = false;
                foreach (var item in selecteds)
                {
                    // Reads only the id and the two JSON word columns.
                    Command command = TouTiao.GroupPrivativeWord.Select(
                    TouTiao.GroupPrivativeWord.GroupId,
                    TouTiao.GroupPrivativeWord.PhraseWords,
                    TouTiao.GroupPrivativeWord.PreciseWords);

                    // Restricts the query to the keys of this selection.
                    command.WhereBuilder = TouTiao.GroupPrivativeWord.GroupId == item.keys.ToArray();

                    var datas = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId));

                    // When the row count differs from the key count, the method returns at once
                    // and leaves both boxes as they were.
                    if (datas.Datas.Count != item.keys.Count)
                    {
                        return;
                    }

                    foreach (var data in datas.Read())
                    {
                        var s1 = MyJson.Deserialize<List<string>>((string)data[TouTiao.GroupPrivativeWord.PhraseWords]);

                        // A null or empty list in any row means nothing can be common: pw is set
                        // and the phrase result is emptied for the rest of the run.
                        if (s1 == null || s1?.Count == 0)
                        {
                            pw = true;
                            phraseWords = new List<string>();
                        }

                        // The first row with words seeds the result and later rows intersect with
                        // it. Intersect also drops duplicates, and an empty intersection sets pw,
                        // because without the flag the empty list would be reseeded by the next
                        // row.
                        if (phraseWords.Count == 0 && !pw)
                        {
                            phraseWords = s1;
                        }
                        else if (!pw)
                        { 
                            phraseWords = phraseWords.Intersect(s1).Select(s => s.ToString()).ToList();
                            if (phraseWords.Count == 0) { pw = true; }
                        }

                        var s2 = MyJson.Deserialize<List<string>>((string)data[TouTiao.GroupPrivativeWord.PreciseWords]);

                        // Same handling for the precise column, tracked by peW.
                        if (s2 == null || s2?.Count == 0)
                        {
                            peW = true;
                            preciseWords = new List<string>();
                        }

                        if (preciseWords.Count == 0 && !peW)
                        {
                            preciseWords = s2;
                        }
                        else if (!peW)
                        {
                            preciseWords = preciseWords.Intersect(s2).Select(s => s.ToString()).ToList();
                            if (preciseWords.Count == 0) { peW = true; }
                        }
                    }

                    // When both results are settled empty there is nothing to fill, so the
                    // remaining selections are skipped.
                    if (pw && peW)
                    {
                        return;
                    }
                }

                // A list marked done is left empty, and pw and peW only stop further narrowing;
                // the count check below is what decides whether a box is filled.
                if (!pw || !peW)
                {
                    // A box is overwritten only when its list has words; otherwise its current
                    // text stays. Each word is followed by "\r", so [b,c] becomes "b\rc\r" with a
                    // trailing return.
                    if (phraseWords != null && phraseWords.Count > 0)
                    {
                        var str1 = string.Empty;
                        foreach (var str in phraseWords)
                        {
                            str1 += str + "\r";
                        }
                        this.JwTextBoxRich_PrivativeWord1.Text = str1;
                    }

                    if (preciseWords != null && preciseWords.Count > 0)
                    {
                        var str2 = string.Empty;
                        foreach (var str in preciseWords)
                        {
                            str2 += str + "\r";
                        }
                        this.JwTextBoxRich_PrivativeWord2.Text = str2;
                    }
                }
            }
            else
            {
                // Same narrowing as the group branch, reading PlanPrivativeWord rows keyed by
                // PlanId.
                var pw = false;
                var peW = false;
                foreach (var item in selecteds)
                {
                    Command command = TouTiao.PlanPrivativeWord.Select(
                        TouTiao.PlanPrivativeWord.PlanId,
                        TouTiao.PlanPrivativeWord.PhraseWords,
                        TouTiao.PlanPrivativeWord.PreciseWords);

                    command.WhereBuilder = TouTiao.PlanPrivativeWord.PlanId == item.keys.ToArray();

                    var datas = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId));

                    // A plan key without a row ends the method with both boxes unchanged.
                    if (datas.Datas.Count != item.keys.Count)
                    {
                        return;
                    }

                    foreach (var data in datas.Read())
                    {
                        var s1 = MyJson.Deserialize<List<string>>((string)data[TouTiao.PlanPrivativeWord.PhraseWords]);

                        // A null or empty phrase list in any plan row settles the phrase result as
                        // empty.
                        if (s1 == null || s1?.Count == 0)
                        {
                            pw = true;
                            phraseWords = new List<string>();
                        }

                        // The first plan row with words seeds the phrase result; later rows
                        // intersect, and an empty intersection sets pw so the list is not
                        // reseeded.
                        if (phraseWords.Count == 0 && !pw)
                        {
                            phraseWords = s1;
                        }
                        else if (!pw)
                        {
                            phraseWords = phraseWords.Intersect(s1).Select(s => s.ToString()).ToList();
                            if (phraseWords.Count == 0) { pw = true; }
                        }

                        var s2 = MyJson.Deserialize<List<string>>((string)data[TouTiao.PlanPrivativeWord.PreciseWords]);

                        // Same handling for the plan's precise column, tracked by peW.
                        if (s2 == null || s2?.Count == 0)
                        {
                            peW = true;
                            preciseWords = new List<string>();
                        }

                        if (preciseWords.Count == 0 && !peW)
                        {
                            preciseWords = s2;
                        }
                        else if (!peW)
                        {
                            preciseWords = preciseWords.Intersect(s2).Select(s => s.ToString()).ToList();
                            if (preciseWords.Count == 0) { peW = true; }
                        }
                    }

                    // Both results settled empty: the remaining plan selections are skipped.
                    if (pw && peW)
                    {
                        return;
                    }

                }

                if (!pw || !peW)
                {
                    // As in the group branch, only a list with words replaces a box's text, with
                    // each word followed by a carriage return.
                    if (phraseWords != null && phraseWords.Count > 0)
                    {
                        var str1 = string.Empty;
                        foreach (var str in phraseWords)
                        {
                            str1 += str + "\r";
                        }
                        this.JwTextBoxRich_PrivativeWord1.Text = str1;
                    }

                    if (preciseWords != null && preciseWords.Count > 0)
                    {
                        var str2 = string.Empty;
                        foreach (var str in preciseWords)
                        {
                            str2 += str + "\r";
                        }
                        this.JwTextBoxRich_PrivativeWord2.Text = str2;
                    }
                }
            }
        }
    }
}
