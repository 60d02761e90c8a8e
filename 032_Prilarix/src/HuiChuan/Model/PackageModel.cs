/*
 * Carries a long package id together with an EConvertFilter value, which may be left null.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 用于显示状态变位记录
    /// </summary>
    public  class PackageModel
    {
        public long packId { get; set; }

        public Nullable<EConvertFilter> ConvertFilter { get; set; }
    }
}
