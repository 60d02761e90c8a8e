/*
 * Declares plain data types for conversion-tracking calls of the service: a create request with
 * advertiser, app, tracking-URL and xpath settings, its response carrying an id and status
 * strings, a request carrying a conversion's download URL, and a request carrying its opt_status,
 * plus further long counter and cost properties on the nested RitItem. These types hold no logic;
 * each property is a plain get/set, so any checking of values or of which fields go together is
 * left to the code that builds or sends them.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        public partial class RitItem
        {
            /// <summary>
            /// Each RitItem property here only forwards to a field of the same class, so the
            /// snake_case name and its field share one storage; renaming either side must keep the
            /// pair in step.
            /// </summary>
            public long next_day_open_cost { get { return nextDayOpenCost; } set { nextDayOpenCost = value; } }
            /// <summary>
            /// stat_cost reads and writes reserved2, not a field named after it, so code using
            /// reserved2 directly sees the same value.
            /// </summary>
            public long stat_cost { get { return reserved2; } set { reserved2 = value; } }
            public long active_pay_cost { get { return activePayCost; } set { activePayCost = value; } }
            /// <summary>
            /// next_day_open_rate is a long, so it holds whole numbers only; a fractional rate must
            /// be converted before it is assigned.
            /// </summary>
            public long next_day_open_rate { get { return nextDayOpenRateField; } set { nextDayOpenRateField = value; } }
            /// <summary>
            /// Backing field for next_day_open_rate; it stays zero until set.
            /// </summary>
            private long nextDayOpenRateField;
            public long active_pay { get { return activePay; } set { activePay = value; } }
            public long game_addiction_rate { get { return gameAddictionRate; } set { gameAddictionRate = value; } }
            public long game_addiction { get { return gameAddiction; } set { gameAddiction = value; } }
            public long active { get { return active6; } set { active6 = value; } }
            public long active_register { get { return activeRegisterField; } set { activeRegisterField = value; } }
            /// <summary>
            /// Backing field for active_register; like the others it starts at zero.
            /// </summary>
            private long activeRegisterField;
            public long convert_cnt { get { return convertCnt; } set { convertCnt = value; } }
            public long active_register_cost { get { return activeRegisterCost; } set { activeRegisterCost = value; } }
            public long next_day_open { get { return nextDayOpen; } set { nextDayOpen = value; } }
            public long form_cost { get { return formCost; } set { formCost = value; } }
            public long loan_completion { get { return loanCompletion; } set { loanCompletion = value; } }
            public long pre_loan_credit { get { return preLoanCredit; } set { preLoanCredit = value; } }
            public long loan_credit { get { return loanCredit; } set { loanCredit = value; } }
            public long loan_completion_cost { get { return loanCompletionCost; } set { loanCompletionCost = value; } }
            public long pre_loan_credit_cost { get { return preLoanCreditCost; } set { preLoanCreditCost = value; } }
            public long loan_credit_cost { get { return loanCreditCost; } set { loanCreditCost = value; } }
        }

        public class ToolsAdConvertCreateReq
        {
            /// <summary>
            /// As a long, advertiser_id is zero when never assigned, while every string property
            /// below starts as null.
            /// </summary>
            public long advertiser_id { get; set; }
            public string name { get; set; }
            public string app_name { get; set; }
            public string convert_source_type { get; set; }
            public string download_url { get; set; }
            public string app_type { get; set; }
            public string action_track_url { get; set; }
            public string display_track_url { get; set; }
            public string package_name { get; set; }
            public string convert_type { get; set; }
            public string convert_xpath_value { get; set; }
            public string convert_xpath_url { get; set; }
            public string external_url { get; set; }
            public string app_id { get; set; }
            public string open_url { get; set; }
            /// <summary>
            /// xpath_ignore_params starts null, not empty, so a caller must create the list before
            /// adding entries.
            /// </summary>
            public List<string> xpath_ignore_params { get; set; }
            public string video_play_effective_track_url { get; set; }
            public string video_play_done_track_url { get; set; }
            public string video_play_track_url { get; set; }
            public string deep_external_action { get; set; }
            public string convert_data_type { get; set; }
        }

        public class ToolsAdConvertCreateRsp
        {
            public long id { get; set; }
            public string opt_status { get; set; }
            public string status { get; set; }
            public string convert_data_type { get; set; }

        }

        public class ToolsAdConvertUpdateReq
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// Both ids default to zero if never assigned; download_url is the only other value
            /// this request carries.
            /// </summary>
            public long convert_id { get; set; }
            public string download_url { get; set; }
        }

        public class ToolsAdConvertUpdateStatusReq
        {
            public long advertiser_id { get; set; }
            public long convert_id { get; set; }
            /// <summary>
            /// opt_status is a free string; this type enforces no set of allowed values.
            /// </summary>
            public string opt_status { get; set; }
        }

    }
}
