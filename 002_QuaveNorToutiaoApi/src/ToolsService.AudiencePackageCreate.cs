/*
 * Declares data-only shapes for audience package tools, nested inside the ToolsService partial
 * class: a response holding a package id, a request for creating a package and a request for
 * updating one. No method here sends, validates or reads them. The limits named in the member
 * comments, such as at most 1000 ids, 7 or 30 days and 0 or 1 flags, are not enforced by this
 * code. In the create request every property except hide_if_exists reads and writes a named field,
 * while the update request uses auto-properties throughout. The create request's scalar flags are
 * nullable, so an unset value can be told apart from 0.
 */
#region

using System.Collections.Generic;

#endregion

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        #region 2.7.1 获取人群包货币种类

        #region 返回参数
        /// <summary>
        /// Carries only the package id as a non-nullable long auto-property, so a response that
        /// never assigns it holds 0.
        /// </summary>
        public class AudiencePackageCurrencyRsp
        {
            /// <summary>
            /// 人群包ID
            /// </summary>
            public long audience_package_id { get; set; }
        }
        #endregion

        #endregion

        #region 2.7.3 创建人群包

        #region 请求参数
        public partial class AudiencePackageCreateReq
        {
            /// <summary>
            /// 必须 可选值为7或者30，用于表示近7天或30天的操作行为，设置了兴趣关键词或行为类目后必须设置该字段
            /// </summary>
            public int? action_days
            {
                // Nullable, so null means the day window was left unset, while 7 or 30 select a
                // window. Any other int is accepted, because the getter and setter pass the value
                // through actionDays unchanged.
                get { return actionDays; }
                set { actionDays = value; }
            }
            /// <summary>
            /// 可选 行为类目包，值为工具类-行为类目接口返回结果的id，最多包含1000个
            /// </summary>
            public List<long> action_categories
            {
                // The setter assigns the list reference itself, so a caller who keeps the list and
                // adds to it later changes what this request holds. Nothing here checks the
                // 1000-id limit, here or in the other id lists.
                get { return actionCategories; }
                set { actionCategories = value; }
            }
            /// <summary>
            /// 可选 行为关键词包，值为短视频广告-工具类-关键词模糊匹配接口返回结果的keyword_id，最多包含1000个
            /// </summary>
            public List<long> action_words
            {
                get { return actionWords; }
                set { actionWords = value; }
            }
            /// <summary>
            /// 可选 兴趣类目包，值为工具类-兴趣类目接口返回结果的id，最多包含1000个
            /// </summary>
            public List<long> interest_categories
            {
                get { return interestCategories; }
                set { interestCategories = value; }
            }
            /// <summary>
            /// 可选 兴趣关键词包，值为短视频广告-工具类-关键词模糊匹配接口返回结果的keyword_id，最多包含1000个
            /// </summary>
            public List<long> interest_words
            {
                get { return interestWords; }
                set { interestWords = value; }
            }
            /// <summary>
            /// 可选 城市列表，与地域指向州 、直辖市二选一必填，值为工具类-地域城市接口城市级别返回结果中的id
            /// </summary>
            public List<long> city
            {
                // The public name city reads and writes the field city6, one to one, with no
                // conversion.
                get { return city6; }
                set { city6 = value; }
            }
            /// <summary>
            /// 可选 门店列表，地域指向支持直接选择门店，用于左下角推广模式中，值为工具类-推广门店接口返回结果的poi_id
            /// </summary>
            public List<long> business_ids
            {
                get { return businessIds; }
                set { businessIds = value; }
            }
            /// <summary>
            /// 可选 区县列表，与地域指向城市、州、直辖市三选一必填，父节点为城市，值为工具类-地域城市接口区县级别返回结果中的id
            /// </summary>
            public string district
            {
                // Unlike city and business_ids, which are lists of long ids, district is one
                // string held in district7. Several district ids therefore cannot be passed as a
                // list through this property, and whatever text is assigned is kept as is.
                get { return district7; }
                set { district7 = value; }
            }
            /// <summary>
            /// 可选 地域定位类型列表，只支持设置DETAIL(基于位置定位)，其他设置无效
            /// </summary>
            public string location_type
            {
                get { return locationType; }
                set { locationType = value; }
            }
            /// <summary>
            /// 可选 LBS 定位，只支持设置类型为 DETAIL(详细定位)，其他设置无效
            /// </summary>
            public List<AdService.GeoLocationItem> geolocation
            {
                // Reuses the GeoLocationItem type nested in AdService instead of declaring an item
                // type of its own. The list is held in geolocation5.
                get { return geolocation5; }
                set { geolocation5 = value; }
            }
            /// <summary>
            /// 可选 视频达人粉丝量列表，四个档次查看工具类-视频与账户达人粉丝量接口返回档次说明可选值为 
            /// 50000-100000 100000-1000000 1000000-5000000 5000000+
            /// 可选值为工具类-视频与账户达人粉丝量接口返回结果的档次
            /// </summary>
            public List<long> aweme_fans_numbers
            {
                // Although the documented tiers are ranges such as 50000-100000, the entries are
                // long values, so a range cannot be written as text here. What each long stands
                // for comes from the fan-count tool's tier list.
                get { return awemeFansNumbers; }
                set { awemeFansNumbers = value; }
            }
            /// <summary>
            /// 可选 是否过滤视频达人异常活跃的用户，它包含两档，设置1为过滤异常活跃视频达人的用户，设置0为不过滤
            /// </summary>
            public int? filter_aweme_abnormal_active
            {
                // Like the other filter flags in this class, this is int?. Null leaves the filter
                // unset, 0 turns it off and 1 turns it on. Values other than 0 and 1 are not
                // rejected.
                get { return filterAwemeAbnormalActive; }
                set { filterAwemeAbnormalActive = value; }
            }
            /// <summary>
            /// 可选 是否过滤自有账号的粉丝，设置1为过滤，设置0为不过滤
            /// </summary>
            public int? filter_aweme_fans_count
            {
                get { return filterAwemeFansCount; }
                set { filterAwemeFansCount = value; }
            }
            /// <summary>
            /// 可选 是否仅定向自有账号粉丝，设置1为仅定向自有账号粉丝，设置为0时定向所有人群 指定视频ID有效
            /// </summary>
            public int? filter_own_aweme_fans
            {
                get { return filterOwnAwemeFans; }
                set { filterOwnAwemeFans = value; }
            }
            /// <summary>
            /// 可选 视频达人账号ID列表
            /// </summary>
            public List<long> aweme_fan_accounts
            {
                get { return awemeFanAccounts; }
                set { awemeFanAccounts = value; }
            }
            /// <summary>
            /// 可选 视频达人账号类型ID列表
            /// </summary>
            public List<long> aweme_fan_categories
            {
                get { return awemeFanCategories; }
                set { awemeFanCategories = value; }
            }
            /// <summary>
            /// 可选 视频达人行为列表，设置该字段后表示只定向粉丝列表里面有某些视频行为的人或只排除粉丝列表里面有某些视频行为的人，这两点通过下面的hide_if_exists字段进行设置
            /// </summary>
            public List<string> aweme_fan_behaviors
            {
                get { return awemeFanBehaviors; }
                set { awemeFanBehaviors = value; }
            }
            /// <summary>
            /// 可选 与aweme_fan_behaviors字段共用，取值为0表示只定向列表内有某些视频行为的人，取值为1表示只排除列表内有某些视频行为的人
            /// </summary>
            public int? hide_if_exists
            {
                // Unlike every other member of this class, this is an auto-property that keeps its
                // own storage rather than reading and writing a named field. Null leaves the
                // include or exclude mode for aweme_fan_behaviors unset.
                get;
                set;
            }

            /// <summary>
            /// The constructor adds no setup of its own. All request values are assigned through
            /// the properties after construction.
            /// </summary>
            public AudiencePackageCreateReq()
            {

            }
        }
        #endregion

        #endregion

        #region 2.7.5 更新人群包

        #region 请求参数
        public partial class AudiencePackageUpdateReq
        {
            /// <summary>
            /// 必选 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }

            /// <summary>
            /// 必选 人群包名称
            /// </summary>
            public string name
            {
                // Marked required, but nothing here checks that it is set, so an update built
                // without a name still holds null. The same is true of advertiser_id and
                // audience_package_id, which hold 0 when never assigned.
                get;
                set;
            }
            /// <summary>
            /// 可选 人群包描述
            /// </summary>
            public string description
            {
                get;
                set;
            }
            /// <summary>
            /// 必选 人群包ID
            /// </summary>
            public long audience_package_id { get; set; }
            /// <summary>
            /// 可选 定向人群包ID列表
            /// </summary>
            public List<long> retargeting_tags
            {
                // retargeting_tags and retargeting_tags_exclude are separate lists. Nothing here
                // keeps them disjoint, so the same package id can be placed in both.
                get;
                set;
            }
            /// <summary>
            /// 可选 排除人群包ID列表
            /// </summary>
            public List<long> retargeting_tags_exclude
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 性别，允许的值是（MALE：男，FEMALE：女）
            /// </summary>
            public string gender
            {
                get;
                set;
            }
            /// <summary>
            /// 年龄，允许的输入 看年龄标签枚举
            /// </summary>
            public List<string> age
            {
                // age is a list of enum strings, whereas gender is a single string, so only one
                // gender value fits in an update.
                get;
                set;
            }
            /// <summary>
            /// 安卓系统版本，输入看安卓系统版本枚举
            /// </summary>
            public string android_osv
            {
                get;
                set;
            }
            /// <summary>
            /// IOS系统版本，输入看IOS系统版本枚举
            /// </summary>
            public string ios_osv
            {
                get;
                set;
            }
            /// <summary>
            /// 运营商，允许的输入看运营商枚举
            /// </summary>
            public List<string> carrier
            {
                get;
                set;
            }
            /// <summary>
            /// 网络类型，允许的输入看网络类型枚举
            /// </summary>
            public List<string> ac
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 机型设备，输入看设备品牌枚举
            /// </summary>
            public List<string> device_brand
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 内容分类，看内容分类枚举
            /// </summary>
            public List<string> article_category
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 激活方式，看激活方式枚举
            /// </summary>
            public List<string> activate_type
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 投放平台，看投放平台枚举
            /// </summary>
            public List<string> platform
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 开关，允许的值是（0：关闭，1：开启）
            /// </summary>
            public int? auto_extend_enabled
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 扩展范围，仅开关开启时填写此字段
            /// </summary>
            public List<string> auto_extend_targets
            {
                // The list is held whatever auto_extend_enabled is set to. Nothing here clears it
                // when the switch is 0 or null.
                get;
                set;
            }
            /// <summary>
            /// 可选 报价范围，允许多选
            /// </summary>
            public List<long> launch_price
            {
                // Each selected price range is one long entry, so choosing three ranges gives a
                // list of three values.
                get;
                set;
            }
            /// <summary>
            /// 可选 选择兴趣行为类型
            /// </summary>
            public string interest_action_mode
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 选择的行为场景
            /// </summary>
            public List<string> action_scene
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 操作行为时间段，允许的值是（7：最近7天，30：最近30天）
            /// </summary>
            public long action_days
            {
                // Unlike action_days in the create request, which is int? and null when unset,
                // this is a non-nullable long. An update that never assigns it still holds 0
                // rather than 7 or 30.
                get;
                set;
            }
            /// <summary>
            /// 可选 行为类目包，值为工具类-行为类目接口返回结果的id，最多包含1000个
            /// </summary>
            public List<long> action_categories
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 行为关键词包，值为短视频广告-工具类-关键词模糊匹配接口返回结果的keyword_id，最多包含1000个
            /// </summary>
            public List<long> action_words
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 兴趣类目包，值为工具类-兴趣类目接口返回结果的id，最多包含1000个
            /// </summary>
            public List<long> interest_categories
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 兴趣关键词包，值为短视频广告-工具类-关键词模糊匹配接口返回结果的keyword_id，最多包含1000个
            /// </summary>
            public List<long> interest_words
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 城市列表，与地域指向州、直辖市二选一必填，值为工具类-地域城市接口城市级别返回结果中的id
            /// </summary>
            public List<long> city
            {
                // The create and update requests declare city, business_ids and district with the
                // same types, so these values can be copied from one request to the other member
                // by member without conversion.
                get;
                set;
            }
            /// <summary>
            /// 可选 门店列表，地域指向支持可以直接选择门店，用于左下角推广模式中，值为工具类-推广门店接口返回结果的poi_id
            /// </summary>
            public List<long> business_ids
            {
                get;
                set;
            }
            /// <summary>
            /// 可选 区县列表，与地域指向城市、州、直辖市三选一必填，父节点为城市，值为工具类-地域城市接口区县级别返回结果中的id
            /// </summary>
            public string district
            {
                get;
                set;
            }
        }
        #endregion

        #endregion
    }
}
