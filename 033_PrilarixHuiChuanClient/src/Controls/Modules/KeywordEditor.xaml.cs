/*
 * A popup editor for one keyword: GetValue reads the keyword text, price, match type and
 * destination URL from the controls into a KeywordEdit model, validates it and returns a success
 * or failure Result, and SetValue loads a model back into the same controls. The match-type list
 * is filled in the constructor, before any SetValue, with keys that are enum integers as strings.
 * GetValue reads that key back as an int, and SetValue selects by the same string. ResultFilter
 * hands the popup's result check to GetValue.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// KeywordEditor.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordEditor : UserControlPopup, IResultFilter<SDK.Feed.Lanmenia.Model.KeywordEdit>
    {
        /// <summary>
        /// Kept only to pass, unchanged and with the account id, to the keyword validator.
        /// </summary>
        private string _priceThreshold;
        private long _accid;
        public KeywordEditor(long accId, string planprice)
        {
            InitializeComponent();
            _accid = accId;
            _priceThreshold = planprice;
            ComboBox_MatchType.SetDataSource(GetMatchTypeSource());
        }
        public Result<SDK.Feed.Lanmenia.Model.KeywordEdit> Result { get; private set; } = new Result<SDK.Feed.Lanmenia.Model.KeywordEdit>();

        public Result<SDK.Feed.Lanmenia.Model.KeywordEdit> GetValue()
        {
            var model = new SDK.Feed.Lanmenia.Model.KeywordEdit();
            // Several lines are stored as a JSON array of those lines, while a single line keeps
            // the raw text; SetValue's JSON check turns the array back into lines.
            if (TextBox_Word.GetLinesText(true).Count > 1)
            {
                model.Keyword = Prilarix.Common.MyJson.SerializeObject(TextBox_Word.GetLinesText(true).ToArray());
            }
            else
            {
                model.Keyword = TextBox_Word.Text;
            }
            // A ticked group-price box is encoded as price 0; SetValue reads 0 the same way.
            if (CheckBox_IsGroupPrice.IsChecked == true)
            {
                model.Price = 0;
            }
            else
            {
                model.Price = Prilarix.Common.MyConvert.ToDoubleFormat(TextBox_Price.Text, "-");
            }
            model.MatchType = ComboBox_MatchType.GetSelectedKey<int>();
            model.DestinationUrl = TextBox_VisitUrl.Text;

            // A null result means the model passed; otherwise the column name and message are
            // joined, with no separator, into the failure text.
            var valid = HuiChuan.Valid.KeywordValid.ValidModel(model, _accid, _priceThreshold);
            if (valid != null)
                return Result.Fail(valid.ColumnName + valid.Message);

            return Result.Success(model);
        }

        public void SetValue(SDK.Feed.Lanmenia.Model.KeywordEdit data)
        {
            TextBox_Word.Text = data.Keyword;
            // A keyword that parses as a JSON list of strings is shown one entry per line; plain
            // text stays as set above.
            if (Prilarix.Common.MyJson.Deserialize<List<string>>(data.Keyword) != null)
            {
                TextBox_Word.Text = string.Join(Environment.NewLine, Prilarix.Common.MyJson.Deserialize<List<string>>(data.Keyword).ToArray());
            }
            // A null price leaves the box empty; a price of 0 is cleared again below and ticks
            // group price instead.
            TextBox_Price.Text = data.Price?.ToString();
            if (data.Price == 0)
            {
                TextBox_Price.Text = "";
                CheckBox_IsGroupPrice.IsChecked = true;
            }
            TextBox_VisitUrl.Text = data.DestinationUrl;
            // The key is the match type's integer as text, for example 2 becomes "2", matching the
            // keys built by GetMatchTypeSource.
            ComboBox_MatchType.SetSelectedByKey(new[] { data.MatchType?.ToString() });
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 推广单元状态
        /// </summary>
        private List<Prilarix.Control.JwComboBoxItem> GetStatusSource()
        {
            var list = new List<Prilarix.Control.JwComboBoxItem>();
            // Builds one item per EPause value, with its attached display text and its integer
            // value as the key.
            foreach (HuiChuan.Common.EPause item in Enum.GetValues(typeof(HuiChuan.Common.EPause)))
            {
                var model = new Prilarix.Control.JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                list.Add(model);
            }
            return list;
        }
        /// <summary>
        /// 匹配方式
        /// </summary>
        private List<Prilarix.Control.JwComboBoxItem> GetMatchTypeSource()
        {
            var list = new List<Prilarix.Control.JwComboBoxItem>();
            // Enum.GetValues yields values in ascending numeric order, so the list follows that
            // order; each key is the value's integer as text.
            foreach (HuiChuan.Common.EKeywordmatchType item in Enum.GetValues(typeof(HuiChuan.Common.EKeywordmatchType)))
            {
                var model = new Prilarix.Control.JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                list.Add(model);
            }
            return list;
        }

    }
}
