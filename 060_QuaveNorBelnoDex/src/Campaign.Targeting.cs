using System;
using System.Linq;

namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// 创建计划请求
    /// </summary>
    public partial class Campaign
    {
        /// <summary>
        /// Marked Serializable, and property names are kept in the platform's own casing, so
        /// renaming a property changes the name the platform receives.
        /// </summary>
        [Serializable]
        public class Targeting
        {
            /// <summary>
            /// Backing store for word. It stays null until word is assigned, and while it is null
            /// the getter derives its result from words.
            /// </summary>
            private string[] _word;

            /// <summary>
            /// 是否开启地域绑定（0-关闭；1-开启）。
            /// 开启则需填寫regionKeyword
            /// </summary>
            public int? allRegionKeyword { get; set; }

            /// <summary>
            /// 绑定375类地域词包(较为精确的定位方式) allRegionKeyword为1时需要设置
            /// </summary>
            public int[] regionKeyword { get; set; }

            /// <summary>
            /// 蛇口模型的投放定向，和前端的逻辑一致
            /// 流量类型和规避方式（多选）
            ///network环境（wifi|4g|unknown），       所有网络中注意要加unknown
            ///network环境描述（包含了运营商等信息）
            ///不送或送空 = 全部
            /// </summary>
            public string platformKeyword { get; set; }

            /// <summary>
            /// 定向套餐ID，没有默认传null
            /// </summary>
            public long? targetingPackageId { get; set; }

            /// <summary>
            /// 群体类型定向（多选）
            /// </summary>
            public AudienceType[] audiences { get; set; }

            /// <summary>
            /// 人群包|DMP人群包形式组合ID|DMP as_rules单标签,多个标签使用,分割
            /// </summary>
            public string audienceTargeting { get; set; }

            /// <summary>
            /// 是否开启地域定向（0-关闭；1-开启），
            /// 开启则需要填寫regionPeople，region
            /// </summary>
            public int? allRegion { get; set; }

            /// <summary>
            /// 定向人群范围(新地域规范定向,传用户定向地域3元下沉包,类似“红内蒙内古内呼和浩特~红内蒙内古内鄂尔多斯红黑龙黑龙江哈尔滨”) allRegion为1时需要设置
            /// </summary>
            public string regionPeople { get; set; }

            /// <summary>
            /// 定向地域到城市（firstLevel单选或多选）
            /// </summary>
            public int[] region { get; set; }

            /// <summary>
            /// 性别定向，有以下可选值：
            /// （全部性别请务必填入all，可以使程序添加白名单，否则流量会比较少）
            /// all-全部,male-男,female-女
            /// </summary>
            public string gender { get; set; }

            /// <summary>
            /// 年龄定向，有以下可选值：
            /// all-全部,$2_$5-20到25岁,$6_$11-26到35岁,$12_$16-36到45岁,$17_$24-46岁以上
            /// </summary>
            public string age { get; set; }

            /// <summary>
            /// 兴趣定向，参数含义如下：（获取方式见获取兴趣分类章节）
            /// </summary>
            public int[] interest { get; set; }

            /// <summary>
            /// 关键词定向
            /// </summary>
            public string[] word
            {
                // An explicitly assigned array always wins, even an empty one: assigning new
                // string[0] returns that empty array and hides words. Only a null _word lets the
                // getter fall back to words.
                get
                {
                    if (_word != null)
                    {
                        return _word;
                    }
                    // A null or empty words array gives null, not an empty array, so callers and
                    // serializers see the same value as when nothing was set.
                    if (words != null && words.Length != 0)
                    {
                        // The fallback builds a new array from each Word's text on every read, so
                        // changes made to the returned array are not kept and do not touch words.
                        // Assign word to store a list. A null entry in words throws here.
                        return words.Select(w => w.word).ToArray();
                    }
                    return null;
                }
                // Assigning null clears the explicit list and brings the fallback from words back
                // into effect.
                set { _word = value; }
            }

            /// <summary>
            /// Source for word only while no explicit list has been assigned. For example, words
            /// holding three Word objects and no assignment to word makes word return those three
            /// texts in the same order.
            /// </summary>
            public Word[] words { get; set; }

            /// <summary>
            /// 应用定向，参数含义如下：
            /// </summary>
            public string[] app { get; set; }

            /// <summary>
            /// Numeric category ids. PackageTargeting carries the same field as strings, so values
            /// need converting when copied between the two types.
            /// </summary>
            public long[] appcategory { get; set; }

            /// <summary>
            /// 网络环境定向，参数含义如下：
            /// （all-全部，unknown-未知，wifi-WIFI网络，4G-4G，3G-3G，2G-2G）
            /// </summary>
            public string networkEnv { get; set; }

            /// <summary>
            /// （0-不启用，1-开启投放过滤模型，2-开启转化率过滤模）
            /// </summary>
            public int? intelliTargeting { get; set; }

            /// <summary>
            /// 设备类型定向，参数含义如下：
            /// </summary>
            public string platform { get; set; }

            /// <summary>
            /// 转化过滤比例设置，0-100间的整数，单位（%）。
            /// 当IntelliTargeting = 2 时必填。转化率模型下必填。
            /// </summary>
            public int? convertFilter { get; set; }

            /// <summary>
            /// 自动定向开关（1：选中；0：不选）
            /// </summary>
            public int? autoTargeting { get; set; }

            /// <summary>
            /// 访客定向开关（1|0，设置为1时可使manualTargeting自定义定向生效，否则为全部访客）
            /// </summary>
            public int? manualTargeting { get; set; }

            /// <summary>
            /// No format is enforced here. PackageTargeting carries URL rules as structured TUrl
            /// objects instead.
            /// </summary>
            public string[] url { get; set; }

            /// <summary>
            /// 是否开启智能扩量开关（0：关闭 1：开启）
            /// </summary>
            public int? autoExpand { get; set; }

            /// <summary>
            /// 厂商兴趣
            /// </summary>
            public long[] umInterest { get; set; }
        }

        /// <summary>
        /// 定向套餐中的定向信息
        /// </summary>
        public partial class PackageTargeting
        {
            private string ageValue;

            private string manualTargetingValue;

            /// <summary>
            /// 年龄定向 (read into Targeting.age)
            /// </summary>
            public string age { get => ageValue; set { ageValue = value; } }

            /// <summary>
            /// 访客定向开关 (1|0; read into Targeting.manualTargeting)
            /// </summary>
            public string manual_targeting { get => manualTargetingValue; set { manualTargetingValue = value; } }

            /// <summary>
            /// 性别定向，有以下可选值:
            /// （全部性别请务必填入all，可以使程序添加白名单，否则流量会比较少）
            /// all - 全部, male-男, female-女
            /// </summary>
            public string gender { get; set; }

            /// <summary>
            /// 流量类型和规避方式（多选）
            ///network环境（wifi|4g|unknown），       所有网络中注意要加unknown
            ///network环境描述（包含了运营商等信息）
            ///不送或送空 = 全部
            /// </summary>
            public string network_env { get; set; }

            /// <summary>
            /// 定向地域关键词（多选）
            /// </summary>
            public string platform_keyword { get; set; }

            /// <summary>
            /// 是否过滤已安装app用户（0-关闭，1-开启）
            /// </summary>
            public string installed_filter { get; set; }

            /// <summary>
            /// 转化过滤比例设置，0-100间的整数，单位（%）。
            /// 当IntelliTargeting = 2 时必填。
            /// </summary>
            public int convert_filter { get; set; }

            /// <summary>
            /// Free-form string. Unlike Targeting, convert_filter, auto_expand and
            /// intelli_targeting here are non-nullable ints, so an unset value is sent as 0 rather
            /// than left out.
            /// </summary>
            public string platform { get; set; }

            /// <summary>
	        /// 定向URL，JSON格式的字符串,参数同手百Hybrid投放中的URL定向，
            ///（格式：[{"type": 1,"matchType": 1, "pattern": "..."},
            ///      {"type": 1,"matchType": 0, "pattern": "..."}]）
            /// </summary>
            public TUrl[] urls { get; set; }

            /// <summary>
            /// 兴趣定向，"10-17171"类似格式，具体可参数含义如下：
            /// （获取方式见获取兴趣分类章节）
            /// </summary>
            public string[] interest { get; set; }

            /// <summary>
            /// 群体类型定向（多选）
            ///
            /// 公共群体定向（多选）
            ///
            ///新锐RE：相似人群，较高性价比
            ///回头HT：定向过去30天广告曝光用户，适合促活、召回
            ///增量ZL：定向DSP的暴露用户，配合定向包使用，针对性拉新
            ///Cookie簇CC：针对Cookie，聚类定向，较高性价比
            ///活跃HY：定向过去7天都有访问的用户，忠诚度较高
            ///LTV ： 高价值受众，由百度自研的高价值受众预测
            ///相似SX：人群包相似放量，定向性价比最高且兼顾精准性
            /// </summary>
            public AudienceType[] audiences { get; set; }

            /// <summary>
            /// 手百定向地域关键词
            /// </summary>
            public string all_region_keyword { get; set; }

            /// <summary>
            /// 是否开启智能扩量开关（0：关闭，1：开启）
            /// </summary>
            public int auto_expand { get; set; }

            /// <summary>
            /// 预留字段-厂商兴趣
            /// </summary>
            public string[] um_interest { get; set; }

            /// <summary>
            /// 用户自定义定向ID
            /// </summary>
            public string[] region_keyword { get; set; }

            /// <summary>
            /// 定向人群应用包
            /// </summary>
            public string[] app { get; set; }

            /// <summary>
            /// 应用定向，应用分类，一级行业分类标签，行业分类id(chidori)
            /// </summary>
            public string[] appcategory { get; set; }

            /// <summary>
            /// 定向人群关注微头条
            /// </summary>
            public string[] business { get; set; }

            /// <summary>
            /// 关键词定向
            /// </summary>
            public Word[] words { get; set; }

            /// <summary>
            ///// “云用户组”定向(分隔符为三垧~) 不建议使用
            /// </summary>
            public string region_people { get; set; }

            /// <summary>
            /// 智能定向（创意扩量-1|优先跑量-2）
            /// </summary>
            public int intelli_targeting { get; set; }

            /// <summary>
            ///定向人群  访客|精确定向，意图地域|地域定向
            /// </summary>
            public string user_targeting { get; set; }

            /// <summary>
            ///是否默认访客精确定向，应用意图地域，0|1
            /// </summary>
            public string use_intent_locate { get; set; }

            /// <summary>
            ///人群包|DMP人群包形式组合ID|DMP as_rules单标签,多个标签使用,分割
            /// </summary>
            public string audience_targeting { get; set; }

            /// <summary>
            ///定向地域   0|1
            /// </summary>
            public string all_region { get; set; }

            /// <summary>
            /// 定向地域到375类地域词包
            /// </summary>
            public int[] region { get; set; }
        }
    }
}
