using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 受众基础定向
    /// </summary>
    public class Target
    {
        /// <summary>
        /// 地域
        /// 类型：地域code（通过adTarget获取）
        /// 示例：[110000]
        /// </summary>
        public long[] region { get; set; }
        /// <summary>
        /// 年龄 (min-max)
        /// 类型：Object
        /// </summary>
        public Age age { get; set; }

        /// <summary>
        /// 年龄范围
        /// 类型： Array[数字]
        /// 示例值：[27,28,29,35,36,64,65,66] 含义：27-29岁可选,35-64岁可选,65-66岁可选
        /// </summary>
        public int[] agesRange { get; set; }

        /// <summary>
        /// 性别
        /// 类型：数字 取值范围：0-不限，1-男，2-女
        /// </summary>
        public int? gender { get; set; }

        /// <summary>
        /// 平台
        /// 类型：数字
        /// 取值范围：3-Android，4-ios，5-Android+IOS
        /// </summary>
        public int? platformOs { get; set; }

        /// <summary>
        /// 安卓操作系统
        /// 类型：数字
        /// 取值范围：1-Android4以上，2-Android5以上，3-Android6以上，4-Android7以上，5-Android8以上，11-Android9以上，6-Android不限
        /// </summary>
        public int? androidOsv { get; set; }

        /// <summary>
        /// IOS操作系统
        /// 类型：数字
        /// 取值范围：7-iOS9.0以上，8-iOS10.0以上，9-IOS11.0以上，10-iOS不限，12-IOS12.0以上
        /// </summary>
        public int? iosOsv { get; set; }

        /// <summary>
        /// 网络
        /// 类型：数字
        /// 取值范围：0-不限，1-WIFI，2-4G，9-3G
        /// </summary>
        public int? network { get; set; }

        /// <summary>
        /// 设备品牌
        /// 类型：Array[数字]
        /// 取值含义：1-三星， 2-华为， 3-中兴， 4-VIVO， 5-OPPO， 6-魅族， 7-联想， 8-小米， 9-努比亚， 10-3Q， 11-酷派， 12-谷歌， 13-索尼， 14-HTC，15-Nokia， 16-LG， 17-美科星， 18-朵唯， 19-欧博信， 20-海信， 21-iPhone， 22-摩托罗拉， 23-康佳， 24-品胜， 25-天语，26-飞图， 27-语信， 28-夏新 ，29-大可乐， 30-百加得， 31-纽曼，32-金立，33-中国移动， 34-西米， 35-邦华，36-长虹， 37-BLU， 38-聆韵， 39-蓝魔，40-金米， 41-斐讯，42-Lovme， 43-MIUI，44-酷比， 45-苹果， 46-索尼爱立信， 47-TCL， 48-360， 49-Amazon， 50-酷管， 51-吉比特， 52-先锋， 53-天地，54-E人E本， 55-vernee， 56-易派， 57-贝壳神州，58-wnpfc， 59-国美， 60-元隆，61-多米想享， 62-夏普
        /// </summary>
        public int[] deviceBrand { get; set; }

        /// <summary>
        /// 设备价格
        /// 类型：Array[数字]
        /// 取值含义：1：0-1000元，2：1000-2000元，3：2000-3000元，4：3000-4000元，5：4000-5000元，6：5000元以上
        /// </summary>
        public int[] devicePrice { get; set; }

        /// <summary>
        /// 商业兴趣分类
        /// 类型：数字
        /// 取值范围：2-行业，3-手机应用，4-app分类，5-应用商店推荐应用，6-自定义app人群包
        /// </summary>
        public int? businessInterestType { get; set; }

        /// <summary>
        /// 商业兴趣
        /// 类型：Array[数字]
        /// 取值逻辑：行业、手机应用、app分类、应用商店推荐应用type值用第一个定向字段businessInterestType表示，自定义app人群包type值=6，第二个定向字段businessInterest表示type对应具体的id。
        /// </summary>
        public long[] businessInterest { get; set; }
        /// <summary>
        /// 粉丝达人
        /// 类型：Array[数字]
        /// </summary>
        public long[] fansStar { get; set; }

        /// <summary>
        /// 媒体内容类别
        /// 类型：Array[数字]
        /// </summary>
        public long[] interestVideo { get; set; }

        /// <summary>
        /// app行为定向 ==  行业分类 --该参数名称 行业分类
        /// app行为定向，通过 工具-资源库-媒体内容类别 接口获取id
        /// 示例：[110,203]
        /// </summary>
        public long[] appInterest
        {
            get;
            set;
        }

        /// <summary>
        /// app定向
        /// 类型：Array[数字]
        /// 示例：[21,23]
        /// </summary>
        public long[] appIds
        {
            get;
            set;
        }

        /// <summary>
        /// 自定义人群定向
        /// 类型：Array[数字]
        /// 示例：[87]
        /// </summary>
        public long[] population { get; set; }

        /// <summary>
        /// 排除人群
        /// 类型：Array[数字]
        /// 示例：[88]
        /// </summary>
        public long[] excludePopulation { get; set; }

        /// <summary>
        /// 付费人群
        /// 类型：Array[数字]
        /// </summary>
        public long[] paidAudience { get; set; }

        /// <summary>
        /// Nullable object, so leaving it null omits smart expansion entirely. Once an instance is
        /// created, every IntelliExtend field is a plain int and goes out as 0 when not set; for
        /// the no*Break fields 0 means the targeting may not be broken.
        /// </summary>
        public IntelliExtend intelliExtend { get; set; }


        /// <summary>
        /// vl   人群   安装 定向
        /// </summary>
        public int? filterConvertedLevel { get; set; }
    }
    /// <summary>
    /// 定向扩展
    /// </summary>
    public class IntelliExtend
    {
        /// <summary>
        /// 类型：数字
        /// 取值范围：1-智能定向开启（仅对CPC有效，可扩大推广受众范围，按转化类的出价计费）,2-智能定向关闭（默认智能定向关，按自定义定向计费）
        /// </summary>
        public int isOpen { get; set; }

        /// <summary>
        /// 年龄
        /// 类型：数字
        /// 取值范围：0-不允许突破年龄定向，1-允许突破年龄定向（不允许突破的年龄定向为"18~23岁","24~30岁"）
        /// </summary>
        public int noAgeBreak { get; set; }

        /// <summary>
        /// 性别
        /// 类型：数字
        /// 取值范围：0-不允许突破性别定向，1-允许突破性别定向
        /// </summary>
        public int noGenderBreak { get; set; }

        /// <summary>
        /// 地域
        /// 类型：数字
        /// 取值范围：0-不允许突破地域定向，1-允许突破地域定向
        /// </summary>
        public int noAreaBreak { get; set; }
    }




    /// <summary>
    /// 年龄
    /// </summary>
    public class Age
    {
        /// <summary>
        /// Both bounds are nullable, so either end can be left open, and a null bound is distinct
        /// from 0. The shown code neither checks that min is no greater than max nor keeps this
        /// object in step with agesRange.
        /// </summary>
        public int? min { get; set; }
        /// <summary>
        /// Set max together with min where both ends matter; nothing here ties the two values to
        /// each other.
        /// </summary>
        public int? max { get; set; }
    }


    /// <summary>
    /// 杂项属性
    /// </summary>
    public class DiverseData
    {
        /// <summary>
        /// 广告来源应用名称
        /// </summary>
        public string appName { get; set; }

        /// <summary>
        /// 提交创意时返回“ad_data.packages”中的包名值
        /// </summary>
        public string appPackageName { get; set; }

        /// <summary>
        /// 广告来源应用操作系统类型
        /// </summary>
        public int deviceOsType { get; set; }
    }
    /// <summary>
    /// 图片、卡片个性化文案
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// 描述（安卓必传），支持2-55个字，超过句号结构
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 行动按钮文案，仅支持：立即下载，在线预约，立即分享，在线订餐，获取报价，在线购票，2-6字符
        /// </summary>
        public string actionBarText { get; set; }
    }
    /// <summary>
    /// 基础、卡片模板环节素材
    /// </summary>
    public class ProgrammedCreativeMaterial
    {
        /// <summary>
        /// 物料信息（广告图、贴纸图）
        /// </summary>
        public Materials[] materials { get; set; }

        /// <summary>
        /// 贴纸样式ids列表
        /// </summary>
        public int[] stickerStyleIds { get; set; }

        /// <summary>
        /// 描述文案symbols
        /// </summary>
        public string[] descriptionTitles { get; set; }

        /// <summary>
        /// 贴纸文案symbols
        /// </summary>
        public string[] stickerTitles { get; set; }
    }

    /// <summary>
    /// 素材对象
    /// </summary>
    public class Materials
    {
        /// <summary>
        /// 图片素材，暂时只能传一张
        /// </summary>
        public string photoId { get; set; }

        /// <summary>
        /// 素材类型，1是广告图，2是贴纸器
        /// </summary>
        public int creativeMaterialType { get; set; }

        public string[] imageTokens { get; set; }
    }
    /// <summary>
    /// 程序化创意-偏好
    /// </summary>
    public class IntentTag {

        /// <summary>
        /// IT桔子属性字段名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// IT桔子属性字段所属行业
        /// </summary>
        public string industry { get; set; }
    }
}
