namespace Prilarix.Common
{
    // 065 PlanControl.BatchTargets reports a plan it failed to save as new Progress { ID, ResultCode, Info }:
    // the plan id as the progress key, the state it ends in, and its text.
    public partial class Progress
    {
        public long ID { get { long.TryParse(Key, out long id); return id; } set { Key = value.ToString(); } }

        public ProgressState ResultCode { get { return State; } set { SetComplete(value); } }

        public string Info { get { return Text; } set { SetText(value); } }
    }
}
