namespace Prilarix.Data
{
    /// <summary>
    /// The outcome of a platform operation (account sync, plan sync, keyword and batch operations):
    /// its status and one entry per item that came back, written in the form of the editors' Result
    /// (027/029 Model.Result) with the members QuaveNor's callers use.
    /// </summary>
    public class Result
    {
        public Status status { get; set; }

        /// <summary> Null until filled. </summary>
        public Data[] data { get; set; }

        public class Data
        {
            public long? id { get; set; }

            public long code { get; set; }

            public int postion { get; set; }
        }
    }

    /// <summary>
    /// 013 DownloadPlanSelector's result of a list call (Plan.SimpleInfo): its status; the list itself
    /// comes back through the call's out argument.
    /// </summary>
    public class ResultModel<T> : Result
    {
    }

    /// <summary> fail is 0, so a result that was never set reads as failed. </summary>
    public enum Status
    {
        fail = 0,
        // 013 DownloadPlanSelector's name for a failed call (alias).
        失败 = fail,
        success = 1,
        部分成功 = 2,
        // The names 008 Toutiao Base.EvaluateStatus answers with.
        error = fail,
        partial = 部分成功,
        // The names 008 Common/ApiBase.getResult answers with.
        Fail = fail,
        Success = success,
        PartOf = 部分成功,
        // The spelling 013's account budget popup reads.
        Sucessed = success,
    }
}
