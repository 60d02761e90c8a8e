/*
 * Defines plain data types for an ad creative: an error record that pairs a creative ID with its
 * message, structured and text abstracts, the placeholder words a text abstract uses, marketing
 * cards and a promotion card. Each type is a set of properties with no checks in its accessors.
 * Length, format, uniqueness and required-field limits in the summaries are therefore left to
 * callers and the remote service. MTextabstractinfo holds MBidwordlist items through BidwordList,
 * and CommerceCards holds an ImageInfoItem; the other types stand alone.
 */
namespace QuaveNor.Model
{
    using System;
    
    
    /// <summary>
    /// 错误信息
    /// </summary>
    public class Errors
    {
		
		/// <summary>
		/// An Errors built without setting this reports creative ID 0, the Int64 default.
		/// </summary>
		private Int64 creativeId;
		
		/// <summary>
		/// Stays null until set; Message reads it through ErrorMessage, so both return null
		/// together.
		/// </summary>
		private string errorMessage;
        
        /// <summary>
        /// 创意ID
        /// </summary>
        public Int64 CreativeId
        {
            get
            {
                return this.creativeId;
            }
            set
            {
                this.creativeId = value;
            }
        }
        
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.errorMessage = value;
            }
        }

        // 065 IdeaControl logs a creative's error in the form of a call's fails: its text is ErrorMessage; the
        // platform gives a creative's error no code, so Code stays 0 unless the caller sets one.
        public string Message => ErrorMessage;

        public int Code { get; set; }
    }
    
    /// <summary>
    /// 结构化摘要
    /// </summary>
    public class MStructabstractinfo
    {
		/// <summary>
		/// Both fields default to null. The 4-character label and 20-character text limits in the
		/// summaries are not checked here, so an overlong value is stored unchanged. Nothing here
		/// detects a repeated label across several abstracts either.
		/// </summary>
		private string abstractLabel;
		private string abstractText;
        
        /// <summary>
        /// 结构化摘要标签，摘要长度为 4
        /// </summary>
        public string AbstractLabel
        {
            get
            {
                return this.abstractLabel;
            }
            set
            {
                this.abstractLabel = value;
            }
        }
        
        /// <summary>
        /// 结构化摘要内容，摘要字数上限 20 中文字符。单个摘要中不允许出现重复结构化摘要标签
        /// </summary>
        public string AbstractText
        {
            get
            {
                return this.abstractText;
            }
            set
            {
                this.abstractText = value;
            }
        }
    }
    
    /// <summary>
    /// 文本摘要
    /// </summary>
    public class MTextabstractinfo
    {
		
		/// <summary>
		/// Stored as given under either of the two meanings in the summary. The class does not
		/// record which mode the creative uses, so the caller must supply the right kind of text
		/// and meet the length rule itself.
		/// </summary>
		private string abstractText;
		
		/// <summary>
		/// The setter keeps the caller's list reference, not a copy, so later changes to that list
		/// show through CreativeWordids; null until assigned.
		/// </summary>
		private System.Collections.Generic.List<int> creativeWordids;
		
		/// <summary>
		/// Like CreativeWordids, this holds the caller's list itself. Nothing limits it to the
		/// single placeholder the summary allows, so the caller decides how many MBidwordlist
		/// entries it holds.
		/// </summary>
		private System.Collections.Generic.List<MBidwordlist> bidwordList;
        
        /// <summary>
        /// 该字段有两个含义，①在创意摘要为非镶嵌标题的情况下：该字段在此处代表文本摘要内容；②在创意摘要为镶嵌标题的情况下：该字段在此处代表锚点快的样式；推广标题或动态凤巢关键词镶嵌模式中标题镶嵌支持的样式如下： ”{$DefaultWord$}”（占位符展示默认词） ”{{产品词}}”（占位符镶嵌部分内容，此用法格式需核定）请确保该字段长度 &gt; 字符类型的 AbstractWordIndex 与 IdeaId 长度之和
        /// </summary>
        public string AbstractText
        {
            get
            {
                return this.abstractText;
            }
            set
            {
                this.abstractText = value;
            }
        }
        
        /// <summary>
        /// 创意指定关键词锚点所在位置 - 过时
        /// </summary>
        public System.Collections.Generic.List<int> CreativeWordids
        {
            get
            {
                return this.creativeWordids;
            }
            set
            {
                this.creativeWordids = value;
            }
        }
        
        /// <summary>
        /// 替换文本摘要里面占位符的内容。 目前只支持文本摘要里面有一个占位符的情况，如需账单百科推广必传
        /// </summary>
        public System.Collections.Generic.List<MBidwordlist> BidwordList
        {
            get
            {
                return this.bidwordList;
            }
            set
            {
                this.bidwordList = value;
            }
        }
    }
    
    /// <summary>
    /// 替换文本摘要里面占位符的内容
    /// </summary>
    public class MBidwordlist
    {
		/// <summary>
		/// Null until set; whether the conditions in the summary that make it required actually
		/// hold is not checked here.
		/// </summary>
		private string defaultWord;
        
        /// <summary>
        /// 如果mSetTextAbstract函数中对关键词锚点设置关键词的代码去掉，并将对应lAbstractWordIndex值设置为-1，AbstractText内容设置为{Placeholder}，则此字段为必填
        /// </summary>
        public string DefaultWord
        {
            get
            {
                return this.defaultWord;
            }
            set
            {
                this.defaultWord = value;
            }
        }
    }
    
    /// <summary>
    /// 营销卡片
    /// </summary>
    public class CommerceCards
    {
		
		/// <summary>
		/// A free string rather than an enum, so any value, including a misspelled card kind, is
		/// stored; values other than CALLING_CARDS, REALTIME_CLUE_INFO or TEL are not rejected
		/// here.
		/// </summary>
		private string type;
		
		/// <summary>
		/// Start and end times stay strings in the summary's yyyy-MM-dd hh:mm:ss form and are never
		/// parsed here, so an ill-formed time or an end before the start passes through unchanged.
		/// </summary>
		private string startTime;
		
		private string endTime;
		
		private string imageId;
		
		private string title;
		
		private string source;
		
		private string buttonText;
		
		/// <summary>
		/// Also a plain string; no check ties its REALTIME_CLUE_INFO, TEL or ENCRYPT_TEL value to
		/// the card's Type.
		/// </summary>
		private string advancedDurationType;
		
		/// <summary>
		/// Nullable, so "not given" (null) stays distinct from an explicit 0; HasValue tells the
		/// two apart.
		/// </summary>
		private Nullable<int> advancedDuration;
		
		/// <summary>
		/// Null unless assigned; the value is kept as text with no URL check.
		/// </summary>
		private string externalUrl;
		
		/// <summary>
		/// Null until assigned; the setter keeps the given reference, so this card shares that
		/// object with whoever set it.
		/// </summary>
		private ImageInfoItem imageInfo;
        
        /// <summary>
        /// 类型。 针对喊话卡片的组件，这个Type是CALLING_CARDS； 针对表单的组件，Type是REALTIME_CLUE_INFO； 针对电话组件，Type是TEL。
        /// </summary>
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        
        /// <summary>
        /// 活动开始时间。 展现层会展示该属性， 格式与ISO8061一致， yyyy-MM-dd hh:mm:ss的格式，如“2018-12-21 17:09:00“， 意为该活动从这个时候开始
        /// </summary>
        public string StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }
        
        /// <summary>
        /// 活动结束时间（非必需） 展现层会展示该属性， 格式与ISO8061一致， yyyy-MM-dd hh:mm:ss的格式，如“2018-12-21 17:09:00”， 意为该活动在这个时候结束
        /// </summary>
        public string EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
            }
        }
        
        /// <summary>
        /// 图片或者视频的ID。 服务端会下载这个图片或者视频来展示， 则这个参数存储百度服务中的临时id
        /// </summary>
        public string ImageId
        {
            get
            {
                return this.imageId;
            }
            set
            {
                this.imageId = value;
            }
        }
        
        /// <summary>
        /// 营销创意标题。展现层会展示该属性， 非必需
        /// </summary>
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }
        
        /// <summary>
        /// 营销创意的来源。 展现层会展示该属性，非必需
        /// </summary>
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }
        
        /// <summary>
        /// 按钮文案。 点击喊话卡片组件时， 呼出电话后的提示语，非必需
        /// </summary>
        public string ButtonText
        {
            get
            {
                return this.buttonText;
            }
            set
            {
                this.buttonText = value;
            }
        }
        
        /// <summary>
        /// enum, REALTIME_CLUE_INFO表单提交， TEL直接拨打与 ENCRYPT_TEL虚拟呼叫
        /// </summary>
        public string AdvancedDurationType
        {
            get
            {
                return this.advancedDurationType;
            }
            set
            {
                this.advancedDurationType = value;
            }
        }
        
        /// <summary>
        /// 顾问参数
        /// </summary>
        public Nullable<int> AdvancedDuration
        {
            get
            {
                return this.advancedDuration;
            }
            set
            {
                this.advancedDuration = value;
            }
        }
        
        /// <summary>
        /// 第三方填写，用于检测效果使用
        /// </summary>
        public string ExternalUrl
        {
            get
            {
                return this.externalUrl;
            }
            set
            {
                this.externalUrl = value;
            }
        }
        
        /// <summary>
        /// 视频或图片图片信息解析，UploadCardFile返回
        /// </summary>
        public ImageInfoItem ImageInfo
        {
            get
            {
                return this.imageInfo;
            }
            set
            {
                this.imageInfo = value;
            }
        }
    }
    
    /// <summary>
    /// 推广卡片
    /// </summary>
    public class PromotionCard
    {
		/// <summary>
		/// Defaults to false, so a new PromotionCard has store diversion off. The selling points,
		/// description and call to action below are meant only for when this is true, yet nothing
		/// here clears them or requires them in either state.
		/// </summary>
		private bool enableStorePack;
		/// <summary>
		/// The no-duplicates rule for selling points is not enforced; a List&lt;string&gt; keeps
		/// repeated entries in the order they were added.
		/// </summary>
		private System.Collections.Generic.List<string> productSellingPoints;
		private string productDescription;
		private string callToAction;
		/// <summary>
		/// Defaults to false like EnableStorePack, so personalised calls to action stay off unless
		/// set; the two flags are independent in this class.
		/// </summary>
		private bool enablePersonalAction;
		private string productImageId;
        
        /// <summary>
        /// true：购物门店分流，false：不使用购物门店分流
        /// </summary>
        public bool EnableStorePack
        {
            get
            {
                return this.enableStorePack;
            }
            set
            {
                this.enableStorePack = value;
            }
        }
        
        /// <summary>
        /// 产品卖点，有且仅用于购物门店分流时，不重复
        /// </summary>
        public System.Collections.Generic.List<string> ProductSellingPoints
        {
            get
            {
                return this.productSellingPoints;
            }
            set
            {
                this.productSellingPoints = value;
            }
        }
        
        /// <summary>
        /// 产品描述，仅用于购物门店分流时，不可空
        /// </summary>
        public string ProductDescription
        {
            get
            {
                return this.productDescription;
            }
            set
            {
                this.productDescription = value;
            }
        }
        
        /// <summary>
        /// 行动号召，仅用于购物门店分流时，不可空
        /// </summary>
        public string CallToAction
        {
            get
            {
                return this.callToAction;
            }
            set
            {
                this.callToAction = value;
            }
        }
        
        /// <summary>
        /// true：个性化行动号召，false：不使用个性化行动号召
        /// </summary>
        public bool EnablePersonalAction
        {
            get
            {
                return this.enablePersonalAction;
            }
            set
            {
                this.enablePersonalAction = value;
            }
        }
        
        /// <summary>
        /// 产品图片URL，可从创意预审返回值中获取
        /// </summary>
        public string ProductImageId
        {
            get
            {
                return this.productImageId;
            }
            set
            {
                this.productImageId = value;
            }
        }
    }
}
