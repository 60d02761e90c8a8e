/*
 * Describes a plan's conversion setup: conversion and chain ids, name, optimisation settings, bid,
 * state flags and an array of chain items. Key turns the chain id and the item types into one
 * underscore-joined string. Copy duplicates the object and gives it its own copies of each chain
 * item. Because Key is computed on read, a copy yields the same key as its source.
 */
using System;
using System.Web;
using System.Security;
using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using System.Linq;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// 转化类型信息
    /// </summary>
    [Serializable]
    public class PlanConvertInfoType
    {
        /// <summary>
        /// 转化ID
        /// </summary>
        public long? ConvertId { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string ConvertName { get; set; }

        /// <summary>
        /// 拆解转化链ID
        /// </summary>
        public long? ConvertChainId { get; set; }

        /// <summary>
        /// 优化方式
        /// </summary>
        public int? TrackMethod { get; set; }

        /// <summary>
        /// 是否跳过第一阶段
        /// </summary>
        public int? SkipFirstStage { get; set; }

        /// <summary>
        /// 出价
        /// </summary>
        public string CpcBid { get; set; }

        /// <summary>
        /// 由转化链ID与各转化项类型以下划线拼接而成的键
        /// </summary>
        public string Key
        {
            get
            {
                // Starts as null, so with no chain id and a null chain array, Key returns null
                // rather than an empty string.
                string _key = null;
                if (this.ConvertChainId.HasValue)
                {
                    // Example: chain id 12 gives "12_".
                    _key = this.ConvertChainId.ToString() + "_";
                }
                if (this.ConvertChainTypes != null)
                {
                    for (int i = 0; i < this.ConvertChainTypes.Length; i++)
                    {
                        // Each type is appended with a trailing underscore. With chain id 12 and
                        // types 3 and 1005, this builds "12_3_1005_". A null element in the array
                        // throws here.
                        _key += MyConvert.ToString(this.ConvertChainTypes[i].ConvertType) + "_";
                    }
                }
                // Trimming removes the trailing separators, so "12_3_1005_" becomes "12_3_1005"
                // and "12_" becomes "12". With no chain id, types 3 and 1005 give "3_1005".
                return _key?.TrimEnd('_');
            }
        }

        /// <summary>
        /// 标的状态
        /// </summary>
        public bool StatePrice { get; set; }

        /// <summary>
        /// 投放状态
        /// </summary>
        public bool StateDelivery { get; set; }

        /// <summary>
        /// 转化链项集
        /// </summary>
        public PlanConvertChainType[] ConvertChainTypes { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public EOptTarget? OptTarget { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public PlanConvertInfoType Copy()
        {
#pragma warning disable CS0618
            // OptTarget is not set here, so the copy's OptTarget is null. It is also left out of
            // JSON.
            PlanConvertInfoType _result = new PlanConvertInfoType()
            {
                ConvertChainId = this.ConvertChainId,
                ConvertId = this.ConvertId,
                ConvertName = this.ConvertName,
                SkipFirstStage = this.SkipFirstStage,
                TrackMethod = this.TrackMethod,
                CpcBid = this.CpcBid,
                ConvertChainTypes = this.Copy(this.ConvertChainTypes),
                StatePrice = this.StatePrice,
                StateDelivery = this.StateDelivery
            };
#pragma warning restore CS0618
            return _result;
        }

        /// <summary>
        /// Returns null for a null array and keeps the same length. A null element stays null
        /// through the ?. call, and each other item is copied, so changing the copy's items leaves
        /// the source's items unchanged.
        /// </summary>
        private PlanConvertChainType[] Copy(PlanConvertChainType[] chainTypes)
        {
            if (chainTypes == null)
            {
                return null;
            }
            List<PlanConvertChainType> _result = new List<PlanConvertChainType>();
            for (int i = 0; i < chainTypes.Length; i++)
            {
                _result.Add(chainTypes[i]?.Copy());
            }
            return _result.ToArray();
        }
    }
}
