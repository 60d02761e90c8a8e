using System;

namespace QuaveNor.Baidu.Feed.Api.Model
{
    [Serializable]
    public class OCPCType
    {
        /// <summary>
        /// All fields are nullable so an unset value stays apart from zero or false.
        /// </summary>
        private long? _appTransId;
        private int? _transFrom;
        /// <summary>
        /// Bids are in fen, from 2 to 2000, so 2000 means 20 yuan; the range is not checked here.
        /// </summary>
        private double? _ocpcBid;
        private string _lpUrl;
        private int? _transType;
        /// <summary>
        /// Levels 1 to 4 stand for 100, 250, 500 and 1000 conversions; only the number is stored.
        /// </summary>
        private int? _OCPCLevel;
        private bool? _isSkipStageOne;
        /// <summary>
        /// Zero is a real mode, billing per conversion, so leave this null, not 0, when no mode is
        /// meant.
        /// </summary>
        private int? _PayMode;
        private bool? _optimizeDeepTrans;
        private double? _deepOCPCBid;
        /// <summary>
        /// This must be set whenever optimizeDeepTrans is true; nothing here enforces that pairing.
        /// </summary>
        private int? _deepTransType;
        /// <summary>
        /// 转化ID
        /// </summary>
        public long? appTransId { get => _appTransId; set => _appTransId = value; }
        /// <summary>
        /// 转化类型： 1：APP下载
        /// </summary>
        public int? transFrom { get => _transFrom; set => _transFrom = value; }
        /// <summary>
        /// 转化出价: 单位为分，2-2000
        /// </summary>
        public double? ocpcBid { get => _ocpcBid; set => _ocpcBid = value; }
        /// <summary>
        /// 推广链接
        /// </summary>
        public string lpUrl { get => _lpUrl; set => _lpUrl = value; }
        /// <summary>
        /// 转化目标: 1：表单咨询
        /// </summary>
        public int? transType { get => _transType; set => _transType = value; }
        /// <summary>
        /// OCPC等级
        ///1：等级一（100次）
        ///2：等级二（250次）
        ///3：等级三（500次）
        ///4：等级四（1000次）
        /// </summary>
        public int? ocpcLevel { get => _OCPCLevel; set => _OCPCLevel = value; }
        /// <summary>
        /// 跳过初级阶段
        /// </summary>
        public bool? isSkipStageOne { get => _isSkipStageOne; set => _isSkipStageOne = value; }
        /// <summary>
        /// 转化计费方式
        /// 0-OCPC按次转化计费，1-OCPC按次激活计费
        /// </summary>
        public int? payMode { get => _PayMode; set => _PayMode = value; }
        /// <summary>
        /// 优化深度转化,true: 开启 false ： 关闭
        /// </summary>
        public bool? optimizeDeepTrans { get => _optimizeDeepTrans; set => _optimizeDeepTrans = value; }
        /// <summary>
        /// 优化深度转化出价： 单位为分，2-2000
        /// </summary>
        public double? deepOcpcBid { get => _deepOCPCBid; set => _deepOCPCBid = value; }
        /// <summary>
        /// 深度转化类型： 1：表单咨询 2: 电商下单 3：付费转化 如果指明了optimizeDeepTrans为true的时候，该值必填。
        /// </summary>
        public int? deepTransType { get => _deepTransType; set => _deepTransType = value; }
    }
}
