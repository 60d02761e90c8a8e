/*
 * Lets the user pick one keyword match type in a popup and hands it back as a KeywordEdit. The
 * combo box is filled once in the constructor from the EKeywordmatchType values, each keyed by the
 * value's integer as a string. SetValue selects an entry from MatchType's string form, and
 * GetValue reads the selected key back as an int, so the two use the same key format. ResultFilter
 * returns the same result to the popup host.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using EKeywordmatchType = Prilarix.HuiChuan.Common.EKeywordmatchType;


namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class KeywordMatchTypeEditor : UserControlPopup, IResultFilter<SDK.Feed.Lanmenia.Model.KeywordEdit>
    {
        string CTROptimize;
        long lastAccount = 0;
        public KeywordMatchTypeEditor()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent because the named combo box only exists once the
            // XAML has been loaded.
            this.ComboBox_MatchType.SetDataSource(this.GetKeywordMatchTypeItems());
        }
        public Result<SDK.Feed.Lanmenia.Model.KeywordEdit> Result { get; private set; } = new Result<SDK.Feed.Lanmenia.Model.KeywordEdit>();
        public Result<SDK.Feed.Lanmenia.Model.KeywordEdit> GetValue()
        {
            // The selected key string is parsed as an int, so the entry keyed "2" gives MatchType
            // 2.
            return this.Result.Success(new SDK.Feed.Lanmenia.Model.KeywordEdit
            {
                MatchType = this.ComboBox_MatchType.GetSelectedKey<int>(),
            });
        }
        public void SetValue(SDK.Feed.Lanmenia.Model.KeywordEdit data)
        {
            // MatchType is nullable, and the ?. passes a null key instead of throwing when it has
            // no value.
            this.ComboBox_MatchType.SetSelectedByKey(data.MatchType?.ToString());
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// This builds EPause items the same way as the match-type list, with the enum integer as
        /// the key and the attached binder data as the display text.
        /// </summary>
        private List<JwComboBoxItem> GetPauseItems()
        {
            var items = new List<JwComboBoxItem>();
            foreach (var enumItem in Enum.GetValues(typeof(EPause)))
            {
                var item = new JwComboBoxItem
                {
                    Content = ((EPause)enumItem).GetAttachBinderData(),
                    Key = ((int)enumItem).ToString()
                };
                items.Add(item);
            }
            return items;
        }
        private List<JwComboBoxItem> GetKeywordMatchTypeItems()
        {
            var items = new List<JwComboBoxItem>();
            // Enum.GetValues returns the values sorted by their numeric value, so the list order
            // follows the enum numbers and not the declaration order.
            foreach (var enumItem in Enum.GetValues(typeof(EKeywordmatchType)))
            {
                var item = new JwComboBoxItem
                {
                    Content = ((EKeywordmatchType)enumItem).GetAttachBinderData(),
                    Key = ((int)enumItem).ToString()
                };
                items.Add(item);
            }
            return items;
        }
    }
}
