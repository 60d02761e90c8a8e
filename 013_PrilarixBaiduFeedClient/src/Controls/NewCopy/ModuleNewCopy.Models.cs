using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.Common;
using System.Web;
using System.Threading;
using System.Net;

using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Threading.Tasks.Dataflow;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy;
using static System.Net.WebRequestMethods;
using CsvHelper.TypeConversion;
using File = System.IO.File;
using CsvHelper.Configuration;
using System.Windows.Controls;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup
    {
        #region 单元复制 ?
        /// <summary>
        /// Pairs a display name with an OCPC configuration type.
        /// </summary>
        public class OcpcConver
        {
            /// <summary>
            /// 名称转换
            /// </summary>
            public string TransName { get; set; }
            /// <summary>
            /// OCPC配置类型
            /// </summary>
            public OCPCType oCPC { get; set; }
        }
        #endregion
        #region 目标投放
        /// <summary>
        /// Names a targeting package together with its FeedId.
        /// </summary>
        public class TargetingPackage
        {
            /// <summary>
            /// 定向包名称
            /// </summary>
            public string PackageName { get; set; }
            /// <summary>
            /// 定向包FeedId
            /// </summary>
            public long AtpFeedId { get; set; }
        }
        #endregion
        #region 创意批量修改
        #region 【品牌专区调整】

        public class BrandPromotion
        {
            /// <summary>
            /// 品牌名称
            /// </summary>
            public string BrandName { get; set; }
            /// <summary>
            /// 图片地址
            /// </summary>
            public string ImgUrl { get; set; }
            /// <summary>
            /// 监测链接
            /// </summary>
            public string MonitorUrl { get; set; }
            // The stored size of the brand image, matched against the account's images.
            public long? Size { get; set; }
        }
        #endregion
        #region 配置行业标签

        public class IdeaTagItem
        {
            /// <summary>
            /// 行业标签名称
            /// </summary>
            public string[] Label { get; set; }
            /// <summary>
            /// 行业列表
            /// </summary>
            public int[] Industry { get; set; }
            /// <summary>
            /// 描述
            /// </summary>
            public string Descript { get; set; }
        }

        #endregion
        #region 闪投引流

        /// <summary>
        /// The Subject comment says an empty value defaults to a finance industry tag; no such
        /// default is applied in this class.
        /// </summary>
        public class AppinfoTypeModel
        {
            /// <summary>
            /// 微信小程序名称
            /// </summary>
            public string AppName { get; set; }
            /// <summary>
            /// 行业标签，什么都不填默认理财财保
            /// </summary>
            public int Subject { get; set; }
            /// <summary>
            /// 闪投引流类型
            /// </summary>
            public AppinfoType AppinfoType { get; set; }

        }
        #endregion
        #region 修改图片/视频

        /// <summary>
        /// Each of the three pictures and the video can be given by id, local path or network
        /// address.
        /// </summary>
        public class PicsModel
        {
            /// <summary>
            /// 图片[1]id
            /// </summary>
            public long Pic1Id { get; set; }
            /// <summary>
            /// 图片[2]id
            /// </summary>
            public long Pic2Id { get; set; }
            /// <summary>
            /// 图片[3]id
            /// </summary>
            public long Pic3Id { get; set; }
            /// <summary>
            /// 图片[1] 本地路径
            /// </summary>
            public string Pic1LocalPath { get; set; }
            /// <summary>
            /// 图片[2] 本地路径
            /// </summary>
            public string Pic2LocalPath { get; set; }
            /// <summary>
            /// 图片[3] 本地路径
            /// </summary>
            public string Pic3LocalPath { get; set; }
            /// <summary>
            /// 图片[1] 网络地址
            /// </summary>
            public string Pic1Url { get; set; }
            /// <summary>
            /// 图片[2] 网络地址
            /// </summary>
            public string Pic2Url { get; set; }
            /// <summary>
            /// 图片[3] 网络地址
            /// </summary>
            public string Pic3Url { get; set; }

            /// <summary>
            /// 视频 id
            /// </summary>
            public long VideoId { get; set; }
            /// <summary>
            /// 视频 本地路径
            /// </summary>
            public string VideoLocalPath { get; set; }
            /// <summary>
            /// 视频 网络地址
            /// </summary>
            public string VideoUrl { get; set; }

        }

        #endregion
        #region 修改logo

        public class IdeaLogoModel
        {
            /// <summary>
            /// logoId
            /// </summary>
            public long? LogoId { get; set; }
            /// <summary>
            /// 网络地址
            /// </summary>
            public string Url { get; set; }
            /// <summary>
            /// 本地路径
            /// </summary>
            public string LocalPath { get; set; }
        }

        #endregion
        #endregion
        #region 人群定向

        public class TargetingInterestModel
        {
            /// <summary>
            /// 行为兴趣id列表
            /// </summary>
            public int[] TargetingInterest { get; set; }
            /// <summary>
            /// 行为兴趣名称
            /// </summary>
            public List<string> InterestName { get; set; }
        }
        #endregion
        #region 数盟人群包

        public class UmInterestModel
        {
            /// <summary>
            /// 数盟人群包id列表
            /// </summary>
            public long[] UmInterest { get; set; }
            /// <summary>
            /// 行为兴趣名称
            /// </summary>
            public string UmInterestNames { get; set; }
        }
        #endregion

    }
}
