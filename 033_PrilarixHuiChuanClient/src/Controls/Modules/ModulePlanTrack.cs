/*
 * A popup that lets the user pick tracking parameters in a group box and returns the selected keys
 * as integers. SetValue takes a flag list and pre-selects the matching entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    public partial class ModulePlanTrack : UserControlPopup, IResultFilter<List<int>>
    {
        public ModulePlanTrack() { InitializeComponent(); }

        #region
        /// <summary>
        /// Result 结果
        /// </summary>
        public Result<List<int>> Result { get; private set; } = new Result<List<int>>();

        /// <summary>
        /// A failure while reading the selected keys is logged and returned as a failed Result
        /// carrying the exception message, so no exception reaches the caller.
        /// </summary>
        public Result<List<int>> GetValue()
        {
            try
            {
                return this.Result.Success(this.JwGroupBox_TrackParameters.GetSelectedKeys<int>());
            }
            catch (Exception ex)
            {
                App.Log.Error(nameof(GetValue), ex);
                return this.Result.Fail(ex.Message);
            }
        }
        #endregion
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// SetValue
        /// </summary>
        public void SetValue(List<int> data)
        {
            try
            {
                // Null or empty input leaves the current selection unchanged.
                if (data == null || data.Count == 0) return;
                List<string> data2 = new List<string>();
                // Each position whose flag is 1 becomes a key equal to its index. For example, [1,
                // 0, 1] selects keys "0" and "2"; any other flag value is skipped.
                for (int a = 0; a < data.Count; a++)
                {
                    if (data[a] == 1)
                    {
                        data2.Add(a.ToString());
                    }
                }
                if (data == null || data.Count == 0) return;
                this.JwGroupBox_TrackParameters.SetSelectedByKey(data2.ToArray());
            }
            catch (Exception ex)
            {
                App.Log.Error(nameof(SetValue), ex);
            }
        }
    }
}
