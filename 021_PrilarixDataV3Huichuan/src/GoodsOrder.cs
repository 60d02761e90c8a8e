using System;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 聚合商品下单接口数据 GoodsOrder
    /// </summary>
    public class GoodsOrder : Table
    {
        /// <summary>
        /// Order ID is the one required field; it is Int64 because order IDs can exceed the int
        /// range used by plan IDs elsewhere.
        /// </summary>
        private readonly Column order_id = new Column("OrderId", typeof(Int64));//订单ID	必备参数
        private readonly Column goods_name = new Column("GoodsName", typeof(String));//商品名称	
        private readonly Column page_name = new Column("PageName", typeof(String));//落地页名称	
        private readonly Column order_detail = new Column("OrderDetail", typeof(String));//订单详情	
        private readonly Column goods_num = new Column("GoodsNum", typeof(Int64));//商品数量	
        /// <summary>
        /// Amount is stored in fen as Int64, so 12345 means 123.45 yuan; divide by 100 only when
        /// displaying.
        /// </summary>
        private readonly Column total_price = new Column("TotalPrice", typeof(Int64));//订单金额	单位分
        private readonly Column customer_name = new Column("CustomerName", typeof(String));//客户姓名	
        /// <summary>
        /// ID card number is kept as a string so leading zeros and a trailing letter survive.
        /// </summary>
        private readonly Column id_card = new Column("IdCard", typeof(String));//身份证	
        /// <summary>
        /// Phone is a string, not a number, so leading zeros and formatting are kept.
        /// </summary>
        private readonly Column phone = new Column("Phone", typeof(String));//手机号	
        private readonly Column province = new Column("Province", typeof(String));//省、直辖市名称	
        private readonly Column city = new Column("City", typeof(String));//市、地区、县名	
        private readonly Column address = new Column("Address", typeof(String));//收货地址	
        private readonly Column ip = new Column("Ip", typeof(String));//预约IP	
        private readonly Column create_time = new Column("CreateTime", typeof(DateTime));//预约时间	
        /// <summary>
        /// Status is a String column although its codes are the digits 1 to 4, so comparisons must
        /// use "1", not 1.
        /// </summary>
        private readonly Column status = new Column("Status", typeof(String));//订单状态	1待支付生成订单 2待出库 3已出库 4取消订单
        private readonly Column express_name = new Column("ExpressName", typeof(String));//物流公司	
        private readonly Column express_no = new Column("ExpressNo", typeof(String));//物流单号	
        /// <summary>
        /// OrderMessage is the note stored with saved data, separate from the customer's own
        /// Remark.
        /// </summary>
        private readonly Column order_message = new Column("OrderMessage", typeof(String));//订单信息	数据保存的备注字段
        private readonly Column remark = new Column("Remark", typeof(String));//客户备注	
        private readonly Column idea_id = new Column("IdeaId", typeof(Int64));//创意ID	
        /// <summary>
        /// IsRisk holds the text "true" for a genuine order and "false" for a fake one, despite the
        /// name suggesting the reverse; it is a string, not a bool.
        /// </summary>
        private readonly Column is_risk = new Column("IsRisk", typeof(String));//真实性	true-真实订单，false-虚假订单

        /// <summary>
        /// 订单ID	必备参数
        /// </summary>
        public Column OrderId => order_id;
        /// <summary>
        /// 商品名称	
        /// </summary>
        public Column GoodsName => goods_name;
        /// <summary>
        /// 落地页名称	
        /// </summary>
        public Column PageName => page_name;
        /// <summary>
        /// 订单详情	
        /// </summary>
        public Column OrderDetail => order_detail;
        /// <summary>
        /// 商品数量	
        /// </summary>
        public Column GoodsNum => goods_num;
        /// <summary>
        /// 订单金额	单位分
        /// </summary>
        public Column TotalPrice => total_price;
        /// <summary>
        /// 客户姓名	
        /// </summary>
        public Column CustomerName => customer_name;
        /// <summary>
        /// 身份证	
        /// </summary>
        public Column IdCard => id_card;
        /// <summary>
        /// 手机号	
        /// </summary>
        public Column Phone => phone;
        /// <summary>
        /// 省、直辖市名称	
        /// </summary>
        public Column Province => province;
        /// <summary>
        /// 市、地区、县名	
        /// </summary>
        public Column City => city;
        /// <summary>
        /// 收货地址	
        /// </summary>
        public Column Address => address;
        /// <summary>
        /// 预约IP	
        /// </summary>
        public Column Ip => ip;
        /// <summary>
        /// 预约时间	
        /// </summary>
        public Column CreateTime => create_time;
        /// <summary>
        /// 订单状态	1待支付生成订单 2待出库 3已出库 4取消订单
        /// </summary>
        public Column Status => status;
        /// <summary>
        /// 物流公司	
        /// </summary>
        public Column ExpressName => express_name;
        /// <summary>
        /// 物流单号	
        /// </summary>
        public Column ExpressNo => express_no;
        /// <summary>
        /// 订单信息	数据保存的备注字段
        /// </summary>
        public Column OrderMessage => order_message;
        /// <summary>
        /// 客户备注	
        /// </summary>
        public Column Remark => remark;
        /// <summary>
        /// 创意ID	
        /// </summary>
        public Column IdeaId => idea_id;
        /// <summary>
        /// 真实性	true-真实订单，false-虚假订单
        /// </summary>
        public Column IsRisk => is_risk;
    }
}
