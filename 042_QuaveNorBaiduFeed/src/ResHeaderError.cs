/*
 * Builds a lookup table that maps numeric response-header error codes to Chinese message text, and
 * exposes two fixed lists of codes for other code to check results against. The class derives from
 * AbstractHeaderError, which supplies the `errors` dictionary and the `ErrorsAdd` helper that
 * Loading relies on. Loading first makes sure the dictionary exists and then registers each code
 * with its text, one call per pair, in source order. The codes are grouped by their leading digits
 * and by what their messages describe: authentication and quota, request-level errors, plans,
 * units, keywords, creatives, components, styles, groups, landing pages and product libraries. A
 * shared instance sits in the static `Errors` field so callers do not have to build their own.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using log4net;
using log4net.Config;
using log4net.Repository;
using Prilarix.Common;
namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 响应报文头错误类
    /// </summary>
    public sealed class ResHeaderError : AbstractHeaderError
    {
        /// <summary>
        /// Shared instance, created when the type is initialised. The field is public, static and
        /// not readonly, so any code can replace it. The constructor is also public, so separate
        /// instances can still be made alongside this one.
        /// </summary>
        public static ResHeaderError Errors = new ResHeaderError();
        /// <summary>
        /// Fixed list of account-related codes, marked as hard-coded by its trailing comment. It is
        /// a public, mutable List, so callers can add or remove codes at run time. None of these
        /// values is among the keys registered in Loading, so this table holds no message text for
        /// them.
        /// </summary>
        public static List<long> DicUserAccountError = new List<long> { 8100L, 8101L, 8102L, 81022L, 8103L, 8104L, 8201L, 8202L, 8301L, 8303L };//写死
        /// <summary>
        /// Fixed list of token-related codes, kept in the same way as the account list above. Its
        /// values are also absent from the keys added in Loading. Membership is a plain value match
        /// on long, so 8401L matches only 8401.
        /// </summary>
        public static List<long> DicUserTokenError = new List<long> { 8401L, 8402L, 8403L, 8404L, 8408L, 8410L, 8412L, 8501L };//写死

        /// <summary>
        /// Fills the code-to-text table, overriding the hook declared by AbstractHeaderError. Every
        /// entry goes through ErrorsAdd, so any rule about keys that already exist is whatever that
        /// helper does.
        /// </summary>
        protected override void Loading()
        {
            // Creates the dictionary only when it is null. If it already holds entries, Loading
            // adds to them and does not start from an empty table.
            if(errors == null)
                errors = new Dictionary<long, string>();
            // Code 0 carries the text "OK", so a header result of 0 maps to the success message.
            // Code 1 on the next line is the catch-all unknown-error entry.
            ErrorsAdd(0L, "OK");
            ErrorsAdd(1L, "未知错误");
            // Authentication, token, sign, permission and rate-limit codes start with 9124. Keys
            // are long because some codes do not fit in an int. For example, 9124011549 is larger
            // than int.MaxValue (2147483647), while 912401549 is not.
            ErrorsAdd(912401801L, "xtoken无效");
            ErrorsAdd(912401802L, "comid无效");
            ErrorsAdd(912401549L, "token无效");
            // Lookups match the exact long value, so 912401549 (above) and 9124011549 (here) are
            // separate entries that happen to share the same text. By contrast, 912401550 and
            // 9124011550 have different texts: "protect_token无效" and "token无效".
            ErrorsAdd(9124011549L, "token无效");
            ErrorsAdd(912401550L, "protect_token无效");
            ErrorsAdd(912401558L, "用户账户被锁定");
            ErrorsAdd(9124011001L, "用户名或密码错误");
            ErrorsAdd(9124011007L, "用户账户被暂停");
            ErrorsAdd(9124011002L, "子帐户未激活");
            ErrorsAdd(912401428L, "访问token校验账户信息失败");
            ErrorsAdd(912401412L, "sign错误");
            ErrorsAdd(912401413L, "businessLine错误");
            ErrorsAdd(912401400L, "无接口调用权限");
            ErrorsAdd(912401407L, "并发超限");
            ErrorsAdd(912401419L, "QPS超限");
            ErrorsAdd(912401422L, "流量超限");
            ErrorsAdd(912401709L, "账户未达标");
            ErrorsAdd(912401424L, "秒级QPS超限");
            ErrorsAdd(912401425L, "日QPS超限");
            ErrorsAdd(912401703L, "无接口权限");
            ErrorsAdd(9124014402L, "无接口调用权限2");
            ErrorsAdd(9124011550L, "token无效");
            ErrorsAdd(912401402L, "无接口调用权限2");
            ErrorsAdd(912401403L, "无接口权限3");
            ErrorsAdd(912401401L, "无接口权限4");
            ErrorsAdd(912401519L, "已超接口QPS限额");
            ErrorsAdd(912401406L, "无接口权限5");
            ErrorsAdd(912401405L, "账户被冻结");
            ErrorsAdd(912401411L, "账户处于服务关闭状态");
            // Codes from 912401203 upward describe data-size, duplicate-data and quota conditions.
            // The ten-digit 91240120xx codes that follow describe account-type limits and
            // third-party binding limits.
            ErrorsAdd(912401203L, "数据过大");
            ErrorsAdd(912401204L, "数据在CSP库中存在");
            ErrorsAdd(912401205L, "账户达到数据限额");
            ErrorsAdd(912401206L, "账户账户达到数据创建限额");
            ErrorsAdd(912401207L, "账户账户达到数据修改限额");
            ErrorsAdd(912401208L, "数据不存在");
            ErrorsAdd(912401209L, "csp数据重复");
            ErrorsAdd(912401210L, "操作方式非法");
            ErrorsAdd(912401211L, "数据未通过审核");
            ErrorsAdd(9124012005L, "账户达到结构化账户限额");
            ErrorsAdd(9124012008L, "账户达到素材库账户限额");
            ErrorsAdd(9124012010L, "账户达到视频资讯账户限额");
            ErrorsAdd(9124012001L, "账户未达到创建结构化账户限额");
            ErrorsAdd(9124012007L, "修改结构化账户超限");
            ErrorsAdd(9124012004L, "账户超过第三方关系链计划限制");
            ErrorsAdd(9124012002L, "账户超过第三方关系链设备限制");
            ErrorsAdd(9124012003L, "账户和第三方关系链无绑定关系");
            ErrorsAdd(9124012009L, "账户未达到创建素材库账户限额");
            ErrorsAdd(9124012011L, "账户未达到创建视频资讯账户限额");
            ErrorsAdd(9124012012L, "视频资讯最多支持50条");
            ErrorsAdd(9124012013L, "csp数据或者视频资讯修改数量最大100");
            ErrorsAdd(9124012014L, "商品排期内，无法修改拉取方式");
            ErrorsAdd(9124012015L, "账户非【绿洲品类创建账户】");
            ErrorsAdd(9124012016L, "视频资讯数据修改超限");
            ErrorsAdd(9124012017L, "批量API响应条数为0");
            ErrorsAdd(9124012018L, "prom_id不匹配");
            ErrorsAdd(912401857L, "该用户没有账户管理数据权限");
            // Short four-digit codes from 9010 to 9017 describe request-level failures, such as a
            // protocol error, bad parameters, cross-account access, a blacklist or a concurrent
            // request. They sit in the same table as the long codes, so callers look them up the
            // same way.
            ErrorsAdd(9010L, "请求接口协议异常");
            ErrorsAdd(9011L, "请求参数错误");
            ErrorsAdd(9012L, "账户无权限请求其他账户下的数据");
            ErrorsAdd(9013L, "计划花费超过预算花费，请修改预算金额");
            ErrorsAdd(9014L, "计划花费超过预算花费，请修改预算金额");
            ErrorsAdd(9015L, "账号在黑名单,无法请求");
            ErrorsAdd(9016L, "账户其他用户正在请求,请等待1分钟");
            ErrorsAdd(9017L, "应用角色账户无权限操作");
            // From here, nine-digit codes starting with 9011 concern plans, 9012 units, 9013
            // keywords and 9014 features or APIs that are no longer offered. The grouping is
            // inferred from the message texts, not from any rule in the code.
            ErrorsAdd(901100001L, "计划不存在");
            ErrorsAdd(901100002L, "计划名已存在");
            ErrorsAdd(901100003L, "不合法的日预算");
            ErrorsAdd(901100004L, "计划状态不是有效的");
            ErrorsAdd(901100005L, "不合法的计划名称");
            ErrorsAdd(901110001L, "操作不支持，红琵琶品类不允许进行此项操作");
            ErrorsAdd(901110002L, "账户绑了非之江程序化账户，或同时绑定饿了么代理商");
            ErrorsAdd(901110003L, "请求应配置程序化进阶工具，若未实现程序化则升级为程序化工具追踪地址参数流量类型暂未上线");
            ErrorsAdd(901200001L, "推广单元不存在");
            ErrorsAdd(901200002L, "单元名已存在");
            ErrorsAdd(901200003L, "不合法的出价");
            ErrorsAdd(901200004L, "单元状态不是有效的");
            ErrorsAdd(901210005L, "当修改创意信息时，该数组不能为空");
            ErrorsAdd(901210006L, "创意类型或创意形式错误！");
            ErrorsAdd(9012100007L, "创意类型或创意形式错误！");
            // Five consecutive codes, 9012100008 to 9012100012, all store the same short text.
            // Each one is still its own key.
            ErrorsAdd(9012100008L, ">>cpc 版位");
            ErrorsAdd(9012100009L, ">>cpc 版位");
            ErrorsAdd(9012100010L, ">>cpc 版位");
            ErrorsAdd(9012100011L, ">>cpc 版位");
            ErrorsAdd(9012100012L, ">>cpc 版位");
            ErrorsAdd(901300001L, "推中词不存在");
            ErrorsAdd(901300002L, "新增的搜索推中词在计划中已存在");
            ErrorsAdd(901300003L, "账户推中词个数已达上限");
            ErrorsAdd(901300004L, "计划推中词个数已达上限");
            ErrorsAdd(901300005L, "出价不是合法的");
            ErrorsAdd(901300006L, "匹配方式不是合法的(包括违规包含精确匹配)");
            ErrorsAdd(901300007L, "请在单元级别设置底价，搜索推中词出价基于单元底价条件，计划已经存在底价了");
            // Stored verbatim, including the "{count}" marker. Nothing in this class fills in that
            // placeholder, so whoever displays the message gets the marker unchanged unless it
            // replaces it.
            ErrorsAdd(901300008L, "单元底价不能小于 {count}分");
            ErrorsAdd(901300009L, "全投放模式不能为搜索推中词设置出价");
            ErrorsAdd(901400001L, "暂不支持该功能");
            ErrorsAdd(901400002L, "该API的数据读写已经下线");
            ErrorsAdd(901400003L, "该API的数据写接口已下线");
            ErrorsAdd(901400004L, "该API的数据读接口已下线");
            ErrorsAdd(901400005L, "该API的数据读口已下线 该账号的余额已低于10000(1万)元，请充值或提升限额，以免影响后续推广");
            ErrorsAdd(901400006L, "不支持指代维");
            // Creative-validation codes start with 90160 and cover URLs, names, images, browsers,
            // banned words and industry rules. Some of these texts contain "XX" or "xx" as literal
            // characters in the stored message.
            ErrorsAdd(901600001L, "创意ID不存在");
            ErrorsAdd(901600002L, "不合法的对接URL");
            ErrorsAdd(901600003L, "不合法的展现URL");
            ErrorsAdd(901600004L, "不合法的落地页浏览URL");
            ErrorsAdd(901600005L, "不合法的app下载URL");
            ErrorsAdd(901600006L, "不合法的第三方展现监控URL");
            ErrorsAdd(901600007L, "不合法的第三方点击监控URL");
            ErrorsAdd(901600008L, "不合法的创意名称");
            ErrorsAdd(901600009L, "不合法的图片列表");
            ErrorsAdd(901600010L, "不合法的浏览器");
            ErrorsAdd(901600011L, "不合法的操作系统");
            ErrorsAdd(901600012L, "不合法的app类型");
            ErrorsAdd(901600013L, "联系方式禁止出现");
            ErrorsAdd(901600014L, "URL重复数量超过5个");
            ErrorsAdd(901600015L, "黑词");
            ErrorsAdd(901600016L, "该行业不允许使用展现URL");
            ErrorsAdd(901600017L, "触发违规词包含实时敏感词。");
            ErrorsAdd(901600018L, "主体行业二级行业错误");
            ErrorsAdd(901600019L, "标题不属于该行业词库");
            ErrorsAdd(901600020L, "不合法的描述");
            ErrorsAdd(901600021L, "不合法的创意Url");
            ErrorsAdd(901600022L, "不合法的一句话描述");
            ErrorsAdd(901600023L, "不合法的手机一句话描述");
            ErrorsAdd(901600024L, "不合法的网址列表");
            ErrorsAdd(901600025L, "不合法的访问监测URL列表");
            ErrorsAdd(901600026L, "不合法的展现监测URL列表");
            ErrorsAdd(901600027L, "不合法的点击监测URL列表");
            ErrorsAdd(901600028L, "不合法的显示URL");
            ErrorsAdd(901600029L, "不合法的访问URL");
            ErrorsAdd(901600030L, "不合法的关键词列表");
            ErrorsAdd(901600031L, "行业为可公开含有违规包含资质的创意，该账户下是否允许出现违规包含资质的创意信息请联系客户经理");
            ErrorsAdd(901600032L, "不合法的URL类型(配置金融资质创意限制时)");
            ErrorsAdd(901600033L, "系统判断title存在不合适内容，请仔细检查（PC和移动端都不合适）");
            ErrorsAdd(901600034L, "系统判断title存在不合适内容，请仔细检查（PC不合适）");
            ErrorsAdd(901600035L, "系统判断title存在不合适内容，请仔细检查（移动端不合适）");
            ErrorsAdd(901600036L, "系统不允许USER突出展示，请调整。（PC和移动端都不合适）");
            ErrorsAdd(901600037L, "系统不允许USER突出展示，请调整。（PC不合适）");
            ErrorsAdd(901600038L, "系统不允许USER突出展示，请调整。（移动端不合适）");
            ErrorsAdd(901600039L, "图片叠加文字");
            ErrorsAdd(901600040L, "不合法的创意样式");
            ErrorsAdd(901600041L, "不合法的创意组件");
            ErrorsAdd(901600042L, "不合法的SlettedEnter");
            ErrorsAdd(901600043L, "关键词中不能包含特殊字符。");
            ErrorsAdd(901600044L, "为保证创意通过率，title只能突出展示和创意样式设置为强调title。");
            ErrorsAdd(901600045L, "该客户非图片中心白名单，暂时上传出链，请上传图片中心地址。");
            ErrorsAdd(901600046L, "XX为行业限定词，请直接使用指代品类词汇");
            ErrorsAdd(901600047L, "平台不允许展示直接联系方式，XX为直接联系方式，请替换");
            ErrorsAdd(901600048L, "该创意中xx命中guo'ke，请参考创意质量E宝典");
            ErrorsAdd(901600049L, "因创意中含“双十一”，影响平台投放效果，如不撤改，所有计划会被暂停");
            ErrorsAdd(901600050L, "创意中的“XX”词被判定为夸大词汇，可能会影响投放效果，请替换");
            ErrorsAdd(901600051L, "XX为行业限定词，请直接使用指代品类词汇");
            // The escaped quotes produce literal quotation marks in the stored string, so the text
            // contains ["第一"] exactly as shown, with brackets and quotes.
            ErrorsAdd(901600052L, "Feed类创意，描述命中违规词：[\"第一\"],请检查描述和图片");
            // Codes starting with 90150 cover creative counts, aspect-ratio slots, duration slots
            // and style mismatches. 901500002 and 901500003 share one text but remain separate
            // keys.
            ErrorsAdd(901500001L, "未知创意类型");
            ErrorsAdd(901500002L, "账户创意个数已达上限");
            ErrorsAdd(901500003L, "账户创意个数已达上限");
            ErrorsAdd(901500004L, "计划创意个数已达上限");
            ErrorsAdd(901500005L, "同个单元下没有相同长宽比的创意");
            ErrorsAdd(901500006L, "同长宽比栏位已满");
            ErrorsAdd(901500007L, "素材和长宽比例关系不一致。");
            ErrorsAdd(901500008L, "单元出价不能更高,需小于等于创意长宽比栏位出价");
            ErrorsAdd(901500009L, "该图文创意至少配置一个组件。");
            ErrorsAdd(901500010L, "素材和计划预算类型不匹配。");
            ErrorsAdd(901500011L, "单元出价不能更高,需小于等于创意长宽比栏位出价");
            ErrorsAdd(901500012L, "时长栏位已满");
            ErrorsAdd(901500013L, "该计划不是视频类型计划。");
            ErrorsAdd(901500014L, "为了更好的视频投放效果，同上万品类下不同创意时长最多添加1个");
            ErrorsAdd(901500015L, "输入创意样式未维护，请联系客服");
            ErrorsAdd(901500016L, "信息流图片尺寸需在要求的尺寸内，当前不符合。");
            // "\\." in the C# literal becomes a single backslash followed by a dot. The stored
            // text therefore reads "1\. 组件样式…" with a real backslash in it.
            ErrorsAdd(901500017L, "『图文类多图创意』的创意样式包含组件组或组件类型数量未达到要求，当前创意样式： 「组件1」+「组件2」+「组件3」+「组件4」+「组件5」+「组件6」+「组件7」+「组件8」； 样式要求： 1\\. 组件样式样式包含「组件组 + 标题 + 图片组」或 「组件组 + 标题 + 图片 + 图片 + 图片」 1.1 需要包含组件1、2、3 1.2 还可额外包含/不包含组件 4 <标题>,5,6,7,8");
            ErrorsAdd(901500018L, "『图文类多图创意』的创意样式包含组件或组件类型数量未达到要求，当前创意样式：「组件1」+「组件2」+「组件3」+「组件4」+「组件5」+「组件6」+「组件7」+「组件8」； 样式要求： 1\\. 组件样式样式包含「标题 + 描述 + 图片 + 图片 + 图片」 1.1 需要包含组件1、2、3、4、5 1.1.1 组件3&4&5 <图片> 1.1 还可额外包含/不包含组件 6");
            ErrorsAdd(901500019L, "指代品类创意只能挂载在指代品类计划下, 当前计划不符合");
            ErrorsAdd(901500020L, "同一单元下，同一组件下的内容不能完全相同。");
            // Video codes (90161xxxx) and image-URL codes (90162xxxx) come before the component
            // codes that start with 90170.
            ErrorsAdd(901610001L, "视频URL为空");
            ErrorsAdd(901610002L, "URL不以mp4/3gp/rmvb/avi/mov结尾 <视频创意支持以mp4/3gp/rmvb/avi/mov为format后缀的视频文件，请修改");
            ErrorsAdd(901610003L, "视频尺寸超过上限，视频宽/高应为16:9/9:16");
            ErrorsAdd(901610004L, "视频时长超过上限，应为5-180秒(可联系销售获取更长时长白名单)");
            ErrorsAdd(901620001L, "url为空");
            ErrorsAdd(901620002L, "url长度应小于2000字符");
            ErrorsAdd(901620003L, "批量图片只可下发url,如需下发二进制流，请联系销售");
            ErrorsAdd(901700001L, "输入或输出的comName命中第三方UI框架所禁止的词，请检查");
            ErrorsAdd(901700002L, "组件类型数量未达到要求，当前组件： 「三行文字」 +「一张图片」 +「标题」 +「描述」+「分享」+「下载」+「在线咨询」+「网址链接」+「跳转dp商品详情页」+「跳转商铺店铺主页」+「跳转淘口袋详情页」+「跳转dp城市主页」+「一键拨号」+「底量」+「情感化图片」+「logo」+「品牌案例」 组件要求： 在「标准类组件」库中包含「一张图片」+「标题」+「描述」+「分享」+「下载」+「在线咨询」+「网址链接」+「跳转dp商品详情页」+「跳转商铺店铺主页」+「跳转淘口袋详情页」+「跳转dp城市主页」+「一键拨号」+「底量」+「情感化图片」+「logo」组件才可查看； 在「HTML组件库」中包含「三行文字」+「整创组件推广」+「情感化图片」+「品牌案例」组件才可查看； <整创组件推广>");
            ErrorsAdd(901700003L, "输入的标题不能为空");
            ErrorsAdd(901700004L, "输入的描述不能为空");
            // Messages containing %s or %d are stored with these printf-style markers left in. For
            // example, the text for 901700010 keeps "%d*%d" for a width and height. This class
            // never formats them.
            ErrorsAdd(901700005L, "「输入的描述长度」%s「错误，姥姥专属创意描述长度限制为」%s");
            ErrorsAdd(901700006L, "角标图的尺寸服不符合要求");
            ErrorsAdd(901700007L, "「图片组素材信息」%s「不存在」");
            ErrorsAdd(901700008L, "「素材库中图片组」%s「的分辨率不满足要求， 请检查「输入的多个图片组是否有一个分辨率与规格不符合」」");
            ErrorsAdd(901700008L, "「素材库中图片组」%s「的分辨率不满足要求， 请检查「输入的多个图片组是否有一个分辨率与规格不符合」」");
            ErrorsAdd(901700009L, "角标图的尺寸服不符合要求");
            ErrorsAdd(901700010L, "「输入的图片组分辨率」%d*%d「错误，限制的分辨率组合为」%s");
            ErrorsAdd(901700011L, "「图片大小错误，限制的图片大小为」%d%s");
            ErrorsAdd(901700012L, "「图片格式错误，限制的图片格式为」%s");
            ErrorsAdd(9017000013L, "「姥姥专属创意描述长度限制为」%s「，当前输入的描述长度为」%s");
            // Some entries store comma-separated number strings rather than readable text. The
            // table treats them exactly like any other message string and attaches no meaning to
            // the numbers.
            ErrorsAdd(9017000014L, "27,2,0,2304,2");
            ErrorsAdd(9017000015L, "20,1,0,2316,2");
            ErrorsAdd(9017000016L, "255,1,0,2328,2");
            ErrorsAdd(9017000017L, "255,1,0,2340,2");
            ErrorsAdd(9017000018L, "268,1,0,359,2");
            ErrorsAdd(9017000019L, "269,2,0,2352,2");
            ErrorsAdd(9017000019L, "269,2,0,2352,2");
            ErrorsAdd(901700020L, "270,1,0,2364,2");
            ErrorsAdd(901700021L, "270,1,3,2376,2");
            ErrorsAdd(901700023L, "270,1,3,2388,2");
            ErrorsAdd(901700024L, "270,1,3,2400,2");
            ErrorsAdd(901700025L, "270,1,3,2412,2");
            // Readable messages and comma-separated number strings are mixed within the 901700xxx
            // range. Code that shows these texts to users gets whichever kind is stored for that
            // key.
            ErrorsAdd(901700026L, "输入的文字状态条超长");
            ErrorsAdd(9017000027L, "27,2,0,2304,2");
            ErrorsAdd(9017000028L, "271,1,0,2424,2");
            ErrorsAdd(9017000029L, "270,1,0,2436,2");
            ErrorsAdd(9017000030L, "270,2,0,354,2");
            ErrorsAdd(9017000031L, "304,1,0,2448,2");
            ErrorsAdd(9017000032L, "305,1,0,2460,2");
            ErrorsAdd(901700033L, "313,1,0,2472,2");
            ErrorsAdd(901700034L, "313,1,0,2484,2");
            ErrorsAdd(901700035L, "314,1,0,2496,2");
            ErrorsAdd(901700036L, "366,1,0,2508,2");
            ErrorsAdd(901700037L, "306,1,0,2520,2");
            ErrorsAdd(901700038L, "307,1,0,2532,2");
            ErrorsAdd(901700039L, "315,1,0,2544,2");
            ErrorsAdd(901700040L, "316,1,0,2556,2");
            ErrorsAdd(901700041L, "317,1,0,2568,2");
            ErrorsAdd(901700042L, "317,1,0,2568,2");
            ErrorsAdd(901700043L, "318,1,0,2580,2");
            ErrorsAdd(901700044L, "320,1,0,2592,2");
            ErrorsAdd(901700045L, "321,1,0,2604,2");
            // Same text as 901500001. The lookup is by code, so both keys return this message.
            ErrorsAdd(901700046L, "未知创意类型");
            ErrorsAdd(901700047L, "322,1,0,2616,2");
            ErrorsAdd(901700048L, "322,1,0,2628,2");
            ErrorsAdd(901700049L, "336,1,0,2640,2");
            ErrorsAdd(901700050L, "336,1,0,2652,2");
            ErrorsAdd(901700051L, "439,1,0,2664,2");
            ErrorsAdd(901700052L, "362,1,0,2676,2");
            ErrorsAdd(901700053L, "379,2,0,2688,2");
            ErrorsAdd(901700054L, "388,1,0,2700,2");
            ErrorsAdd(901700054L, "388,1,0,2700,2");
            ErrorsAdd(901700055L, "417,1,0,2712,2");
            ErrorsAdd(901700056L, "388,1,0,2724,2");
            ErrorsAdd(901700057L, "442,1,0,2736,2");
            ErrorsAdd(901700058L, "名称不支持微信二维码或包含空格");
            // Another placeholder message. The "%s" stands where a value belongs in the text and
            // is left unfilled in the table.
            ErrorsAdd(901700059L, "「输入的controlId」%s「与阶段列表不匹配」");
            ErrorsAdd(901700060L, "输入或输出的comName命中第三方UI框架所禁止的词，请检查");
            ErrorsAdd(901700061L, "449,1,0,2748,2");
            ErrorsAdd(901700062L, "450,1,0,2760,2");
            ErrorsAdd(901700063L, "「输入没有组件组信息」");
            ErrorsAdd(901700064L, "456,1,0,2772,2");
            ErrorsAdd(901700065L, "457,1,0,2784,2");
            ErrorsAdd(901700066L, "458,1,0,2796,2");
            ErrorsAdd(901700067L, "「组件中输入的第三方版位为非法版位」%s");
            ErrorsAdd(901700068L, "521,1,0,356,2");
            ErrorsAdd(901700069L, "521,2,0,2808,2");
            ErrorsAdd(901700070L, "541,1,0,2820,2");
            ErrorsAdd(901700071L, "541,1,0,2820,2");
            ErrorsAdd(901700072L, "541,1,0,2820,2");
            ErrorsAdd(901700073L, "542,1,0,2832,2");
            ErrorsAdd(901700074L, "542,1,0,2832,2");
            ErrorsAdd(901700075L, "592,1,0,2844,2");
            ErrorsAdd(901700076L, "594,1,0,2856,2");
            ErrorsAdd(901700077L, "595,1,0,2868,2");
            ErrorsAdd(901700078L, "596,1,0,2880,2");
            ErrorsAdd(901700079L, "601,1,0,2892,2");
            ErrorsAdd(901700080L, "594,1,0,2856,2");
            ErrorsAdd(901700081L, "603,1,0,2916,2");
            ErrorsAdd(901700082L, "540,1,0,2928,2");
            ErrorsAdd(901700083L, "836,1,0,2940,2");
            ErrorsAdd(901700084L, "545,1,0,2952,2");
            ErrorsAdd(901700085L, "805,2,0,2964,2");
            ErrorsAdd(901700086L, "805,2,0,2964,2");
            ErrorsAdd(901700087L, "805,2,0,2964,2");
            ErrorsAdd(901700088L, "837,1,0,2976,2");
            ErrorsAdd(901700089L, "840,1,0,2988,2");
            ErrorsAdd(901700090L, "832,1,0,3000,2");
            ErrorsAdd(901700091L, "833,1,0,3012,2");
            ErrorsAdd(901700092L, "867,1,0,3024,2");
            ErrorsAdd(901700093L, "1136,1,0,3036,2");
            ErrorsAdd(901700094L, "870,1,0,3048,2");
            ErrorsAdd(901700095L, "1137,1,0,3060,2");
            ErrorsAdd(901700096L, "877,1,0,3072,2");
            ErrorsAdd(901700097L, "876,1,0,3084,2");
            ErrorsAdd(901700098L, "875,1,0,3096,2");
            ErrorsAdd(901700099L, "1004,2,0,486,2");
            ErrorsAdd(901700100L, "1181,1,0,3108,2");
            ErrorsAdd(901700101L, "1046,1,0,3120,2");
            ErrorsAdd(901700102L, "1046,1,0,3120,2");
            ErrorsAdd(901700103L, "1079,1,0,3132,2");
            ErrorsAdd(901700104L, "1080,1,0,3144,2");
            ErrorsAdd(901700105L, "957,1,0,3156,2");
            ErrorsAdd(901700106L, "998,1,0,489,2");
            ErrorsAdd(901700107L, "1011,1,0,3168,2");
            ErrorsAdd(901700108L, "957,1,0,3156,2");
            ErrorsAdd(901700109L, "957,1,0,3156,2");
            ErrorsAdd(901700110L, "957,1,0,3156,2");
            ErrorsAdd(901700111L, "1005,1,0,3180,2");
            ErrorsAdd(901700112L, "1182,1,0,3192,2");
            ErrorsAdd(90170113L, "1032,1,0,3204,2");
            ErrorsAdd(901700114L, "1034,1,0,3216,2");
            ErrorsAdd(901700115L, "1078,1,0,3228,2");
            // Codes starting with 90180 concern creative style versions and component matching.
            // Codes starting with 90190 that follow concern creative groups and structured prices.
            ErrorsAdd(901800001L, "创意创作样式版本异常或无创意样式信息，请检查");
            ErrorsAdd(901800002L, "输入的创意样式不存在 除工地二维码logo 以外创意样式配置的组件不能重复命中");
            ErrorsAdd(901800003L, "创意抄送失败");
            ErrorsAdd(901800004L, "该组件组只包含推荐组件，不展现");
            ErrorsAdd(901800005L, "该创意主组件与创意样式不匹配，展现时将会作为样式中更高优先级创意组件进行展现");
            ErrorsAdd(901900001L, "组ID不存在");
            ErrorsAdd(901900002L, "自定义组名已存在");
            ErrorsAdd(901900003L, "组状态不是有效的");
            ErrorsAdd(901900004L, "自定义组名称不合法");
            ErrorsAdd(901900005L, "组的创意个数太少");
            ErrorsAdd(901900006L, "组在计划中的定位设置不一致");
            ErrorsAdd(901900007L, "图文和视频样式不能混用");
            ErrorsAdd(901900008L, "素材和图文创意样式或视频创意样式不匹配。");
            ErrorsAdd(901900009L, "同一单元下的创意组，结构化价格需相同。");
            ErrorsAdd(901900010L, "创意组的创意个数不能超过上限");
            // 901900011 to 901900013 repeat the texts of 901900005 to 901900007 under different
            // codes. Each pair is two independent entries.
            ErrorsAdd(901900011L, "组的创意个数太少");
            ErrorsAdd(901900012L, "组在计划中的定位设置不一致");
            ErrorsAdd(901900013L, "图文和视频样式不能混用");
            ErrorsAdd(901900014L, "结构化价格业务无权限");
            ErrorsAdd(901900015L, "用户没有修改结构化价格权限");
            ErrorsAdd(901900016L, "结构化价格应为整数");
            // Ten-digit codes starting with 90110 cover creative IDs and landing-page links.
            // 9011000001 shares its text with 901600001 but is a different key.
            ErrorsAdd(9011000001L, "创意ID不存在");
            ErrorsAdd(9011000002L, "TG代码不合法");
            ErrorsAdd(9011000003L, "落地页link为空");
            ErrorsAdd(9011000004L, "落地页link不合法");
            // Codes starting with 90111 describe product-library and bulk-creative limits, with
            // the numeric limits written directly into the texts. For example, 9011100008 states a
            // cap of 150,000 quality products per account.
            ErrorsAdd(9011100001L, "移动商品库的replace或filter设定open参数为空");
            ErrorsAdd(9011100002L, "筛设定无该筛");
            ErrorsAdd(9011100003L, "增量更新功能，该域名未共享，请给域名上传共享");
            ErrorsAdd(9011100004L, "一个账户最多只能存在10个SKU及SLETTED商品库的module");
            ErrorsAdd(9011100005L, "通投账户，关联计划中含非优量优选单元，不支持此接口");
            ErrorsAdd(9011100006L, "优量优选高级创意最多只支持上传250条创意");
            ErrorsAdd(9011100007L, "本次新增加商品数量超出账户限额");
            ErrorsAdd(9011100008L, "一个账户最多有15万优质商品，已达到上限，无法再添加优质商品");
            ErrorsAdd(9011100009L, "账户长宽比素材个数已超过限额，使用API上传优量创意时，账户内上传的1：1素材个数不可超过10万个，2:3素材不可以超过10万个");
            ErrorsAdd(9011100010L, "账户长宽比创意个数已超过限额，使用API上传优量创意时，账户内上传的1：1创意个数不可超过10万个，2:3创意个数不可以超过10万个");
            ErrorsAdd(9011100011L, "批量图片只可下发url,如需下发二进制流，请联系销售");
            ErrorsAdd(9011100012L, "请输入主创意创意类型为图文创意或含图文创意的多组件创意，否则会导致展现不正常");
            ErrorsAdd(9011100013L, "请输入焦点图高级创意，否则会导致展现不正常");
            ErrorsAdd(9011100014L, "推广目的类型为非应用推广时，appinfo字段无需输入");
            ErrorsAdd(9011100015L, "输入的appinfo字段不合法");
            ErrorsAdd(9011100016L, "推广单元为应用下载且appinfo字段为空时，不允许创建创意");
            // The remaining entries cover an interface QPS limit (9011200001) and API system
            // version and user checks (90113xxxx). Loading finishes after this group.
            ErrorsAdd(9011200001L, "触发接口qps频控");
            ErrorsAdd(9011300001L, "账户绑定的API系统版本不支持此操作，请联系管理员");
            ErrorsAdd(9011300002L, "当前用户不是对应系统中配置的可用用户");
            ErrorsAdd(9011300003L, "账号在白名单中，请用sid进行操作。");
        }


        /// <summary>
        /// The body is empty, so building an instance runs only the base-class constructor. The
        /// MethodImpl attribute with NoInlining stops the JIT from inlining this constructor into
        /// the code that calls it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public ResHeaderError()
        {
        }
    }
}
