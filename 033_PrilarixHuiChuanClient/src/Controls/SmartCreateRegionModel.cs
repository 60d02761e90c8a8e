using System.Windows;
using System.Windows.Controls;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 获取智能创建定向地域模型
    /// </summary>
    public class SmartCreateRegionModel
    {
        //AllRegion - 地域投放类型
        public ERegionType? AllRegion { get; set; }
        //Region - 地域列表
        public int[] Region { get; set; }
        //RegionPeople - 按照人群：0默认，6061指定人群
        public string RegionPeople { get; set; }

    }
}
