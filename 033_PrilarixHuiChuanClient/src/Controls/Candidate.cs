/*
 * Holds the data for ad creatives and targeting as plain property bags: up to three pictures and
 * one video, a title, a logo, interest targeting in two forms, and a landing site with its target
 * URLs. None of the classes has constructors, methods or validation, so there is no required call
 * order. Callers fill and read the properties directly, and every value starts at its type default
 * (0 for numbers, null for strings, arrays and lists). Every getter and setter in the file is
 * marked NoInlining, so the JIT compiles each accessor as a real call instead of folding it into
 * the caller, without changing what the properties store.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 图片模型类
    /// </summary>
    public class PicsModel
    {
        /// <summary>图片1ID</summary>
        public long Pic1Id
        {
            // Pictures sit in three fixed numbered slots rather than a collection. An unset slot
            // reads as ID 0, because the ID is a non-nullable long.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片2ID</summary>
        public long Pic2Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片3ID</summary>
        public long Pic3Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片1本地路径</summary>
        public string Pic1LocalPath
        {
            // Each slot's ID, local path and URL are independent properties, and nothing checks
            // that the three describe the same picture or that a path exists on disk.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片2本地路径</summary>
        public string Pic2LocalPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片3本地路径</summary>
        public string Pic3LocalPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片1URL</summary>
        public string Pic1Url
        {
            // A slot may carry only a URL, only a local path, or both; consumers must handle any
            // of these combinations, since the setters accept anything including null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片2URL</summary>
        public string Pic2Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>图片3URL</summary>
        public string Pic3Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>视频ID</summary>
        public long VideoId
        {
            // The video mirrors a picture slot, with an ID, a local path and a URL. An unset video
            // also reads as ID 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>视频本地路径</summary>
        public string VideoLocalPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>视频URL</summary>
        public string VideoUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// 标题模型类
    /// </summary>
    public class IdeaTitleModel
    {
        /// <summary>文案ID</summary>
        public string WordsId
        {
            // Unlike the numeric IDs elsewhere, the copy ID is a string, so an unset value is null
            // rather than 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>标题</summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// LOGO模型类
    /// </summary>
    public class IdeaLogoModel
    {
        /// <summary>LOGOID</summary>
        public long? LogoId
        {
            // The logo ID is nullable, so a missing logo (null) stays distinguishable from a logo
            // whose ID is 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>URL</summary>
        public string Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>本地路径</summary>
        public string LocalPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>账户ID</summary>
        public long AccId
        {
            // The account ID is stored next to the logo fields and defaults to 0 when never
            // assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// 兴趣定向模型类
    /// </summary>
    public class TargetingInterestModel
    {
        /// <summary>兴趣定向ID</summary>
        public int[] TargetingInterest
        {
            // The interest IDs are int values, while the UM interest IDs below are long.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>兴趣类别名称</summary>
        public List<string> InterestName
        {
            // The names list is separate from the ID array, and nothing in the class keeps the two
            // the same length or in matching order.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// UM兴趣定向模型类
    /// </summary>
    public class UmInterestModel
    {
        /// <summary>UM兴趣定向</summary>
        public long[] UmInterest
        {
            // The UM interest IDs are an array, while their names are held below as one string, so
            // no code pairs a name with an ID.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>UM兴趣名称</summary>
        public string UmInterestNames
        {
            // A single string holds all the UM interest names, and its format is left to whoever
            // sets it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /// <summary>
    /// 链接模型类
    /// </summary>
    public class LinkModel
    {
        /// <summary>站点ID</summary>
        public long SiteId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>站点名称</summary>
        public string SiteName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>链接URL</summary>
        public string LinkUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>链接集合</summary>
        public List<UrlType> GroupTargeturl
        {
            // The list elements use the imported UrlType model. The list is null until assigned,
            // so callers must create it before adding to it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
