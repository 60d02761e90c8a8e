using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// FastAdd.BatchModify's per-account box of its batch template-mode edit (BatchModify_TemplateMode), which no part holds:
    /// written from that caller in its plainest form, the link group it hides and the account's conversion goal
    /// (ModuleConvert, as FastAdd.ConvertGoal's batch goal edit shows it), whose choice goes on to SelectTemplateMode.
    /// </summary>
    public partial class ModuleAccVideo : UserControlPopup, IResultFilter<KeyValueItem>
    {
        public ModuleAccVideo()
        {
            InitializeComponent();
        }

        public Result<KeyValueItem> Result => ModuleConvert_Goal.Result;

        public void SetAccId(long accId, EObjectiveType objectiveType) => ModuleConvert_Goal.DataBinding(accId);

        public void SetValue(KeyValueItem data) => ModuleConvert_Goal.SetValue(data);

        public Result<KeyValueItem> GetValue() => ModuleConvert_Goal.GetValue();

        public override IResult ResultFilter() => GetValue();
    }
}
