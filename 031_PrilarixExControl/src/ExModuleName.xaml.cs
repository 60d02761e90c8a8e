/*
 * Popup that reads lines from a batch text box and turns them into a list result through the
 * GetData delegate; ResultFilter returns that result to the popup host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    public partial class ExModuleName : UserControlPopup, IResultFilter<List<string>>
    {
        public List<string> _TextItem = new();

        private Func<List<string>, Result<List<string>>> GetData;

        public ExModuleName()
        {
            InitializeComponent();
        }

        private Result<List<string>> _Result = new ();
        public Result<List<string>> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<string>> GetValue()
        {
            // Passes true to GetLinesText; the delegate's result is returned, or null when GetData
            // is unset.
            var data = this.JwTextBox_NameBatch.GetLinesText(true);
            return GetData?.Invoke(data);
        }

        public void SetValue(List<string> data)
        {
            _TextItem = data;
        }
    }
}
