/*
 * Declares an enum of twelve named integer constants, numbered consecutively from 0 through 11.
 */
namespace Prilarix.HuiChuan.Model
{
    public enum ColumnConfigEnum
    {
        /// <summary>
        /// Each value is explicit, so reordering members keeps every existing numeric value
        /// unchanged.
        /// </summary>
        Account = 0,
        Plan = 1,
        Group = 2,
        Idea = 3,
        Show = 4,
        Conv = 5,
        AppActionConv = 6,
        WebActionConv = 7,
        Video = 8,
        AppCall = 9,
        ExStyle = 10,
        AnxinTou = 11
    }
}
