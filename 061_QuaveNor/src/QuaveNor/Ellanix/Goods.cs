using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Web;
using System.Windows;
using Prilarix.Common;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 商品模块类
    /// </summary>
    public class Goods
    {
        /// <summary>
        /// The explicit numbers are the wire values for ModType. Goods is 2, Acc is 3 and VIP is 4,
        /// and there is no member for 0 or 1. Renumbering or reordering the members changes what is
        /// sent. A default(EModType) of 0 matches no named member, which is why GoodsByTagsRequest
        /// sets Goods in its constructor.
        /// </summary>
        public enum EModType
        {
            /// <summary>
            /// Goods is the default ModType that GoodsByTagsRequest sets in its constructor.
            /// </summary>
            Goods=2,
            Acc=3,
            VIP=4
        }
        #region 获取商品支付类
        /// <summary>
        /// 获取商品支付金额信息
        /// </summary>
        [Serializable]
        public class MGoodsAmount
        {
            /// <summary>
            /// 获取商品支付金额信息
            /// </summary>
            public MGoodsAmount()
            {
                // The unit count starts at 1 so that an amount query built without setting unit
                // asks for one unit, not zero. MPayment and GoodsPaymentRequest have no such
                // default, so their unit is 0 unless the caller sets it.
                unit = 1;
            }

            /// <summary>
            /// 用户ID
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// 商品ID 
            /// </summary>
            public long objid { get; set; }

            /// <summary>
            /// 付款ID 
            /// </summary>
            public long amountid { get; set; }

            /// <summary>
            /// 优惠券ID
            /// </summary>
            public long coupid { get; set; }

            /// <summary>
            /// 单位数
            /// </summary>
            public int unit { get; set; }
        }

        /// <summary>
        /// 商品支付金额信息
        /// </summary>
        [Serializable]
        public class MGoodsAmountInfo
        {
            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 支付价格
            /// </summary>
            public decimal PayPrice { get; set; }

            /// <summary>
            /// 优惠价格
            /// </summary>
            public decimal ReducePrice{get;set;}

            /// <summary>
            /// 购买时长
            /// </summary>
            public int BuyHour { get; set; }

            /// <summary>
            /// These are the same IDs that GoodsItem.PerIds carries as a list. In
            /// GoodsListItem.PerIds they arrive as a single string instead, so code moving between
            /// these types must convert the string.
            /// </summary>
            public List<long> PerIds { get; set; }

        }
        #endregion

        #region 生成支付二维码类
        /// <summary>
        /// 生成支付二维码POST类
        /// </summary>
        [Serializable]
        public class MPayment
        {
            /// <summary>
            /// 支付类型
            /// </summary>
            public int payway { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public long objid { get; set; }

            /// <summary>
            /// 来源（暂用于记录代理商ID）
            /// </summary>
            public long source { get; set; }

            /// <summary>
            /// 付款ID
            /// </summary>
            public long amountid { get; set; }

            /// <summary>
            /// 优惠券ID
            /// </summary>
            public long coupid { get; set; }

            /// <summary>
            /// 单位数
            /// </summary>
            public int unit { get; set; }

            /// <summary>
            /// 支付价格
            /// </summary>
            public decimal price { get; set; }


            /// <summary>
            /// 支付描述
            /// 该字段主要用于商户携带订单的简单描述,不支持中文
            /// </summary>
            public string describe { get; set; }
        }

        /// <summary>
        /// 生成支付二维码POST返回类
        /// </summary>
        [Serializable]
        public class PaymentResponse
        {

            /// <summary>
            /// 二维码图片地址
            /// </summary>
            public string code_url { get; set; }

            /// <summary>
            /// 唯一标示
            /// </summary>
            public string uniqueid { get; set; }
        }
        /// <summary>
        /// 获取商品支付请求
        /// </summary>
        [Serializable]
        public class MPaymentInfo: PaymentResponse
        {
            /// <summary>
            /// 付款出现问题
            /// </summary>
            public string error_fleave { get; set; }
        }

        #endregion

        #region 购买商品

        /// <summary>
        /// 购买商品请求
        /// </summary>
        [Serializable]
        public class GoodsPaymentRequest
        {
            /// <summary>
            /// 支付类型
            /// </summary>
            public int payway { get; set; }
            /// <summary>
            /// 商品ID
            /// </summary>
            public long objid { get; set; }

            /// <summary>
            /// 来源（暂用于记录代理商ID）
            /// </summary>
            public long source { get; set; }

            /// <summary>
            /// 付款ID
            /// </summary>
            public long amountid { get; set; }

            /// <summary>
            /// 优惠券ID
            /// </summary>
            public long coupid { get; set; }

            /// <summary>
            /// 单位数
            /// </summary>
            public int unit { get; set; }

            /// <summary>
            /// 支付价格
            /// </summary>
            public decimal price { get; set; }

            /// <summary>
            /// 支付描述
            /// 该字段主要用于商户携带订单的简单描述,不支持中文
            /// </summary>
            public string describe { get; set; }
        }

        /// <summary>
        /// 购买商品返回请求
        /// </summary>
        [Serializable]
        public class GoodsPaymentResponse
        {
            /// <summary>
            /// 二维码图片地址
            /// </summary>
            public string code_url { get; set; }

            /// <summary>
            /// 唯一标示
            /// </summary>
            public string uniqueid { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 支付价格
            /// </summary>
            public decimal payPrice { get; set; }
            /// <summary>
            /// 优惠价格
            /// </summary>
            public decimal reducePrice { get; set; }
            /// <summary>
            /// 购买时长
            /// </summary>
            public int buyHour { get; set; }
            /// <summary>
            /// This has the same meaning as MGoodsAmountInfo.PerIds. The lowercase name is kept to
            /// match the reply's field names alongside code_url and uniqueid. Renaming it can break
            /// binding by name.
            /// </summary>
            public List<long> perids { get; set; }
        }
        #endregion

        #region 获取商品详情
        /// <summary>
        /// 获取商品详情返回请求
        /// </summary>
        [Serializable]
        public class GoodsItem
        {
            /// <summary>
            /// 序号
            /// </summary>
            public long _objid { get; set; }
            /// <summary>
            /// 序号
            /// </summary>
            public long Objid { get { return _objid; } }
            /// <summary>
            /// 商品名称
            /// </summary>
            public String GoodsName { get; set; }

            /// <summary>
            /// 购买金额
            /// </summary>
            public List<AmountsItem> Amounts { get; set; }

            /// <summary>
            /// 用于VIP，商品ID,用于跳转购买VIP
            /// </summary>
            public long Goodsid { get; set; }

            /// <summary>
            /// 服务，用于跳转下载
            /// </summary>
            public long Proid { get; set; }

            /// <summary>
            /// 服务类型
            /// </summary>
            public long Platform { get; set; }

            /// <summary>
            /// 服务版本
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// 服务词典
            /// </summary>
            public List<long> PerIds { get; set; }

            /// <summary>
            /// 商品详情信息
            /// </summary>
            public ResGoodsDetail GoodsDetail { get; set; }


        }

        /// <summary>
        /// 商品购买金额
        /// </summary>
        [Serializable]
        public class AmountsItem
        {
            /// <summary>
            /// 序号
            /// </summary>
            public long Id { get; set; }
            /// <summary>
            /// 标题
            /// </summary>
            public String ATitle { get; set; }
            /// <summary>
            /// 原价
            /// </summary>
            public decimal Amount { get; set; }
            /// <summary>
            /// 现价
            /// </summary>
            public decimal PayAmount { get; set; }
            /// <summary>
            /// 单位时长，0天 1月 2年 4时 5分 6秒
            /// </summary>
            public int Unit { get; set; }
            /// <summary>
            /// 时长单位
            /// </summary>
            public String UnitDes { get; set; }
            /// <summary>
            /// 商品标识
            /// Dh 店管助手电脑版
            /// </summary>
            public string GLabel { get; set; }

            /// <summary>
            /// 商品标签--描述
            /// </summary>
            public string GDes { get; set; }
        }

        /// <summary>
        /// 商品详情信息
        /// </summary>
        [Serializable]
        public class ResGoodsDetail
        {
            /// <summary>
            /// Logo
            /// </summary>
            public string Logo { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// 标题颜色（FFFFFF）
            /// </summary>
            public string TitleColor { get; set; }

            /// <summary>
            /// 商品详情
            /// </summary>
            public List<ResGoodsDetailItem> Items { get; set; }

            /// <summary>
            /// The raw image bytes sit next to the Logo string but are not filled from it anywhere
            /// in this type. The field stays null until other code loads the image.
            /// </summary>
            public Byte[] LogoByte { get; set; }

        }

        /// <summary>
        /// 商品详情
        /// </summary>
        [Serializable]
        public class ResGoodsDetailItem
        {
            /// <summary>
            /// 内容
            /// </summary>
            public string Desc { get; set; }

            /// <summary>
            /// 状态 true可用 false 不可用
            /// </summary>
            public bool Status { get;set; }

            /// <summary>
            /// 说明
            /// </summary>
            public string ToolTip
            {
                // Because the getter has no backing field, a serializer that writes public
                // properties will emit this text, but reading it back sets nothing. The text is
                // always rebuilt from Status and Desc.
                get
                {
                    // ToolTip is computed on every read from Status and Desc and has no setter. A
                    // null or empty Desc still yields a sentence, with only the spaces around the
                    // name left. Changing Status changes the text at once, so a bound view must
                    // re-read it to show the change.
                    if (Status)
                        return string.Format("该功能 {0} 可用", Desc);
                    else
                        return string.Format("该功能 {0} 不可用", Desc);
                }
            }


        }
        #endregion

        #region 获取码上开通服务列表


        /// <summary>
        /// 获取码上开通服务列表
        /// </summary>
        [Serializable]
        public class GetList
        {
            /// <summary>
            /// The two lists are independent filters. Either one may be null or empty, and the
            /// class itself enforces neither.
            /// </summary>
            public List<EProduct> Proids { get; set; }
            /// <summary>
            /// These goods IDs are long here, while GoodsListItem.GoodsId is int. IDs above
            /// int.MaxValue (2147483647) could be requested but could not be held in a list item.
            /// </summary>
            public List<long> Goodsids { get; set; }
        }

        /// <summary>
        /// 码上开通商品列表
        /// </summary>
        [Serializable]
        public class GoodsListItem
        {
            /// <summary>
            /// 商品编号
            /// </summary>
            public int GoodsId { get; set; }
            /// <summary>
            /// 价格类型
            /// </summary>
            public int GoodsType { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string GoodsName { get; set; }
            /// <summary>
            /// 服务名称
            /// </summary>
            public string ProName { get; set; }
            /// <summary>
            /// 服务ID
            /// </summary>
            public int ProId { get; set; }
            /// <summary>
            /// 服务版本
            /// </summary>
            public string ProVersion { get; set; }
            /// <summary>
            /// 服务词典ID
            /// </summary>
            public string PerIds { get; set; }
            /// <summary>
            /// 商品说明
            /// </summary>
            public string Note { get; set; }
            /// <summary>
            /// This is a DateTime with no stated kind. If the reply omits it, it stays
            /// DateTime.MinValue.
            /// </summary>
            public DateTime UDate { get; set; }

            /// <summary>
            /// 金额列表
            /// </summary>
            public List<AmountItem> Amounts { get; set; }

            /// <summary>
            /// The constructor creates Amounts so that a list item is never left with a null price
            /// list when the reply has no amounts. Deserializers that run the constructor and then
            /// assign the property will replace this empty list.
            /// </summary>
            public GoodsListItem()
            {
                // Code that reads items can therefore enumerate Amounts without a null check,
                // unless a deserializer explicitly sets the property to null.
                Amounts = new List<AmountItem>();
            }

            /// <summary>
            /// 金额对象
            /// </summary>
            public class AmountItem
            {
                /// <summary>
                /// 排序
                /// </summary>
                public int Sort { get; set; }
                /// <summary>
                /// 是否默认
                /// </summary>
                public bool IsDef { get; set; }
                /// <summary>
                /// 原价
                /// </summary>
                public decimal Amount { get; set; }
                /// <summary>
                /// 现价
                /// </summary>
                public decimal PayAmount { get; set; }
                /// <summary>
                /// 尺寸
                /// </summary>
                public int Unit { get; set; }
                /// <summary>
                /// 尺寸名称
                /// </summary>
                public string UnitDes { get; set; }
                /// <summary>
                /// 有效期开始时间
                /// </summary>
                public DateTime BeginValidDate { get; set; }
                /// <summary>
                /// 有效期结束时间
                /// </summary>
                public DateTime EndValidDate { get; set; }
                /// <summary>
                /// 商品说明
                /// </summary>
                public string GDes { get; set; }
            }


        }
        #endregion

        #region 优惠券
        /// <summary>
        /// 获取优惠券请求
        /// </summary>
        [Serializable]
        public class CouponsRequest
        {
            /// <summary>
            /// 付款ID
            /// </summary>
            public long GAid { get; set; }
            /// <summary>
            /// 时长
            /// </summary>
            public long Unit { get; set; }= 1;
            /// <summary>
            /// 商品ID
            /// </summary>
            public long Objid { get; set; }
        }


        /// <summary>
        /// 优惠券的对象
        /// </summary>
        [Serializable]
        public class ComponsItem
        {
            /// <summary>
            /// 优惠券ID
            /// </summary>
            public long Id { get; set; }
            /// <summary>
            /// 优惠券名称
            /// </summary>
            public string CoupName { get; set; }
            /// <summary>
            /// 优惠券小标题
            /// </summary>
            public string CoupTitleSmal { get; set; }

            /// <summary>
            /// 优惠券标题
            /// </summary>
            public string CoupTitle { get; set; }

            /// <summary>
            /// 优惠券限制条件
            /// </summary>
            public string CoupLimit { get; set; }
            /// <summary>
            /// 优惠券描述
            /// </summary>
            public string CoupDes { get; set; }
            /// <summary>
            /// 支付价格
            /// </summary>
            public decimal PayPrice { get; set; }
            /// <summary>
            /// 优惠价格
            /// </summary>
            public decimal ReducePrice { get; set; }

        }
        #endregion

        #region 获取服务列表
        /// <summary>
        /// 通过配置tag获取加速定价项
        /// </summary>
        [Serializable]
        public class AccPerByTagsRequest
        {
            /// <summary>
            /// 标签名称
            /// </summary>
            public string[] Tags { get; set; }

        }

        /// <summary>
        /// 通过配置tag获取加速定价项
        /// </summary>
        [Serializable]
        public class AccPerItemResponse
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public long Objid { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string GoodsName { get; set; }
            /// <summary>
            /// 服务ID
            /// </summary>
            public long Proid { get; set; }
            /// <summary>
            /// 服务类型
            /// </summary>
            public long Platform { get; set; }
            /// <summary>
            /// 金额定价项
            /// </summary>
            public List<AmountsItem> Amounts { get; set; }
        }
        #endregion
        #region 一、服务

        /// <summary>
        /// 通过配置tag获取商品列表
        /// </summary>
        [Serializable]
        public class GoodsByTagsRequest
        {
            public GoodsByTagsRequest()
            {
                // ModType defaults to Goods (2) so that a request built without setting it asks
                // for goods rather than sending 0, which is not a named EModType value. A caller
                // that wants Acc or VIP must overwrite it after construction.
                ModType = EModType.Goods;
            }

            /// <summary>
            /// 获取的类型，服务，设备 
            /// </summary>
            public EModType ModType { get;set; }
            /// <summary>
            /// 标签名称
            /// </summary>
            public string[] Tags { get; set; }
        }

        /// <summary>
        /// 通过配置tag获取商品列表
        /// </summary>
        [Serializable]
        public class GoodsTypeResponse
        {
            /// <summary>
            /// 获取的类型，服务，设备 
            /// </summary>
            public long ModType { get; set; }

            /// <summary>
            /// 类型名称
            /// </summary>
            public string Name { get; set; }
        }
        #endregion
    }
}
