/*
 * Lists the operations a user can apply to ad items, from copying, deleting, renaming and budget
 * changes to targeting fields, bids and the creative cover, each with a Chinese label attached
 * through AttachBinderData. Members are numbered in declaration order, from 0 for copy to 16 for
 * cover.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.TouTiao
{
    public enum EOperFieldType
    {
        [AttachBinderData("复制")]      copy,
        [AttachBinderData("删除")]      delete,
        [AttachBinderData("更改名称")]  rename,
        [AttachBinderData("预算")]      budget,
        [AttachBinderData("启用暂停")]  pause,
        [AttachBinderData("地区")]      region,
        [AttachBinderData("年龄")]      age,
        [AttachBinderData("性别")]      gender,
        /// <summary>
        /// platform is labelled as the operating-system version, and endtime below as the delivery
        /// date.
        /// </summary>
        [AttachBinderData("操作系统版本")]      platform,
        [AttachBinderData("设备品牌")]      devicebrand,
        [AttachBinderData("设备价格")]      deviceprice,
        [AttachBinderData("网络环境")]      network,
        [AttachBinderData("投放日期")]      endtime,
        [AttachBinderData("推广时段")]      schedule,
        [AttachBinderData("出价")]      bid,
        [AttachBinderData("深度出价")]      deepbid,
        [AttachBinderData("创意封面")]      cover,
    }
}
