using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Lower-case column names BPlan.FormatColumnValue switches on (it lower-cases the column's
    /// name first; a column is named after its table property). Written from that caller.
    /// Where a plan table holds the column (PlanEditor.OptTarget, read as EOptTarget;
    /// PlanEditor.ComponentFlag, read as EComponentFlag) the name is that column's. The others name
    /// columns that no 021 table holds; they keep their own name, so their case matches no column
    /// until a table holds one under that name.
    /// </summary>
    internal static class BStrCommon
    {
        public const string S_BID_OPTTYPE = "opttarget";
        public const string S_BID_PLATFORM = "componentflag";
        public const string S_BID_AD_JUMP = "s_bid_ad_jump";
        public const string FX_BID_HOT_WORD_BID = "fx_bid_hot_word_bid";
        public const string S_BID_OTHER_TEXT = "s_bid_other_text";
        public const string DMP_PATH = "dmp_path";
        public const string S_BID_PUNISHAUTO = "s_bid_punishauto";
    }

    /// <summary>
    /// Lower-case plan column names BPlan.FormatColumnValue switches on: PlanEditor.Targetings (read
    /// as a Targeting[] JSON array) and PlanEditor.Delivery (read as EDelivery). Written from that
    /// caller.
    /// </summary>
    internal static class StrPlan
    {
        public const string S_TARGETING = "targetings";
        public const string S_ADSTYLE = "delivery";
    }

    /// <summary>
    /// The ad jump-type text BPlan.FormatColumnValue shows. No part holds a jump-type enum or its
    /// descriptions, so the value's own text is shown (null gives ""). Written from that caller.
    /// </summary>
    internal static class JumpTypeValueExtensions
    {
        public static string GetJumpTypeDesc(this DataReaderValue value) => MyConvert.ToString(value.Value);
    }
}
