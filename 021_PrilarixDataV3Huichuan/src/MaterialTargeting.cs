/*
 * Describes a targeting table as a Table subclass with 27 readonly Column fields, each exposed by
 * a get-only property with an XML summary that repeats its label. Unlike the other tables, every
 * Column here is built with the named arguments literal and multiValueSeparate. literal is null
 * for every field, while multiValueSeparate takes one of three values: null for 11 columns, an
 * empty string for 6 and a semicolon for 10. Instances keep no other state, and reading the
 * properties needs no particular order.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialTargeting : Table
    {
        /// <summary>
        /// Spelling out both named arguments makes each column's separator choice visible where the
        /// field is declared; TargetMd5 passes null for both.
        /// </summary>
        private readonly Column targetMd5 = new Column(nameof(TargetMd5), "定向MD5", literal: null, multiValueSeparate: null);

        private readonly Column objectiveType = new Column(nameof(ObjectiveType), "推广目标", literal: null, multiValueSeparate: null);

        private readonly Column optTarget = new Column(nameof(OptTarget), "优化方式", literal: null, multiValueSeparate: null);

        /// <summary>
        /// Audiences is one of six columns that pass an empty string as multiValueSeparate,
        /// alongside AudienceTargeting, RegionPeople, Interest, Word and Url. That is a different
        /// argument from null, so switching a column between the two changes what Column receives.
        /// </summary>
        private readonly Column audiences = new Column(nameof(Audiences), "通投智选设置", literal: null, multiValueSeparate: "");

        /// <summary>
        /// AudiencesCount and AudiencesExceptCount pass null as the separator even though they sit
        /// beside Audiences, so these three neighbouring columns are not configured alike.
        /// </summary>
        private readonly Column audiencesCount = new Column(nameof(AudiencesCount), "通投智选分类数", literal: null, multiValueSeparate: null);

        private readonly Column audiencesExceptCount = new Column(nameof(AudiencesExceptCount), "通投智选排除分类数", literal: null, multiValueSeparate: null);

        private readonly Column audienceTargeting = new Column(nameof(AudienceTargeting), "通投智选排除意向", literal: null, multiValueSeparate: "");

        private readonly Column regionPeople = new Column(nameof(RegionPeople), "地域_人群", literal: null, multiValueSeparate: "");

        /// <summary>
        /// AllRegion, AllRegionKeyword, Region, RegionKeyword, Gender and Age form a run of six
        /// columns that pass null for both named arguments, the same as the first three fields.
        /// </summary>
        private readonly Column allRegion = new Column(nameof(AllRegion), "全部地域", literal: null, multiValueSeparate: null);

        private readonly Column allRegionKeyword = new Column(nameof(AllRegionKeyword), "全部地域关键字", literal: null, multiValueSeparate: null);

        private readonly Column region = new Column(nameof(Region), "地域", literal: null, multiValueSeparate: null);

        private readonly Column regionKeyword = new Column(nameof(RegionKeyword), "地域关键词", literal: null, multiValueSeparate: null);

        private readonly Column gender = new Column(nameof(Gender), "性别", literal: null, multiValueSeparate: null);

        private readonly Column age = new Column(nameof(Age), "年龄", literal: null, multiValueSeparate: null);

        /// <summary>
        /// Interest, Word and Url, like RegionPeople above, return to the empty-string separator
        /// after the run of null columns.
        /// </summary>
        private readonly Column interest = new Column(nameof(Interest), "兴趣", literal: null, multiValueSeparate: "");

        private readonly Column word = new Column(nameof(Word), "关键词", literal: null, multiValueSeparate: "");

        private readonly Column url = new Column(nameof(Url), "URL定向", literal: null, multiValueSeparate: "");

        /// <summary>
        /// From App to the last field, ten columns in a row pass a semicolon as multiValueSeparate;
        /// no earlier field passes one.
        /// </summary>
        private readonly Column app = new Column(nameof(App), "APP设置", literal: null, multiValueSeparate: ";");

        /// <summary>
        /// The key comes from nameof and reads "Appcategory", while the label is the separate
        /// string 投放时段; Column gets both as given, and neither is derived from the other.
        /// </summary>
        private readonly Column appcategory = new Column(nameof(Appcategory), "投放时段", literal: null, multiValueSeparate: ";");

        private readonly Column networkEnv = new Column(nameof(NetworkEnv), "网络环境", literal: null, multiValueSeparate: ";");

        private readonly Column intelliTargeting = new Column(nameof(IntelliTargeting), "精准定向拓展", literal: null, multiValueSeparate: ";");

        private readonly Column platform = new Column(nameof(Platform), "移动定向", literal: null, multiValueSeparate: ";");

        private readonly Column platformKeyword = new Column(nameof(PlatformKeyword), "移动定向关键词", literal: null, multiValueSeparate: ";");

        private readonly Column convertFilter = new Column(nameof(ConvertFilter), "转化优化", literal: null, multiValueSeparate: ";");

        private readonly Column autoExpand = new Column(nameof(AutoExpand), "定向包AB测试", literal: null, multiValueSeparate: ";");

        private readonly Column autoTargeting = new Column(nameof(AutoTargeting), "智能放量", literal: null, multiValueSeparate: ";");

        /// <summary>
        /// As the last field, umInterest is the last Column built when a MaterialTargeting is
        /// constructed, since field initializers run in declaration order.
        /// </summary>
        private readonly Column umInterest = new Column(nameof(UmInterest), "Um兴趣", literal: null, multiValueSeparate: ";");

        /// <summary>
        /// 定向MD5
        /// </summary>
        public Column TargetMd5
        {
            // Each getter in this class returns the single Column created by its field
            // initializer, so repeated reads of TargetMd5 on one object always yield the same
            // reference.
            get
            {
                return targetMd5;
            }
        }

        /// <summary>
        /// 推广目标
        /// </summary>
        public Column ObjectiveType
        {
            get
            {
                return objectiveType;
            }
        }

        /// <summary>
        /// 优化方式
        /// </summary>
        public Column OptTarget
        {
            get
            {
                return optTarget;
            }
        }

        /// <summary>
        /// 通投智选设置
        /// </summary>
        public Column Audiences
        {
            get
            {
                return audiences;
            }
        }

        /// <summary>
        /// 通投智选分类数
        /// </summary>
        public Column AudiencesCount
        {
            get
            {
                return audiencesCount;
            }
        }

        /// <summary>
        /// 通投智选排除分类数
        /// </summary>
        public Column AudiencesExceptCount
        {
            get
            {
                return audiencesExceptCount;
            }
        }

        /// <summary>
        /// 通投智选排除意向
        /// </summary>
        public Column AudienceTargeting
        {
            get
            {
                return audienceTargeting;
            }
        }

        /// <summary>
        /// 地域_人群
        /// </summary>
        public Column RegionPeople
        {
            get
            {
                return regionPeople;
            }
        }

        /// <summary>
        /// 全部地域
        /// </summary>
        public Column AllRegion
        {
            get
            {
                return allRegion;
            }
        }

        /// <summary>
        /// 全部地域关键字
        /// </summary>
        public Column AllRegionKeyword
        {
            get
            {
                return allRegionKeyword;
            }
        }

        /// <summary>
        /// 地域
        /// </summary>
        public Column Region
        {
            get
            {
                return region;
            }
        }

        /// <summary>
        /// 地域关键词
        /// </summary>
        public Column RegionKeyword
        {
            get
            {
                return regionKeyword;
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public Column Gender
        {
            get
            {
                return gender;
            }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        public Column Age
        {
            get
            {
                return age;
            }
        }

        /// <summary>
        /// 兴趣
        /// </summary>
        public Column Interest
        {
            get
            {
                return interest;
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public Column Word
        {
            get
            {
                return word;
            }
        }

        /// <summary>
        /// URL定向
        /// </summary>
        public Column Url
        {
            get
            {
                return url;
            }
        }

        /// <summary>
        /// APP设置
        /// </summary>
        public Column App
        {
            get
            {
                return app;
            }
        }

        /// <summary>
        /// 投放时段
        /// </summary>
        public Column Appcategory
        {
            get
            {
                return appcategory;
            }
        }

        /// <summary>
        /// 网络环境
        /// </summary>
        public Column NetworkEnv
        {
            get
            {
                return networkEnv;
            }
        }

        /// <summary>
        /// 精准定向拓展
        /// </summary>
        public Column IntelliTargeting
        {
            get
            {
                return intelliTargeting;
            }
        }

        /// <summary>
        /// 移动定向
        /// </summary>
        public Column Platform
        {
            get
            {
                return platform;
            }
        }

        /// <summary>
        /// 移动定向关键词
        /// </summary>
        public Column PlatformKeyword
        {
            get
            {
                return platformKeyword;
            }
        }

        /// <summary>
        /// 转化优化
        /// </summary>
        public Column ConvertFilter
        {
            get
            {
                return convertFilter;
            }
        }

        /// <summary>
        /// 定向包AB测试
        /// </summary>
        public Column AutoExpand
        {
            get
            {
                return autoExpand;
            }
        }

        /// <summary>
        /// 智能放量
        /// </summary>
        public Column AutoTargeting
        {
            get
            {
                return autoTargeting;
            }
        }

        /// <summary>
        /// Um兴趣
        /// </summary>
        public Column UmInterest
        {
            get
            {
                // Different MaterialTargeting instances each build their own Column objects, so
                // UmInterest on two instances returns two distinct references.
                return umInterest;
            }
        }
    }
}
