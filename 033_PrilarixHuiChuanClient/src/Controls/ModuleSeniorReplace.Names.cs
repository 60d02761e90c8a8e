using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;

// The names the senior-replace popup (ModuleSeniorReplace) gives its target list and progress, handing on to what
// the client has.

namespace Prilarix.HuiChuan.Client.Controls
{
    // _Progress.ExecuteTask(title, tip, action): the progress popup, as ProgressRun shows it.
    internal static class SeniorReplaceProgressExtensions
    {
        internal static void ExecuteTask(this Progress progress, string title, string tip, Action<CustomProgress> action) => progress.ProgressRun(title, tip, action);
    }

    public partial class CustomProgress
    {
        // customProgress.OnComplete() (ModuleSeniorReplace): the work is done, as Complete reports it.
        internal void OnComplete() => ReportFinish();
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class CommonDataSource
    {
        /// <summary>
        /// GetMaterialAttr(type) (ModuleSeniorReplace's target list): the texts a senior replace can work on for the
        /// material, each item's Tag the columns the Bll's SeniorReplaceName selects and replaces in. Written for the
        /// keyword (its text, KeywordEditor.Keyword); other materials get none yet, which the popup logs.
        /// </summary>
        public static List<KeyValueItem> GetMaterialAttr(ELocalMateriayType aType)
        {
            var items = new List<KeyValueItem>();
            if (aType == ELocalMateriayType.Keyword)
            {
                items.Add(new KeyValueItem("Keyword", "关键词", new List<SqlColumn> { Prilarix.Data.V3.HuiChuan.KeywordEditor.Keyword }));
            }
            return items;
        }
    }
}
