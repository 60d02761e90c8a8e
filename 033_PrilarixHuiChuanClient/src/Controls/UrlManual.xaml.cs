/*
 * Popup where URLs are entered by hand into JwTextBoxRich_Manual. ResultFilter returns GetValue,
 * which calls Distinct on the box and then returns its lines as a successful List<string> result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// UrlManual.xaml 的交互逻辑
    /// </summary>
    public partial class UrlManual : UserControlPopup, IResultFilter<List<string>>
    {
        public UrlManual()
        {
            InitializeComponent();
            ControlInit();
        }

        private void ControlInit()
        {
            
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        /// <summary>
        /// Distinct is called first, so the lines read by GetLinesText(true) already reflect
        /// whatever it changed in the box. The initial empty list is replaced by the returned
        /// lines.
        /// </summary>
        public Result<List<string>> GetValue()
        {
            var ret = new List<string>();
            this.JwTextBoxRich_Manual.Distinct();
            ret = this.JwTextBoxRich_Manual.GetLinesText(true);
            return this.Result.Success(ret);
        }

        public void SetValue(List<string> data)
        {

        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
