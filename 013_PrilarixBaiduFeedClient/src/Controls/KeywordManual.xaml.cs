/*
 * Collects keywords typed one per line into a popup text box and checks them into a list of
 * strings. ResultFilter delegates to GetValue. GetValue calls Distinct on the box, reads its
 * lines, fails when there are more than 2000 or none, and otherwise succeeds with the list.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// KeywordManual.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordManual : UserControlPopup, IResultFilter<List<string>>
    {
        private long _accid;
        private List<KeyValueItem> _AllUpdate = new List<KeyValueItem>();
        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        public KeywordManual(long accid)
        {
            _accid = accid;
            InitializeComponent();
            LoadInit();
        }

        private void LoadInit()
        {
        }

        #region IFilterResult

        public Result<List<string>> GetValue()
        {
            List<string> rtn = new List<string>();
            // Distinct is called before the lines are read, so the count checks below see the box
            // after that call.
            this.JwTextBoxRich_Manual.Distinct();
            rtn = this.JwTextBoxRich_Manual.GetLinesText(true);
            // The limit is inclusive: exactly 2000 lines pass and 2001 fail. Zero lines skip this
            // check and reach the empty-input failure below.
            if (rtn.Count > 2000)
            {
                return this.Result.Fail("最多支持单次2000个关键词");
            }
            if (rtn.Count == 0)
            {
                return this.Result.Fail("关键词不能为空");
            }
            return this.Result.Success(rtn);
        }

        public void SetValue(List<string> data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
    }
}
