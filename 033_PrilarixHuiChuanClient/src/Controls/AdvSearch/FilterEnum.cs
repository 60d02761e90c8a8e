namespace Prilarix.HuiChuan.Client.Controls.AdvSearch
{
    /// <summary>
    /// The filter kinds, each shown with the input control named in its summary. Every value is
    /// given an explicit number.
    /// </summary>
    public enum  FilterEnum
    {
        /// <summary>
        /// 筛选---数字---水平线滑动控件
        /// </summary>
        DigitFilter = 0,

        /// <summary>
        /// 筛选---枚举---直接显示
        /// </summary>
        EnumFilter = 1,

        /// <summary>
        /// 筛选---文本--输入文本框
        /// </summary>
        TextFilter = 2,

        /// <summary>
        /// 筛选---时间--时间控件
        /// </summary>
        DateFilter =3,
    }

}
