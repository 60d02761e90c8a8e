
/*
 * Declares the audience targeting table as a subclass of Table, with one Column property for each
 * field. Every setter is private, so code outside the class can read each column but cannot
 * replace it. Where a column has a doc comment, that comment gives the value format it accepts,
 * such as region codes, enum strings, comma-joined lists, or an empty string for no restriction.
 */
namespace Prilarix.Data.V3.Toutiao
{
    ///<table name = "PlanAudience" >受众定向数据表</table>
    public class PlanAudience : Table
    {
        #region 列定义

        ///<column name="TargetMd5" value="字段">定向 md5</column>
        public Column TargetMd5 { get; private set; }

        ///<column name="District" value="字段">区，传入 region_code，样例值： 110102；结尾两位为“00”时，表示选中省或市，结尾两位不是“00”时表示选中区；如：370200 表示选中青岛市；如：110102 表示选定北京市的“西城区”</column>
        public Column District { get; private set; }

        ///<column name="City" value="字段">市，传入 region_code，样例值：110100 表示选中北京市；110000 表示选中北京市</column>
        public Column City { get; private set; }

        ///<column name="BusinessIds" value="字段">商圈，传入“business_id”，样例值：5,131,1107</column>
        public Column BusinessIds { get; private set; }

        ///<column name="LocationType" value="字段">用户地域类型，枚举值，包括：LIVE（常住地）、RESIDENT（户籍地）</column>
        public Column LocationType { get; private set; }

        ///<column name="Gender" value="字段">性别，枚举值，GENDER_MALE：男；GENDER_FEMALE：女；注意：传入“不限”时，填空字符串</column>
        public Column Gender { get; private set; }

        ///<column name="Ages" value="字段">年龄，年龄段，数据格式为：AGE_BETWEEN_18_23 + 英文逗号拼接的字符串。年龄枚举值：AGE_BETWEEN_18_23,AGE_BETWEEN_24_30,AGE_BETWEEN_31_40,AGE_BETWEEN_41_49,AGE_ABOVE_50（注意：传入“不限”时，填空字符串）</column>
        public Column Age { get; private set; }
        /// <summary>
        /// Include and exclude retargeting tags sit in separate columns, so one row can hold both
        /// sets at once.
        /// </summary>
        public Column RetargetingTagsInclude { get; private set; }
        public Column RetargetingTagsExclude { get; private set; }
        public Column InterestActionMode { get; private set; }
        public Column ActionScene { get; private set; }
        public Column ActionDays { get; private set; }
        /// <summary>
        /// Categories and words are split into separate columns for both actions and interests, so
        /// either one can be set without the other.
        /// </summary>
        public Column ActionCategories { get; private set; }
        public Column ActionWords { get; private set; }
        public Column InterestCategories { get; private set; }
        public Column InterestWords { get; private set; }
        public Column AdTag { get; private set; }
        public Column InterestTags { get; private set; }
        /// <summary>
        /// App behavior target, app category and app ids are stored as three separate columns
        /// rather than one combined value.
        /// </summary>
        public Column AppBehaviorTarget { get; private set; }
        public Column AppCategory { get; private set; }
        public Column AppIds { get; private set; }
        /// <summary>
        /// Fan behaviors, categories, accounts and fan counts each get their own column, so each
        /// can be read or left empty on its own.
        /// </summary>
        public Column AwemeFanBehaviors { get; private set; }
        public Column AwemeFanCategories { get; private set; }
        public Column AwemeFanAccounts { get; private set; }
        public Column AwemeFansNumbers { get; private set; }
        /// <summary>
        /// Each of the three filter columns is a separate Column, so each filter can be set or
        /// checked independently of the others.
        /// </summary>
        public Column FilterAwemeAbnormalActive { get; private set; }
        public Column FilterAwemeFansCount { get; private set; }
        public Column FilterOwnAwemeFans { get; private set; }
        public Column SuperiorPopularityType { get; private set; }

        ///<column name="FlowPackage" value="字段">流量包，传入 flow_package_id</column>
        public Column FlowPackage { get; private set; }

        ///<column name="ExcludeFlowPackage" value="字段">隔离的流量包，传入 flow_package_id</column>
        public Column ExcludeFlowPackage { get; private set; }

        ///<column name="Platform" value="字段">平台，枚举值，包括：IOS, ANDROID</column>
        public Column Platform { get; private set; }
        /// <summary>
        /// OS version is held per platform, with one column for Android and one for iOS, next to
        /// the Platform column above.
        /// </summary>
        public Column AndroidOsv { get; private set; }
        public Column IosOsv { get; private set; }
        public Column DeviceType { get; private set; }
        public Column Ac { get; private set; }
        public Column Carrier { get; private set; }

        ///<column name="ActivateType" value="字段">激活方式 枚举值： UNLIMITED，EXCLUDE，INCLUDE</column>
        public Column ActivateType { get; private set; }
        public Column ArticleCategory { get; private set; }
        /// <summary>
        /// DeviceBrand sits beside LaunchPrice below, so brand and price level are stored as two
        /// separate columns.
        /// </summary>
        public Column DeviceBrand { get; private set; }

        ///<column name="LaunchPrice" value="字段">机型价格 枚举值：HIGH, MIDDLE, LOW</column>
        public Column LaunchPrice { get; private set; }

        ///<column name="AutoExtendEnabled" value="字段">line_test，是否开启扩量；当该字段为1时 关闭地域扩展/性别扩展/年龄扩展 项；仅在非重定向时可选</column>
        public Column AutoExtendEnabled { get; private set; }

        ///<column name="AutoExtendTargets" value="字段">扩量方式，枚举值：GENDER-性别扩展 ;REGION-地域扩展 ;AGE-年龄扩展（多个值以英文逗号分隔）当开启扩量功能才允许输入此项</column>
        public Column AutoExtendTargets { get; private set; }
        public Column OwnAwemeNumber { get; private set; }
        public Column BindInfo { get; private set; }
        /// <summary>
        /// HideIfExists is also declared in PlanAudiencePackage, so both tables carry a column with
        /// the same name.
        /// </summary>
        public Column HideIfExists { get; private set; }
        #endregion
    }
}
