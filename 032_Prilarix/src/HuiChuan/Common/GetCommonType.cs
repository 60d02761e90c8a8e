using Prilarix.Common;
using QuaveNor.Lanmenia;

namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Display text of HuiChuan status values for the Bll's grid and export columns.
    /// Written from its callers (the component Bll classes).
    /// </summary>
    public static class GetCommonType
    {
        /// <summary>
        /// 获取财务状态描述: the FinanceStates name of the value, "---" for an empty value; the
        /// state number is returned, -1 when the value is empty or not a number.
        /// </summary>
        public static int GetFinanceStateDesc(object value, out string desc)
        {
            int state = MyConvert.ToInt(value, -1);
            if (value == null || state < 0)
            {
                desc = "---";
                return -1;
            }
            desc = ((FinanceStates)state).ToString();
            return state;
        }
    }
}
