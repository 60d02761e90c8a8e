/*
 * Edits one keyword in a popup. SetValue fills the text, price, URL and match-type controls from a
 * KeywordEdit. GetValue reads them back into a new KeywordEdit, checks it with KeywordValid
 * against the account id and plan price from the constructor, and wraps the outcome in the shared
 * Result. A ticked group-price box stands for a price of 0 in both directions, and several keyword
 * lines travel as one JSON array string. ResultFilter returns the same result GetValue builds.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// KeywordEditor.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordEditor : UserControlPopup, IResultFilter<KeywordEdit>
    {
        /// <summary>
        /// The match-type list is loaded here, before any SetValue, so SetSelectedByKey has items
        /// to pick from. planprice defaults to null and is handed to the validator as is.
        /// </summary>
        public KeywordEditor(long accId, string planprice = null)
        {
            InitializeComponent();
            Result = new Result<KeywordEdit>();
            this.accId = accId;
            this.planprice = planprice;
            ComboBox_MatchType.SetDataSource(GetMatchTypeDataSource());
        }


        public Result<KeywordEdit> Result { get; private set; }

        public Result<KeywordEdit> GetValue()
        {
            var model = new KeywordEdit();
            // More than one line is packed into one JSON array string, and a single line is kept
            // as the raw text. SetValue undoes this by splitting a parsed list back into lines.
            if (TextBox_Word.GetLinesText(true).Count > 1)
            {
                model.Keyword = MyJson.SerializeObject(TextBox_Word.GetLinesText(true).ToArray());

            }
            else
            {
                model.Keyword = TextBox_Word.Text;
            }

            

            // A ticked group-price box forces Price to 0 whatever the price box shows, including
            // the 0.05 the Checked handler writes there.
            if (CheckBox_IsGroupPrice.IsChecked == true)
            {
                model.Price = 0;
            }
            else
            {
                model.Price = TextBox_Price.Text.ToDoubleFormat("10元");
            }
            model.MatchType = ComboBox_MatchType.GetSelectedKey<int>();
            model.DestinationUrl = TextBox_VisitUrl.Text;
            // A null from the validator means the model passed. Otherwise the failure text is the
            // column name followed directly by the message.
            var validResult = KeywordValid.ValidModel(model, accId, planprice);
            if (validResult != null)
            {
                return Result.Fail($"{validResult.ColumnName}{validResult.Message}");
            }
            return Result.Success(model);

        }
        public void SetValue(KeywordEdit data)
        {
            TextBox_Word.Text = data.Keyword;
            // Keyword text that parses as a string list is shown one entry per line. Otherwise the
            // raw text set just above stays.
            if (MyJson.Deserialize<List<string>>(data.Keyword) != null)
            {
                TextBox_Word.Text =string.Join(Environment.NewLine, MyJson.Deserialize<List<string>>(data.Keyword));
            }
            TextBox_Price.Text = $"{data.Price}";
            // Price 0 is read as group price: the box is emptied and the checkbox ticked, matching
            // how GetValue writes 0.
            if (data.Price == 0)
            {
                TextBox_Price.Text = "";
                CheckBox_IsGroupPrice.IsChecked = true;
            }

            TextBox_VisitUrl.Text = data.DestinationUrl;
            // Keys are enum integers as text, so a null MatchType passes a null key.
            ComboBox_MatchType.SetSelectedByKey(data.MatchType?.ToString());
        }

        private long accId;
        private string planprice;

        private List<JwComboBoxItem> GetMatchTypeDataSource()
        {
            List<JwComboBoxItem> results = new List<JwComboBoxItem>();
            // Each enum value becomes one item whose Key is its integer as text.
            // GetSelectedKey<int> reads that key back in GetValue, and SetSelectedByKey matches it
            // in SetValue.
            foreach (var item in Enum.GetValues(typeof(EKeywordmatchType)))
            {
                var data = new JwComboBoxItem
                {
                    Content = ((EKeywordmatchType)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                results.Add(data);
            }
            return results;
        }

        /// <summary>
        /// Locks the price box while group price is on. Unchecking unlocks it but leaves whatever
        /// text is there.
        /// </summary>
        private void CheckBox_IsGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            TextBox_Price.IsEnabled = false;
            TextBox_Price.Text = "0.05";
        }

        private void CheckBox_IsGroupPrice_Unchecked(object sender, RoutedEventArgs e)
        {
            TextBox_Price.IsEnabled = true;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
