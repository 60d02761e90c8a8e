/*
 * Edits only a keyword's price. SetValue maps a price of 0 to a ticked plan-price box with an
 * empty field. GetValue maps a ticked box back to 0 and otherwise parses the text. No validation
 * runs, so GetValue always returns success.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// KeywordPriceEditor.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordPriceEditor : UserControlPopup, IResultFilter<KeywordEdit>
    {
        public KeywordPriceEditor()
        {
            InitializeComponent();
            Result = new Result<KeywordEdit>();
          
        }


        public Result<KeywordEdit> Result { get; private set; }

        public Result<KeywordEdit> GetValue()
        {
            var model = new KeywordEdit();
            // The 0.05 written by the Checked handler is ignored here, because a ticked box always
            // yields 0.
            if (CheckBox_IsPlanPrice.IsChecked == true)
            {
                model.Price = 0;
            }
            else
            {
                model.Price = TextBox_Price.Text.ToDoubleFormat("10元");
            }
            return Result.Success(model);

        }
        public void SetValue(KeywordEdit data)
        {
            // The text is set first and then cleared when the price is 0, so a zero price never
            // shows as text.
            TextBox_Price.Text = $"{data.Price}";
            if (data.Price == 0)
            {
                TextBox_Price.Text = "";
                CheckBox_IsPlanPrice.IsChecked = true;
            }


        }


        private void CheckBox_IsGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            TextBox_Price.IsEnabled = false;
            TextBox_Price.Text = "0.05";
        }

        /// <summary>
        /// Re-enables editing but leaves the 0.05 text in place.
        /// </summary>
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
