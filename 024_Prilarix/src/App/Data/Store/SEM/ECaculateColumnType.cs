/*
 * Defines the calculation styles a column can use, as an enum whose members carry explicit integer
 * values from 0 to 17.
 */
namespace App.Data.Store.SEM
{
    /// <summary>
    /// 指示两列的计算样式
    /// Account表示需要以帐户来计算
    /// Plan表示需要以计划来计算
    /// Group表示需要以组来计算
    /// Idea表示需要以创意来计算
    /// Keyword表示需要以关键词来计算
    /// Basic表示需要以数据表现作为计算样式,如果请求该值会使用不带SEM_previously前缀的列
    /// BasicCal表示需要以数据表现为计算样式,并且计算该数据表现的右值
    /// Conv表示需要以转化数据作为列,如果请求该值会使用带SEM_previously前缀的列
    /// ConvCal表示需要以转化为计算样式,并且计算该数据表现的右值
    /// ConvCustom表示需要以转化数据作为列,如果请求该值会使用带SEM_previously前缀的列,转化成效按照用户的自定义计算
    /// ConvCustomCalCost表示需要以转化为计算样式,并且计算该转化数据的右值,这个应用的时候是转化成本,按照用户的自定义计算
    /// ConvCustomCalRate表示需要以转化为计算样式,并且计算该转化数据的右值,按照用户的自定义计算
    /// </summary>
    public enum ECaculateColumnType
    {
        /// <summary>
        /// Each value is set explicitly, so reordering members never changes their numbers; code
        /// that stores or compares them as integers relies on these values.
        /// </summary>
        AccountSimple = 0,

        PlanSimple = 1,

        GroupSimple = 2,

        IdeaSimple = 3,

        KeywordSimple = 4,

        Date = 5,

        Basic = 6,

        BasicCal = 7,

        Conv = 8,

        ConvCal = 9,

        ConvCustom = 10,

        ConvCustomCalCost = 11,

        ConvCustomCalRate = 12,

        LandingPage = 13,

        LandingPageCal = 14,

        BaiduConv = 15,

        BaiduConvCalCost = 16,

        /// <summary>
        /// New members appended here with the next number, 18, leave every existing value
        /// unchanged.
        /// </summary>
        BaiduConvCalRate = 17
    }
}
