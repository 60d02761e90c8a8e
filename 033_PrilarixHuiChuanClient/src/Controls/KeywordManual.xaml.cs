/*
 * Popup where keywords are typed by hand into JwTextBoxRich_Manual. When ResultFilter asks for the
 * result, Distinct is called on the box and its lines are then read back as a successful
 * List<string> result.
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
    public partial class KeywordManual : UserControlPopup, IResultFilter<List<string>>
    {
        public KeywordManual()
        {
            InitializeComponent();
            this.ControlInit();
        }

        private void ControlInit()
        {
            
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        /// <summary>
        /// Distinct runs before GetLinesText(true), so any change it makes to the text is already
        /// in place when the lines are read. The empty list created first is discarded.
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
