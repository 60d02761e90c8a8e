/*
 * Popup that collects lines typed into a rich text box and returns them as a list of strings
 * through the popup result hook. GetValue calls the box's Distinct before reading its lines with
 * GetLinesText(true), and nothing is loaded when the popup starts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Interaction logic for UrlManual.xaml
    /// </summary>
    public partial class UrlManual : UserControlPopup, IResultFilter<List<string>>
    {

        public UrlManual()
        {
            InitializeComponent();
            InitView();
        }

        private void InitView()
        {

        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();
        public Result<List<string>> GetValue()
        {
            List<string> value = new List<string>();
            JwTextBoxRich_Manual.Distinct();
            value = JwTextBoxRich_Manual.GetLinesText(true);
            return Result.Success(value);
        }

        public void SetValue(List<string> data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
