using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    namespace Interface
    {
        public interface IResult
        {
            /// <summary>
            /// State has a setter, so callers may overwrite the outcome, for example to Cancel.
            /// </summary>
            ResultState State { set; get; }

            ResultFail[] Fails { get; }
        }
    }


    namespace Models
    {
        /// <summary>
        /// Success is 0, so a state that was never assigned reads as Success.
        /// </summary>
        public enum ResultState
        {
            Success,
            // 065 BatchAddTargetCreate's name for Success.
            SUCCESS = Success,
            // 065 KeywordControl's name for Success.
            Succeed = Success,
            // 065 SmartAddPlanItem's name for Success.
            Ok = Success,
            OK = Success,
            // 065 PlanControl's names for Success and Fail.
            成功 = Success,
            Fail,
            Failure = Fail,
            PartialFail,
            Cancel
        }
    }
}
