/*
 * Gives explicit numbers to status codes grouped by plan (1 to 6), group (11 to 17) and creative
 * (40 to 56), with 19, for not yet at delivery time, outside any group; DownloadType names Data
 * (0) and Quality (1).
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;

namespace Prilarix.TouTiao.Model
{
    public enum CreativeStatus
    {
        #region 计划
        计划已暂停 = 1,
        计划超预算 = 3,
        余额不足 = 6,
        #endregion

        #region 组
        组审核中 = 11,
        组审核未通过 = 12,
        已结束 = 14,
        组已暂停 = 15,
        组超预算 = 17,

        #endregion
        未达投放时间 = 19,

        #region 创意
        已删除 = 40,
        审核中 = 41,
        审核未通过 = 42,
        已暂停 = 46,
        投放中 = 52,
        作品异常 = 53,

        视频素材审核失败 = 55,
        部分素材审核失败 = 56,
        #endregion
    }

    public enum DownloadType
    {
        Data, Quality
    }
}
