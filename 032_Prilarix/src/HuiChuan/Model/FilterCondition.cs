/*
 * Price-adjustment enumerations; EPriceDirection numbers Up, Down, None as 0, 1, 2 and
 * EPriceStepDirection as 1, 2, 0, so convert between them by name, not by cast.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    public enum EPriceDirection
    {
        Up = 0,//上浮
        Down = 1,//下浮
        None = 2,//无匹配
    }

    public enum EPriceMode
    {
        Fixed = 0,//定价
        Proportion = 1,//比例
        Rated = 2//定额
    }

    /// <summary>
    /// 价格调整方向
    /// </summary>
    public enum EPriceStepDirection
    {
        None = 0,
        [AttachBinderData("上调")]
        Up = 1,
        [AttachBinderData("下调")]
        Down = 2,
    }
}
