using QuaveNor.Tencent.Api;
using System;
using System.Collections.Generic;

using Prilarix.Common;

using TencentApi;

namespace QuaveNor.Tencent {
    /// <summary>
    /// 日报统计
    /// </summary>
    public class DailyReports {
        /// <summary>
        /// 时间范围设置
        /// </summary>
        [Serializable]
        public class DateRangeType {
            /// <summary>
            /// 查询时间范围起始日期
            /// </summary>
            public string start_date { get; set; }

            /// <summary>
            /// 查询时间范围结束日期
            /// </summary>
            public string end_date { get; set; }
        }

        /// <summary>
        /// 查询日报统计数据
        /// </summary>
        public class Get {
            /// <summary>
            /// 查询日报统计数据
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model) {
                // The header starts as the default value and is filled only through the ref
                // argument. It is used only on the branch where TryAuthTencent returns true.
                QuaveNor.AuthTencent header = default(QuaveNor.AuthTencent);
                // When the Auth cannot supply a header, no request is sent at all; the call
                // returns the failure result from Config.AuthTokenFail instead.
                if (auth.TryAuthTencent(out header)) {
                    return Post(header, model);
                }
                // This failure result has the same Result<Data> type as a real response, so
                // callers check it the same way and get no exception here.
                return Config.AuthTokenFail<Data>();
            }

            /// <summary>
            /// 查询日报统计数据
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model) {
                // Every query value is set through the string indexer, so reusing a key would
                // replace the earlier value rather than add a second parameter; each key below is
                // looked up once and written once.
                UrlQuerys querys = new UrlQuerys();
                // The report level goes out as the enum member's name, not its number, because
                // ToString on an enum gives the name. Renaming or reordering a member of
                // EReportLevel therefore changes the text sent, and the request uses whatever name
                // the member has.
                querys[KeyLookup.GetString(10060)] = model.ReportLevel.ToString();
                // The account id and the two paging values are put in as numbers with no check. A
                // caller who leaves Page and PageSize alone sends the defaults from Model, page 1
                // with 10 rows.
                querys[KeyLookup.GetString(298)] = model.AccountId;
                // Page is sent as given, so zero or a negative page goes out unchanged and the
                // response decides what happens.
                querys[KeyLookup.GetString(846)] = model.Page;
                querys[KeyLookup.GetString(858)] = model.PageSize;
                // The date range is always written, even when DateRange is null, because it is
                // serialised with no guard, unlike the optional arrays below. The result is one
                // JSON value under a single key, so start_date and end_date travel together in one
                // parameter.
                querys[KeyLookup.GetString(8940)] = MyJson.SerializeObject(model.DateRange, "");
                // Filterings is sent only when it holds at least one entry. Null and an empty
                // array both leave the key out, so the request never carries an empty JSON list
                // for it. The limit of ten groups written on the property is not checked here.
                if (model.Filterings != null && model.Filterings.Length != 0) {
                    querys[KeyLookup.GetString(554)] = MyJson.SerializeObject(model.Filterings, "");
                }
                // GroupBy follows the same rule: null or empty leaves the key out. The limit of
                // three fields written on the property is not enforced here, so a longer array is
                // sent as it is.
                if (model.GroupBy != null && model.GroupBy.Length != 0) {
                    querys[KeyLookup.GetString(8964)] = MyJson.SerializeObject(model.GroupBy, "");
                }
                // OrderBy is left out when it is null or empty. An entry that sorts by a field not
                // listed in Fields is sent anyway, because nothing here compares the two arrays.
                if (model.OrderBy != null && model.OrderBy.Length != 0) {
                    querys[KeyLookup.GetString(10074)] = MyJson.SerializeObject(model.OrderBy, "");
                }
                // Fields is marked as required on Model, but the code treats it like the optional
                // arrays: when it is null or empty the key is simply left out and the request is
                // still made.
                if (model.Fields != null && model.Fields.Length != 0) {
                    querys[KeyLookup.GetString(2072)] = MyJson.SerializeObject(model.Fields, "");
                }
                // The query string is built only after every key has been set, so it reflects the
                // final state of querys. The response is read as Data, which holds the list of
                // daily rows and the paging info.
                return TencentRequests.GetWithToken<Data>(header, KeyLookup.GetString(10094), querys.ToQueryString(""));
            }

            /// <summary>
            /// 请求参数
            /// </summary>
            [Serializable]
            public class Model {
                /// <summary>
                /// （必填）查询日报统计数据的粒度，只能选择一种
                /// </summary>
                public EReportLevel ReportLevel { get; set; }

                /// <summary>
                /// （必填）查询日报统计数据的字段列表
                /// 所有可选字段请参考文档末尾的数据模式部分。
                /// </summary>
                public string[] Fields { get; set; }

                /// <summary>
                /// （必填）广告账号 id
                /// </summary>
                public long AccountId { get; set; }

                /// <summary>
                /// （必填）时间范围设置
                /// </summary>
                public DateRangeType DateRange { get; set; }

                /// <summary>
                /// 页数，默认为 1
                /// </summary>
                public int Page { get; set; } = 1;

                /// <summary>
                /// 分页大小，默认为 10
                /// </summary>
                public int PageSize { get; set; } = 10;

                /// <summary>
                /// 过滤条件
                /// 最多设置 10 组过滤条件。
                /// </summary>
                public Filtering[] Filterings { get; set; }

                /// <summary>
                /// 分组条件。不传则不分组。最多 3 个字段。
                /// 为了防止查询数据过慢，你可以选择要分组的字段。
                /// 设定 group by 后，only_for_view_period字段有效，
                /// 目的是不再区分计费点并输出所有点的报表。
                /// 如果固定传入 only_for_view_period,
                /// 则_daily_report接口响应不区分广告计费点输出数据结果。
                /// </summary>
                public string[] GroupBy { get; set; }

                /// <summary>
                /// 排序条件
                /// 在 fields 里添加了要监控的字段后，
                /// 可把这些字段放在 sort 里来排序。
                /// </summary>
                public OrderByType[] OrderBy { get; set; }
            }

            /// <summary>
            /// 响应数据
            /// </summary>
            [Serializable]
            public class Data {
                /// <summary>
                /// 日报统计数据
                /// </summary>
                public List<Daily_ReportsType> list { get; set; }

                /// <summary>
                /// 分页信息
                /// </summary>
                public PageInfo page_info { get; set; }
            }

            /// <summary>
            /// 日报统计数据
            /// </summary>
            [Serializable]
            public class Daily_ReportsType {
                /// <summary>
                /// 广告账户 id
                /// </summary>
                public long account_id { get; set; }

                /// <summary>
                /// 推广计划 id
                /// </summary>
                public long campaign_id { get; set; }

                /// <summary>
                /// 广告组 id
                /// </summary>
                public long adgroup_id { get; set; }

                /// <summary>
                /// 广告 id
                /// </summary>
                public long ad_id { get; set; }

                /// <summary>
                /// 日期，以自然日为单位
                /// 格式为：yyyy-MM-dd
                /// </summary>
                public string date { get; set; }

                /// <summary>
                /// 平台上，推广物料的展示次数。
                /// 含义：用户能看到推广物料样式的可能性机会。
                /// 有效物料：广告主在广告系统上投放的，有指向落地页
                /// 的触点（cta/link）的，以点击产生链接为目的物料
                /// 出价方式：OCPM/CPC/CPM
                /// 计算公式：view_count = exposure_cnt
                /// </summary>
                public long view_count { get; set; }

                /// <summary>
                /// 平台上，当推广物料指向应用下载页面时，
                /// 下载按钮区域的点击数目。
                /// 有效物料：物料含应用下载按钮选项卡
                /// 出价方式：OCPM/CPC/CPM
                /// 计算公式：计算公式：click_cnt AND landing_page_type = LANDINGPAGE_APP
                /// </summary>
                public long download_count { get; set; }

                /// <summary>
                /// 平台上，新增的应用激活数目。
                /// 目前统计应用行为激活流程起点为：平台下载页面越狱后释放，
                /// 即新增安装。未来将包含与此等价的其他行为路径。
                /// 有效物料：物料含应用下载按钮选项卡
                /// 出价方式：OCPM/CPC/CPM
                /// 计算公式：等价于 install 结算曝光个数，
                /// 新增安装计数，计数人群为穿山甲 id、搜索 id、
                /// 人群包 id、广告素材 id 和监测链接点击 id 的
                /// 五者联合去重，日报统计。
                /// 计算公式：激活例子：点击广告下载应用 -->
                /// 成功下载 -->应用首次打开
                /// </summary>
                public long activated_count { get; set; }

                /// <summary>
                /// 千次展现均价，结算单位为分，
                /// 是指每产生一千次展现消耗的金额。
                /// 有效物料：OCPM/CPC/CPM
                /// 计算公式：thousand_display_price
                /// 被投后的价格：根据出价方式的不同，打码价格会有不同的系数，
                /// 总体逻辑为：千次展现均价 = 千次展现cpm出价 * 调价系数 * 
                /// 打码系数
                /// 不同广告类型的系数定义：
                /// 1、OCPM广告。 新品牌建设期，调价系数为cpm出价占广告明确
                /// 目标平均出价的效果调整度：
                /// 调价 > 0.6 ： 1
                /// 0.6 > 调价 > 0.2：0.6
                /// 调价 < 0.2：0.2
                ///
                /// 2、cpc、cpm广告。调价系数取1
                ///
                /// 3、打码系数为一个动态值，内容是代投后的价格低于出价的程度。
                /// 不同类型的广告，代投后计费的动态价格范围区间有所不同。
                /// </summary>
                public long thousand_display_price { get; set; }

                /// <summary>
                /// 平台上，计费人群产生的点击
                /// 计费人群行为定义：若推广物料类型为信息流类，则为在信息流上发生
                /// 对物料的点击。若推广物料类型为搜索类，则为发生搜索关键词并在
                /// 搜索产品上点击物料。
                /// 有效物料：OCPM/CPC
                /// 计算公式：valid_click_count
                /// </summary>
                public long valid_click_count { get; set; }

                /// <summary>
                /// 花费，结算单位为分
                /// 日花费中，如果有退款的情况，比如因为广告素材下架、
                /// 素材过审或到达预算天级上限时，
                /// 花费要等到投放结束后自动计算实际花费来退回预算，
                /// 会出现上图日表和时表无法对应相符的现象。
                /// </summary>
                public double cost { get; set; }

                /// <summary>
                /// 点击率，点击率=点击数/展现数
                /// OCPM有效物料CTR的具体定义，以下标记灰色底色的物料均不统计
                /// 计算公式：ctr = click_cnt / impression（ctr精确到%4）
                /// </summary>
                public double ctr { get; set; }

                /// <summary>
                /// 平均点击花费，结算单位为分，
                /// 平均点击花费等于花费/有效点击数
                /// 有效物料：OCPM/CPC
                /// 计算公式：cpc = cost / valid_click_count
                /// </summary>
                public long cpc { get; set; }

                /// <summary>
                /// 平台上，推广物料在优惠券模块上的点击数目
                /// 有效物料：搜索优质物料点击优惠券按钮后调起优惠券
                /// 模块的点击。
                /// coupon_click_count、coupon_get_count、
                /// coupon_issue_count等指标，暂只日报有数，时报对应数据为0，
                /// 以后会补全日报、时报。
                /// </summary>
                public long coupon_click_count { get; set; }

                /// <summary>
                /// 优惠券发出量
                /// </summary>
                public long coupon_issue_count { get; set; }

                /// <summary>
                /// 优惠券领取量
                /// </summary>
                public long coupon_get_count { get; set; }

                /// <summary>
                /// 平台上，广告主网站页面的页面被浏览的次数。
                /// 指的是广告主网站页面的ps监测代码被浏览器触发，
                /// 且其中数据被接收到。
                /// 有效物料：点击通过物料跳转到微信公众号余企业微信，
                /// 后继续通过公众号自定义菜单或者通过企业微信应用主页跳转到
                /// 广告主网站页面内，结算单位为次。
                /// </summary>
                public long platform_page_view_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向广告主网站时，
                /// 广告主网站的页面被浏览的次数。
                /// 指的是广告主网站页面的ps监测代码被浏览器触发，且其中数据被接收到。
                /// 有效物料：点击通过物料跳转到广告主H5落地页的商品详情页，结算单位为次。
                /// </summary>
                public long web_commodity_page_view_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于注册事件的转化量。
                /// 注册事件指的是：在推广物料被点击后，
                /// 通过推广物料指向的网站活动内通过注册功能产生注册行为，
                /// 并完成注册。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的注册功能完成注册的行为量，结算单位为个。
                /// </summary>
                public long web_register_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于通过H5页面采集线索功能生成线索的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的收集行为完成线索采集的行为量，结算单位为个。
                /// </summary>
                public long page_consult_count { get; set; }

                /// <summary>
                /// 平台上，广告主网站页面上，
                /// 用户通过点击电话拨打按钮，
                /// 产生对商家电话的主动拨打的次数，
                /// 仅在点击后产生一次。
                /// 有效物料：点击通过物料跳转到H5广告主落地页上的，
                /// 点击电话号码拨打按钮后的拨打电话行为，结算单位为次。
                /// </summary>
                public long page_phone_call_direct_count { get; set; }

                /// <summary>
                /// 平台上，保定线索卡中的电话组件，被拉起的次数
                /// </summary>
                public long page_phone_call_back_count { get; set; }

                /// <summary>
                /// 平台上，点击查看第三方网页的次数
                /// </summary>
                public long own_page_navigation_count { get; set; }

                /// <summary>
                /// 平台上，打开第三方平台商品详情页
                /// </summary>
                public long platform_page_navigation_count { get; set; }

                /// <summary>
                /// 平台上，第三方小程序或小游戏的店铺页曝光量
                /// 	1.点击商品卡片跳转第三方小程序落地页，跳转成功后
                /// 	   页面曝光次数；
                /// 	2.点击搜索商品列表卡片跳转小程序，跳转成功后
                /// 	  页面曝光次数；
                /// 	3.点击头像进入广告对应的第三方小程序，跳转成功后
                /// 	   页面曝光次数；
                /// </summary>
                public long platform_shop_navigation_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于首次借款申请的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的申请功能完成借款申请的行为量，结算单位为个。
                /// </summary>
                public long web_application_count { get; set; }

                /// <summary>
                /// 平台上，广告主网站页面上，用户通过点击预约电话拨打按钮，
                /// 产生对商家电话的拨打的次数，
                /// 仅在点击后产生一次。
                /// 有效物料：点击通过物料跳转到H5广告主落地页上的，
                /// 点击电话号码拨打按钮后的拨打电话行为，结算单位为次。
                /// </summary>
                public long page_reservation_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于加购的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的添加到购物车功能完成借款申请的行为量，
                /// 结算单位为个。
                /// </summary>
                public long web_add_to_cart_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于加购的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的添加到购物车功能完成对应的行为记录，
                /// 结算单位为金额，单位为分。
                /// </summary>
                public long add_to_cart_price { get; set; }

                /// <summary>
                /// 平台上，保定线索卡中的优惠券组件，被领取的次数
                /// </summary>
                public long own_page_coupon_get_count { get; set; }

                /// <summary>
                /// 平台上，保定线索卡中的优惠券组件，被领取的次数
                /// </summary>
                public long platform_coupon_get_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于购物的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的购物功能完成借款申请的行为量，
                /// 结算单位为件。
                /// </summary>
                public long web_order_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于购物的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的购物功能完成借款申请的行为量，
                /// 结算单位为元。
                /// </summary>
                public long web_checkout_amount { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于下订单的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的购物功能完成借款申请的行为量，
                /// 结算单位为件。
                /// </summary>
                public long web_checkout_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于下订单的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的购物功能完成借款申请的行为量，
                /// 结算单位为元。
                /// </summary>
                public long order_amount { get; set; }

                /// <summary>
                /// 平台上，推广物料指向网站，
                /// 并在网站上归因于下订单的转化量。
                /// 有效物料：点击通过物料跳转到广告主H5落地页，
                /// 通过落地页的购物功能完成借款申请的行为量，
                /// 结算单位为元。
                /// </summary>
                public long order_unit_price { get; set; }

                /// <summary>
                /// 广告的投入产出比。 目前用于效果
                /// 广告表示广告带来的成交金额除以投入，
                /// 目前该计算口径依赖落地页H5类型中的ps
                /// 代码是否存在成交金额的上报
                /// 计算公式：order_roi = order_amount / cost（order_roi精确到%4）
                /// </summary>
                public double order_roi { get; set; }

                /// <summary>
                /// 配送订单数。
                /// 计算公式：deliver_count = deliverCount
                /// </summary>
                public long deliver_count { get; set; }

                /// <summary>
                /// 签到数
                /// </summary>
                public long sign_in_count { get; set; }

                /// <summary>
                /// 安装数
                /// </summary>
                public long install_count { get; set; }

                /// <summary>
                /// 次留数
                /// </summary>
                public long retention_count { get; set; }

                /// <summary>
                /// 页面点击量
                /// </summary>
                public long key_page_view_count { get; set; }

                /// <summary>
                /// 微信生态内，指向小程序或小游戏的对应商品详情页面被浏览的次数。
                /// 统计的是指向下单的商品详情页被浏览的总次数，结算单位为次。
                /// C2S：应用详情展现次数：统计广告的落地页面展开后的应用详情次数。
                /// </summary>
                public long app_commodity_page_view_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的注册行为次数：
                /// 有效物料：对应小程序或小游戏注册行为的转化量，结算单位为个。
                /// </summary>
                public long app_register_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向app(小程序/小游戏)，以下载为目的的落地页，并完成安装。
                /// 指的是推广物料指向应用下载页面，通过下载按钮点击，完成应用程序安装的行为量，结算单位为个。
                /// C2S：激活数量：有效物料下载APP安装成功包括game_download_active_count和application_count。
                /// </summary>
                public long app_application_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的借款申请的行为次数：
                /// 有效物料：对应小程序或小游戏借款申请的转化量，结算单位为个。
                /// </summary>
                public long app_add_to_cart_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的，添加订单到购物车的行为金额数：
                /// 有效物料：对应小程序或小游戏，添加订单到购物车的行为之和，结算单位为元。
                /// </summary>
                public long add_to_cart_amount { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的购物行为次数：
                /// 有效物料：对应小程序或小游戏以购物为目的的转化量，结算单位为件。
                /// </summary>
                public long app_order_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的购物行为次数：
                /// 有效物料：对应小程序或小游戏购物行为的转化量，结算单位为件。
                /// </summary>
                public long app_checkout_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向小程序或小游戏，并在小程序或小游戏内产生的购物数量行为金额数：
                /// 有效物料：对应小程序或小游戏购物行为之和，结算单位为元。
                /// </summary>
                public long app_checkout_amount { get; set; }

                /// <summary>
                /// 平台上，优惠券组件的点击次数
                /// </summary>
                public long platform_coupon_click_count { get; set; }

                /// <summary>
                /// 平台上，广告带来的关注数
                /// </summary>
                public long follow_count { get; set; }

                /// <summary>
                /// 平台上，广告的转发数
                /// </summary>
                public long forward_count { get; set; }

                /// <summary>
                /// 平台上，广告的阅读数
                /// </summary>
                public long read_count { get; set; }

                /// <summary>
                /// 平台上，广告的点赞数
                /// </summary>
                public long praise_count { get; set; }

                /// <summary>
                /// 平台上，这条广告的评论数
                /// </summary>
                public long comment_count { get; set; }

                /// <summary>
                /// 平台上，表单提交后，点击拨打电话的次数
                /// </summary>
                public long inte_phone_count { get; set; }

                /// <summary>
                /// 平台上，浏览过程中点击拨打电话按钮的次数
                /// </summary>
                public long phone_call_count { get; set; }

                /// <summary>
                /// 平台上，预约表单的提交次数
                /// </summary>
                public long external_form_reservation_count { get; set; }

                /// <summary>
                /// 只支持销售线索行业、电商行业，指广告在落地页（H5）产生的成交通过次日能被能力平台定义为有效线索的数目
                /// </summary>
                public long ad_pur_val_web { get; set; }

                /// <summary>
                /// 只支持销售线索行业、电商行业，指广告在落地页（APP）产生的成交通过次日能被能力平台定义为有效线索的数目
                /// </summary>
                public long ad_pur_val_app { get; set; }

                /// <summary>
                /// 平台上，落地页是游戏可玩型时，用户进入游戏所生成的角色数
                /// </summary>
                public long game_create_role_count { get; set; }

                /// <summary>
                /// 平台上，落地页是游戏可玩型时，用户被计入授权并进入游戏的数目
                /// </summary>
                public long game_authorize_count { get; set; }

                /// <summary>
                /// 平台上，落地页是游戏可玩型时，用户完成游戏新手教程的数目
                /// </summary>
                public long game_tutorial_finish_count { get; set; }

                /// <summary>
                /// 平台上，广告通过线索组件所产生的有效线索数目
                /// 有效线索定义：
                /// 1.微信生态内，推广物料指向微信公众号/企业微信，
                /// 并在微信公众号/企业微信中通过推广物料命中的线索表单提交的行为量
                /// 2.点击通过物料跳转到广告主H5落地页的线索表单提交的行为量，
                /// 取决于广告主H5落地页的ps代码和后续的线索表单配置
                /// </summary>
                public long effective_leads_count { get; set; }

                /// <summary>
                /// 平台上，广告通过线索组件所产生的有效预约数目
                /// 有效预约定义：
                /// 1.推广物料指向腾讯文档落地页/生活服务活动，
                /// 在广告主的活动中能够定义为预约，并产生的预约行为量
                /// 2.点击通过物料跳转到广告主H5落地页的预约行为量
                /// </summary>
                public long effective_reserve_count { get; set; }

                /// <summary>
                /// 平台上，广告通过线索组件所产生的有效咨询数目
                /// 有效咨询定义：
                /// 1.微信生态内，推广物料指向微信公众号/企业微信，
                /// 并在微信公众号/企业微信中通过推广物料命中的线索表单提交的行为量
                /// 2.点击通过物料跳转到广告主H5落地页的咨询表单提交的行为量，
                /// 取决于广告主H5落地页的ps代码和后续的线索表单配置
                /// </summary>
                public long effective_consult_count { get; set; }

                /// <summary>
                /// 平台上，广告通过电话组件所产生的有效拨打数目
                /// 有效拨打定义：
                /// 微信生态内，落地页是微信公众号/企业微信，
                /// 并在微信公众号/企业微信中产生了电话拨打行为量
                /// </summary>
                public long effective_phone_count { get; set; }

                /// <summary>
                /// 平台上，广告通过线索组件所产生的潜在预约数目
                /// </summary>
                public long potential_reserve_count { get; set; }

                /// <summary>
                /// 平台上，广告通过线索组件所产生的潜在咨询数目
                /// </summary>
                public long potential_consult_count { get; set; }

                /// <summary>
                /// 平台上，广告通过电话组件所产生的潜在拨打数目
                /// </summary>
                public long potential_phone_count { get; set; }

                /// <summary>
                /// 购物行为-首访。
                /// 指在微信内容广告/朋友圈订单服务的预估购物数量，以 C 端 1 次购物的购物券数量作为指标，
                /// 自然日第一次打开小程序的情况，时间分为：访问当日，访问 1 天内，访问 3 天内（含当日），【当日】
                /// 访问 7 天内（含当日），访问 30 天内（含当日）。
                /// 优惠券面额从创建优惠券中获取，数额计入金额。
                /// </summary>
                public long cheout_fd { get; set; }

                /// <summary>
                /// 购物行为-次日访。
                /// 指在微信内容广告/朋友圈订单服务的预估购物数量，以 C 端 1 次购物的购物券数量作为指标，
                /// 08-00 次日 0：00-8：00，访问时间分为：访问1天内，【次日】访问3天内（含当日），
                /// 访问 7 天内（含当日），访问 30 天内（含当日）。
                /// 优惠券面额从创建优惠券中获取，数额计入金额
                /// </summary>
                public long cheout_td { get; set; }

                /// <summary>
                /// 购物行为-三日内访。
                /// 指在微信内容广告/朋友圈订单服务的预估购物数量，以 C 端 1 次购物的购物券数量作为指标，
                /// 自然日第一次打开小程序的情况，【访问 3 天内（含当日）】，时间分为：访问当日，访问 1 天内，
                /// 访问 7 天内（含当日），访问 30 天内（含当日）。
                /// 优惠券面额从创建优惠券中获取，数额计入金额。
                /// </summary>
                public long cheout_tw { get; set; }

                /// <summary>
                /// 购物行为-七日内访。
                /// 指在微信内容广告/朋友圈订单服务的预估购物券数量，以 C 端 1 次购物的购物券数量为指标，
                /// 自然日第一次打开小程序的情况，【访问 7 天内（含当日）】，访问时间分为：访问当日，访问 1 天内，
                /// 访问 3 天内（含当日），访问 30 天内（含当日）。
                /// 优惠券面额从创建优惠券中获取，数额计入金额。
                /// </summary>
                public long cheout_ow { get; set; }

                /// <summary>
                /// 购物行为-三十日内访。
                /// 指在微信内容广告/朋友圈订单服务的预估购物量，以 C 端 1 次购物的购物券数量为指标，
                /// 自然日首次进入小程序，【访问 30 天内（含当日）】，访问时间分为：访问当日，访问 1 天内，
                /// 访问 3 天内（含当日），访问 7 天内（含当日）。
                /// 优惠券面额从创建优惠券中获取，数额计入金额。
                /// </summary>
                public long cheout_om { get; set; }

                /// <summary>
                /// 从首次打开小程序以来，下单数量、订单金额、购物车金额按照广告权重占比归因的付费奖励金金额，受「微信支付版本」影响，
                /// 包括「微信支付 V2 和 V3」的订单,不含腾讯自研小游戏。
                /// 首次指广告一周内（自然日）带来的流量，不同于 cheout_fd 是当日（如今日）带来的流量
                /// </summary>
                public double cheout_fd_reward { get; set; }

                /// <summary>
                /// 从次日起，下单数量、订单金额、购物车金额按照广告权重占比归因的付费奖励金金额，受「微信支付版本」影响，
                /// 包括「微信支付 V2 和 V3」的订单,不含腾讯自研小游戏。
                /// 首次指广告一周内（自然日）带来的流量，不同于 cheout_fd 是当日（如今日）带来的流量
                /// </summary>
                public double cheout_td_reward { get; set; }

                /// <summary>
                /// 近三日内下单数量、订单金额、购物车金额按照广告权重占比归因的付费奖励金金额，受「微信支付版本」影响，
                /// 包括「微信支付 V2 和 V3」的订单，不含腾讯自研小游戏。
                /// </summary>
                public double cheout_ow_reward { get; set; }

                /// <summary>
                /// 近七日内下单数量、订单金额、购物车金额按照广告权重占比归因的付费奖励金金额，受「微信支付版本」影响，
                /// 包括「微信支付 V2 和 V3」的订单，不含腾讯自研小游戏。
                /// </summary>
                public double cheout_tw_reward { get; set; }

                /// <summary>
                /// 近 30 日内下单数量、订单金额、购物车金额按照广告权重占比归因的付费奖励金金额，受「微信支付版本」影响，
                /// 包括「微信支付 V2 和 V3」的订单，不含腾讯自研小游戏。
                /// </summary>
                public double cheout_om_reward { get; set; }

                /// <summary>
                /// 总的付费奖励金，上述五种奖励金的总和，还依赖经营分成的开通情况。
                /// </summary>
                public double cheout_total_reward { get; set; }

                /// <summary>
                /// 广告带来的关注公众号曝光、点击的用户数。
                /// 通过广告物料关注公众号，并在如下时段内查看或者点击公众号文章的人数，结算单位为人。
                /// 时段涉及：次日、3 日内、7 日内、15 日内、30 日内。
                /// </summary>
                public long from_follow_uv { get; set; }

                /// <summary>
                /// 广告带来的添加桌面点击数。C2S 源自：广告带来的添加小程序到桌面的点击数，
                /// 包括：添加点击数、点击续期数（24 小时内）。
                /// </summary>
                public long add_desktop_pv { get; set; }

                /// <summary>
                /// 游戏付费首日统计（小游戏分成模式支持）。
                /// 点击通过物料跳转到小程序（且落地页类型为游戏可玩型）的首次付费人数指标，
                /// 统计的是付费当日内首访该游戏进由该广告产品产生的注册用户首次付费的人数，
                /// 结算单位为人，统计时段为首次访问日当日。
                /// </summary>
                public long first_pay_count { get; set; }

                /// <summary>
                /// 小程序预跳转到 web 的次数统计，游戏落地 web 增加代码（原支持）。
                /// 点击通过物料跳转到企业微信的首次付费人数指标，
                /// 统计的是付费当日内首访该游戏进由该广告产品产生的注册用户首次付费的人数，
                /// 结算单位为人，统计时段为首次访问日当日。
                /// </summary>
                public long pre_cre_web { get; set; }

                /// <summary>
                /// 小程序预跳转到 app 的次数统计，游戏落地 app 增加代码（原支持）。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 用户计入授权之前，该用户小程序落地页预跳转 app 的用户数目。
                /// 目前微信生态内提供跳转微信小游戏，
                /// 今后将支持在标准接口下游戏跳转到第三方 app，
                /// 敬请期待。单位为人。
                /// </summary>
                public long pre_cre_app { get; set; }

                /// <summary>
                /// 小程序预跳转到 web 的价值统计。
                /// 标准：次日留存。C2S：小游戏二次玩法按钮点击。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 该用户小程序落地页预跳转 web 的价值指标，
                /// 统计的是 pre_cre_web 的场次参与金额数目之和，
                /// 结算单位为元。
                /// </summary>
                public long pre_cre_web_val { get; set; }

                /// <summary>
                /// 小程序预跳转到 app 的价值统计。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 该用户小程序落地页预跳转 app 的价值指标，统计的是 pre_cre_app
                /// 的场次参与金额数目之和，结算单位为元。
                /// 目前微信生态内提供跳转微信小游戏，
                /// 今后将支持在标准接口下游戏跳转到第三方 app，敬请期待。
                /// </summary>
                public long pre_cre_app_val { get; set; }

                /// <summary>
                /// 预跳转到 web 的在三方平台注册的用户数目。
                /// V1.4 本字段只支持游戏，
                /// 只支持销售线索行业、电商行业的小程序、web 三端支持。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 用户计入授权之前，该用户小程序落地页预跳转 web 的用户数目，
                /// 统计的是创意落地页的 ps 代码监测到用户的落地页行为为注册信息时，
                /// 就将该指标值计数一次，结算单位为人。
                /// </summary>
                public long cre_web { get; set; }

                /// <summary>
                /// 预跳转到 web 的在三方平台产生增长价值行为的用户数目。
                /// V1.4 本字段只支持游戏，
                /// 只支持销售线索行业、电商行业，
                /// 小程序、web 三端支持。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 该用户小程序落地页预跳转 web 的数目，
                /// 统计的是首次借贷申请成功的用户数目，需要通过平台结算打款，
                /// 结算单位为人。
                /// </summary>
                public long cre_app { get; set; }

                /// <summary>
                /// 预跳转到 web 的在三方平台注册的用户价值统计。
                /// V1.4 本字段只支持游戏，只支持销售线索行业、电商行业的小程序、web 三端支持。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，用户计入授权之前，
                /// 该用户小程序落地页预跳转 web 的价值统计，统计的是 cre_web
                /// 注册的场次参与金额数目之和，结算单位为元。
                /// </summary>
                public long cre_web_val { get; set; }

                /// <summary>
                /// 预跳转到 app 的价值统计，统计的是 cre_app 的金额数目之和，结算单位为元。
                /// </summary>
                public long cre_app_val { get; set; }

                /// <summary>
                /// 预跳转到 web 的在三方平台产生增长价值行为的资金提现金额总计。
                /// V1.4 本字段只支持游戏，只支持销售线索行业、电商行业的小程序、web 三端支持。
                /// 候补
                /// 指代的是投放游戏可玩型落地页的创意落地页，用户计入授权之前，
                /// 该用户小程序落地页预跳转 web 的数目，统计的是三方平台进行的提现成功后，
                /// 三方平台账密户进账增加的金额价值统计之和。结算单位为元。
                /// </summary>
                public long withdr_dep_web { get; set; }

                /// <summary>
                /// 预跳转到 app 的在三方平台产生增长价值行为的资金提现金额总计。
                /// 候补。
                /// 指代的是投放游戏可玩型落地页的创意落地页，用户计入授权之前，
                /// 该用户小程序落地页预跳转 app 的数目，统计的是三方平台进行的提现成功后，
                /// 三方平台账密户进账增加的金额价值统计之和。
                /// 目前微信生态内提供跳转微信小游戏，今后将支持在标准接口下游戏跳转到第三方 app，
                /// 敬请期待。结算单位为元。
                /// </summary>
                public long withdr_dep_app { get; set; }

                /// <summary>
                /// 预跳转到 web 的在三方平台产生增长价值行为的资金提现金额总计的价值统计。
                /// V1.4 本字段只支持游戏，只支持销售线索行业、电商行业的小程序、web 三端支持。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，用户计入授权之前，
                /// 该用户小程序落地页预跳转 web 的数目，统计的是三方平台进行的提现成功后，
                /// 三方平台账密户进账增加的金额价值统计之和。结算单位为元。
                /// </summary>
                public long withdr_dep_web_val { get; set; }

                /// <summary>
                /// 预跳转到 app 的在三方平台产生增长价值行为的资金提现金额总计的价值统计。
                /// 候补。
                /// 指代的是投放推广产品的创意落地页为游戏可玩型落地页，
                /// 用户计入授权之前，该用户小程序落地页预跳转 app 的数目，
                /// 统计的是三方平台进行的提现成功后，三方平台账密户进账增加的金额价值统计之和。
                /// 目前微信生态内提供跳转微信小游戏，今后将支持在标准接口下游戏跳转到第三方 app，
                /// 敬请期待。结算单位为元。
                /// </summary>
                public long withdr_dep_app_val { get; set; }

                /// <summary>
                /// 微信生态内，点击通过物料跳转到小程序（且落地页类型为游戏可玩型）
                /// 进行授权的授权数目。
                /// V1.3 本字段只支持游戏。用户计入授权之前的点击数量，
                /// 结算单位为次。点击按钮有：“进入游戏”或“进小游戏”按钮
                /// </summary>
                public long landing_page_click_count { get; set; }

                /// <summary>
                /// 平台上，推广物料指向微信公众号后再进入广告主网站的用户关注人数。
                /// 通过广告物料关注公众号，结算单位为人。
                /// </summary>
                public long scan_follow_count { get; set; }

                /// <summary>
                /// 平台上，广告主网站内，将
                /// web_commodity_page_view_count/page_view_count指代的商品详情页内
                /// 与产生独立购物订单关联的购物车中的商品总金额之和。
                /// 订单维度统计，结算单位为元
                /// </summary>
                public long web_cart_amount { get; set; }

                /// <summary>
                /// 平台上，广告主H5落地页内，
                /// web_commodity_page_view_count/page_view_count指代的商品详情页内
                /// 与产生独立购物订单关联的购物车中的商品总金额之和，
                /// 订单维度统计，结算单位为元
                /// </summary>
                public long app_order_amount { get; set; }

                /// <summary>
                /// 广告主H5落地页内，web_commodity_page_view_count/page_view_count指代的
                /// 商品详情页内与产生独立购物订单关联的成交金额之和，
                /// 订单维度统计，结算单位为元
                /// </summary>
                public long web_order_amount { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向微信公众号，通过公众号自定义菜单打开第三方H5落地页，
                /// 且在H5落地页中完成相关消费的行为，指代通过H5落地页点击拨打电话的方式调起打电话功能。
                /// 结算单位为次。
                /// </summary>
                public long phone_consult_count { get; set; }

                /// <summary>
                /// 微信生态内，推广物料指向微信公众号，在公众号的卡片中关联H5落地页，
                /// 且在H5落地页中完成相关消费的行为，后续通过点击推广物料的方式进入工具落地页，
                /// 通过工具落地页打开H5落地页后产生相关消费行为的次数，结算单位为次。
                /// </summary>
                public long tool_consult_count { get; set; }

                /// <summary>
                /// 平台上，抽奖类线索的收集数目，结算单位为次。
                /// </summary>
                public long lottery_leads_count { get; set; }

                /// <summary>
                /// 平台上，广告收集的有效销售线索和有效咨询各自命中的有效行为之和，
                /// 表示广告达到至少一个衡量价值的销售线索的能力，
                /// 目前衡量价值的销售线索包括有效线索和有效咨询，
                /// 广告收集的包含销售线索表单提交以及咨询表单提交，过程指标统计的是一个广告的综合过程指标，结算单位为次。
                /// </summary>
                public long conversions_count { get; set; }

                /// <summary>
                /// 平台上，深度转化行为的次数，结算单位为次。
                /// </summary>
                public long deep_conversions_count { get; set; }

                /// <summary>
                /// 首次入会（web）。
                /// 自然日首次在 web 生态内完成入会的人数之和，
                /// 仅统计 web 生态开通会员（主身份）。
                /// </summary>
                public long first_memcard_web_count { get; set; }

                /// <summary>
                /// 首次入会（App）。
                /// 自然日首次在应用内完成入会的人数之和。
                /// </summary>
                public long first_memcard_app_count { get; set; }

                /// <summary>
                /// 在入会 web 时，自然日完成 web 入会的人数之和，统计服务开通会员的服务线索，
                /// 指标范围参考当日注册人数（主体内）的定义，仅统计 web 生态开通会员。
                /// </summary>
                public long memcard_web_count { get; set; }

                /// <summary>
                /// 入会统计，自然日完成 app 生态内入会的人数之和。
                /// </summary>
                public long memcard_app_count { get; set; }

                /// <summary>
                /// 平台上，有价值的点击数目。
                /// </summary>
                public long valuable_click_count { get; set; }

                /// <summary>
                /// 广告视频的播放次数。
                /// </summary>
                public long video_play_count { get; set; }

                /// <summary>
                /// 图片点击次数
                /// </summary>
                public long click_image_count { get; set; }

                /// <summary>
                /// 详情点击次数
                /// </summary>
                public long click_detail_count { get; set; }

                /// <summary>
                /// 头像点击次数
                /// </summary>
                public long click_head_count { get; set; }

                /// <summary>
                /// 昵称点击次数
                /// </summary>
                public long click_nick_count { get; set; }

                /// <summary>
                /// 门店（POI）点击次数
                /// </summary>
                public long click_poi_count { get; set; }

                /// <summary>
                /// 平台上，视频内层播放次数
                /// </summary>
                public long video_inner_play_count { get; set; }

                /// <summary>
                /// 平台上，落地页按钮点击次数
                /// </summary>
                public long lan_button_click_count { get; set; }

                /// <summary>
                /// 平台上，按钮点击次数，点击文字按钮
                /// </summary>
                public long cpn_click_button_count { get; set; }

                /// <summary>
                /// 平台上，按钮点击人数，点击文字按钮
                /// </summary>
                public long cpn_click_button_uv { get; set; }

                /// <summary>
                /// 平台上，关键页面浏览人数
                /// </summary>
                public long key_page_uv { get; set; }

                /// <summary>
                /// 平台上，特定页面曝光人数
                /// </summary>
                public long special_page_exp_uv { get; set; }

                /// <summary>
                /// 平台上，商品详情页浏览人数
                /// </summary>
                public long view_commodity_page_uv { get; set; }

                /// <summary>
                /// 效果广告统计。
                /// 有效线索购买的次数，结算单位为次。
                /// </summary>
                public long effect_leads_purchase_count { get; set; }

                /// <summary>
                /// 平台上，预约人数
                /// </summary>
                public long reservation_uv { get; set; }

                /// <summary>
                /// 平台上，产生的总购买量
                /// 是效果广告（CPA 出价）点击后用户产生的有效购买次数
                /// </summary>
                public long overall_leads_purchase_count { get; set; }

                /// <summary>
                /// 平台上，产生的总购买量
                /// </summary>
                public long leads_purchase_count { get; set; }

                /// <summary>
                /// 平台上，去重后的总购买量
                /// </summary>
                public long leads_purchase_uv { get; set; }

                /// <summary>
                /// 平台上，有效线索的uv
                /// </summary>
                public long valid_leads_uv { get; set; }

                /// <summary>
                /// 平台上，电话拨打的UV
                /// </summary>
                public long phone_call_uv { get; set; }

                /// <summary>
                /// 平台上，有效电话拨打的UV
                /// </summary>
                public long valid_phone_uv { get; set; }

                /// <summary>
                /// 电话拨打的UV电话号码，（企微、微信生态内直接拨打、H5内点击按钮拨打）
                /// </summary>
                public long potential_customer_phone_uv { get; set; }

                /// <summary>
                /// 平台上， web 注册uv
                /// </summary>
                public long web_register_uv { get; set; }

                /// <summary>
                /// 平台上， web 申请的uv
                /// </summary>
                public long web_apply_uv { get; set; }

                /// <summary>
                /// 平台上，web 授信的uv
                /// </summary>
                public long web_credit_uv { get; set; }

                /// <summary>
                /// 平台上，应用内申请的UV
                /// </summary>
                public long app_apply_uv { get; set; }

                /// <summary>
                /// 平台上，应用内预授信UV
                /// </summary>
                public long app_pre_credit_uv { get; set; }

                /// <summary>
                /// 平台上，应用内授信的UV
                /// </summary>
                public long app_credit_uv { get; set; }

                /// <summary>
                /// 平台上，应用内提现的uv
                /// </summary>
                public long app_withdraw_uv { get; set; }

                /// <summary>
                /// 平台上，微信小程序注册的uv
                /// </summary>
                public long wechat_app_register_uv { get; set; }

                /// <summary>
                /// 平台上，线索流程中的无意向数
                /// </summary>
                public long no_interest_count { get; set; }

                /// <summary>
                /// 平台上，购物下单首日下单的人数
                /// </summary>
                public long first_day_order_count { get; set; }

                /// <summary>
                /// 平台上，购物下单首日下单的金额
                /// </summary>
                public long first_day_order_amount { get; set; }

                /// <summary>
                /// 平台上，购物加入收藏夹的次数
                /// </summary>
                public long add_wishlist_count { get; set; }

                /// <summary>
                /// 平台上，视频播放10%以上的次数
                /// </summary>
                public long video_outer_play10_count { get; set; }

                /// <summary>
                /// 平台上，视频播放25%以上的次数
                /// </summary>
                public long video_outer_play25_count { get; set; }

                /// <summary>
                /// 平台上，视频播放50%以上的次数
                /// </summary>
                public long video_outer_play50_count { get; set; }

                /// <summary>
                /// 平台上，视频播放75%以上的次数
                /// </summary>
                public long video_outer_play75_count { get; set; }

                /// <summary>
                /// 平台上，视频播放95%以上的次数
                /// </summary>
                public long video_outer_play95_count { get; set; }

                /// <summary>
                /// 平台上，视频播放100%的次数
                /// </summary>
                public long video_outer_play100_count { get; set; }

                /// <summary>
                /// 平台上，视频播放时长
                /// </summary>
                public double video_outer_play_time_count { get; set; }

                /// <summary>
                /// 平台上，视频播放的次数
                /// </summary>
                public long video_outer_play_count { get; set; }

                /// <summary>
                /// 平台上，视频播放3s以上的次数
                /// </summary>
                public long video_outer_play3s_count { get; set; }

                /// <summary>
                /// 平台上，视频播放5s以上的次数
                /// </summary>
                public long video_outer_play5s_count { get; set; }

                /// <summary>
                /// 平台上，视频播放7s以上的次数
                /// </summary>
                public long video_outer_play7s_count { get; set; }
            }

            /// <summary>
            /// 日报统计数据的粒度
            /// </summary>
            public enum EReportLevel {
                /// <summary>
                /// 广告账户
                /// </summary>
                REPORT_LEVEL_ADVERTISER,

                /// <summary>
                /// 推广计划
                /// </summary>
                REPORT_LEVEL_CAMPAIGN,

                /// <summary>
                /// 广告组
                /// </summary>
                REPORT_LEVEL_ADGROUP,

                /// <summary>
                /// 广告
                /// </summary>
                REPORT_LEVEL_AD,

                /// <summary>
                /// 推广目标
                /// </summary>
                REPORT_LEVEL_PROMOTED_OBJECT,
            }
        }
    }
}
