/*
 * Extends the AdapterMaterial adapters to many more API results. These cover DMP custom audiences
 * and data sources, interest and keyword lookups, aweme category and author search, and flow
 * packages with their report rows. They also cover the account avatar, account search, DPA
 * catalogue data and cloud-component packages. Each class wraps one Api.ToolsService,
 * Api.DmpService or Api.AdvertiserService object and reads it through getters. The getters convert
 * status names with EnumHelper.Parse, numeric codes with casts, dates with MyConvert.ToDateTime
 * and text ids with MyConvert.ToLong. ToModel builds the QuaveNor.Model counterpart, nested lists
 * go through To* helpers, and only AdapterCustomAudience has a ToReq.
 */
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ToolsService;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static QuaveNor.Toutiao.Api.ToolsService.ToolsEstimateAudienceReq;
using QuaveNor.Toutiao.Model;
using static QuaveNor.Toutiao.Api.DmpService;
using Prilarix.Common;

namespace QuaveNor.Toutiao.Adapter
{
    using InterestTagsWord = QuaveNor.Model.InterestTagsWord;
    public partial class AdapterMaterial
    {
        #region 人群包

        /// <summary>
        /// 人群包
        /// </summary>
        public class AdapterCustomAudience : BasicAdapterToutiao<Api.DmpService.CustomAudience>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.CustomAudience>
        {
            /// <summary>
            /// Wraps a DMP custom audience. Enum-like fields are converted in two ways: names
            /// through EnumHelper.Parse and numeric codes through direct casts.
            /// </summary>
            public AdapterCustomAudience(Api.DmpService.CustomAudience value) : base(value) { }

            /// <summary>
            /// 人群ID
            /// </summary>
            public long CustomAudienceId
            {
                // CustomAudienceId is a non-nullable long, while most other fields here keep the
                // API's nullable types.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.custom_audience_id; }
            }

            /// <summary>
            /// 人群包名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 是否已删除：0未删除1已删除
            /// </summary>
            public int? Isdel
            {
                // Isdel is passed through as the API's int? flag and is not turned into a bool.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.isdel; }
            }

            /// <summary>
            /// 数据来源ID
            /// </summary>
            public string DataSourceId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.data_source_id; }
            }

            /// <summary>
            /// 数据来源类型
            /// </summary>
            public ESource? Source
            {
                // The source string is parsed into the nullable ESource? on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<ESource>(Value.source); }
            }

            /// <summary>
            /// 人群包状态： 1: 计算完成, 可正常投放 0: 正在计算
            /// </summary>
            public ESourceOfCrowdPack? Status
            {
                // status is cast straight to ESourceOfCrowdPack?, so the API's number is kept as
                // is. For example, a status of 1 becomes the member whose value is 1, even when no
                // member has that value, and a null status stays null.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (ESourceOfCrowdPack?)Value.status; }
            }

            /// <summary>
            /// 投放状态 “EXCLUDED” ：不能应用于投放“PROCESSING” ：处理中“ENABLED” ：可应用于投放
            /// </summary>
            public EDeliveryStatus? DeliveryStatus
            {
                // delivery_status is parsed by name, unlike Status and PushStatus, which are
                // numeric casts.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EDeliveryStatus>(Value.delivery_status); }
            }

            /// <summary>
            /// 覆盖用户量，筛选后的用户数量，忽略重复账号
            /// </summary>
            public long? CoverNum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cover_num; }
            }

            /// <summary>
            /// 算法人群包创建时提交的用户量
            /// </summary>
            public long? UploadNum
            {
                // UploadNum and CoverNum are separate counts and both stay nullable.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.upload_num; }
            }

            /// <summary>
            /// tag类产生的人群包，创建时提交的优化标签
            /// </summary>
            public string Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.tag; }
            }

            /// <summary>
            /// 人群包生效状态，PUSH_SUCC：生效中
            /// </summary>
            public EPushStatus? PushStatus
            {
                // push_status is cast to EPushStatus? in the same way as Status, keeping the
                // numeric code.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (EPushStatus?)Value.push_status; }
            }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime? CreateTime
            {
                // create_time and modify_time go through MyConvert.ToDateTime and are exposed as
                // DateTime?.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime? ModifyTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.modify_time); }
            }

            /// <summary>
            /// 生效类型
            /// </summary>
            public string ThirdPartyInfo
            {
                // third_party_info is a string passed through unchanged.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.third_party_info; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.CustomAudience ToModel()
            {
                // All fourteen getters are copied in one pass, so enum parsing, casts and date
                // conversion happen here once per ToModel call.
                return new QuaveNor.Model.CustomAudience()
                {
                    CustomAudienceId = CustomAudienceId,
                    Name = Name,
                    Isdel = Isdel,
                    DataSourceId = DataSourceId,
                    Source = Source,
                    Status = Status,
                    DeliveryStatus = DeliveryStatus,
                    CoverNum = CoverNum,
                    UploadNum = UploadNum,
                    Tag = Tag,
                    PushStatus = PushStatus,
                    CreateTime = CreateTime,
                    ModifyTime = ModifyTime,
                    ThirdPartyInfo = ThirdPartyInfo
                };
            }

            /// <summary>
            /// 根据智客帐号规则创建人群包
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DmpDataCustomAudienceRuleReq ToReq(QuaveNor.Model.DmpDataCustomAudienceRule model)
            {
                // Builds a DmpDataCustomAudienceRuleReq. GetDmpDataCustomAudienceRule converts
                // Profiles only when they are present; otherwise profiles stays null. ProfileType
                // is sent in its ToString form, and IsPublishAuto is passed on unchanged, null
                // included.
                return new DmpDataCustomAudienceRuleReq()
                {
                    advertiser_id = model.AccountId,
                    name = model.Name,
                    profiles = model.Profiles != null ? GetDmpDataCustomAudienceRule(model.Profiles) : null,
                    tag = model.Tag,
                    profile_type = model.ProfileType.ToString(),
                    is_publish_auto = model.IsPublishAuto ?? null
                };
            }
        }
        #endregion

        #region 智客数据源

        /// <summary>
        /// 智客数据源读取内容
        /// </summary>
        public class AdapterSource : BasicAdapterToutiao<Api.DmpService.DmpDataSourceReadItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DmpDataSourceReadItem>
        {
            /// <summary>
            /// Wraps one DMP data source read item and maps it into the model of the same name.
            /// </summary>
            public AdapterSource(Api.DmpService.DmpDataSourceReadItem value) : base(value) { }


            #region 智客数据源详情

            /// <summary>
            /// 数据源标识
            /// </summary>
            public string DataSourceId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.data_source_id; }
            }

            /// <summary>
            /// 数据源名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 数据源描述
            /// </summary>
            public string Description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.description; }
            }

            /// <summary>
            /// 数据源状态，0显示中，1已软删除
            /// </summary>
            public int? Status
            {
                // Status is an int? code copied as is, not an enum.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            /// <summary>
            /// 唯一用户数
            /// </summary>
            public long? CoverNum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cover_num; }
            }

            /// <summary>
            /// 上传用户数
            /// </summary>
            public long? UploadNum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.upload_num; }
            }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime? CreateTime
            {
                // create_time, modify_time and lastest_published_time are returned as they are,
                // with no MyConvert step, so the API type already holds values assignable to
                // DateTime?.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.create_time; }
            }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime? ModifyTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.modify_time; }
            }

            /// <summary>
            /// 最新发布变更历史ID索引
            /// </summary>
            public long? LastestPublishedChangeLogId
            {
                // The change-log id is a nullable long passed through unchanged.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.lastest_published_change_log_id; }
            }

            /// <summary>
            /// 最新数据发布时间
            /// </summary>
            public DateTime? LastestPublishedTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.lastest_published_time; }
            }

            /// <summary>
            /// key为变更记录标识id，value为ChangeLogDetail
            /// </summary>
            public List<QuaveNor.Model.ChangeLog> ChangeLogs
            {
                // ToChangeLog converts change_logs into a list of QuaveNor.Model.ChangeLog on each
                // read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToChangeLog(Value.change_logs); }
            }

            /// <summary>
            /// 默认值
            /// </summary>
            public QuaveNor.Model.Audience DefaultAudience
            {
                // ToAudience converts the default audience block into QuaveNor.Model.Audience.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToAudience(Value.default_audience); }
            }

            /// <summary>
            /// 数据源类型
            /// </summary>
            public EDataSourceType DataSourceType
            {
                // data_source_type is parsed to a non-nullable EDataSourceType.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EDataSourceType>(Value.data_source_type); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DmpDataSourceReadItem ToModel()
            {
                // Every getter is copied once, so the collection and nested-object conversions run
                // here, each once per call.
                return new QuaveNor.Model.DmpDataSourceReadItem()
                {
                    ChangeLogs = ChangeLogs,
                    CoverNum = CoverNum,
                    CreateTime = CreateTime,
                    DataSourceId = DataSourceId,
                    DataSourceType = DataSourceType,
                    DefaultAudience = DefaultAudience,
                    Description = Description,
                    ModifyTime = ModifyTime,
                    Name = Name,
                    Status = Status,
                    UploadNum = UploadNum,
                    LastestPublishedChangeLogId = LastestPublishedChangeLogId,
                    LastestPublishedTime = LastestPublishedTime,
                };
            }

            #endregion 智客数据源详情
        }
        #endregion

        /// <summary>
        /// 获取Id2word行为兴趣搜索栏
        /// </summary>
        public class AdapterToolsInterest : BasicAdapterToutiao<Api.ToolsService.ToolsInterestActionCategoryRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsInterestActionCategory>
        {
            /// <summary>
            /// Wraps one node of the interest and action category tree. Children has the same model
            /// type as ToModel's result, so the model nests as deep as ToChildren builds it.
            /// </summary>
            public AdapterToolsInterest(Api.ToolsService.ToolsInterestActionCategoryRsp value) : base(value) { }

            public long Id
            {
                // The API id arrives as text and is converted with MyConvert.ToLong, with 0L given
                // as the default argument.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToLong(Value.id, 0L); }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// Num is kept as a string, as the API sends it, and is not converted to a number.
            /// </summary>
            public string Num
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.num; }
            }

            public List<ToolsInterestActionCategory> Children
            {
                // ToChildren converts the child nodes on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToChildren(Value.children); }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsInterestActionCategory ToModel()
            {
                // The node's own fields and its converted children are combined into one model
                // node.
                return new ToolsInterestActionCategory()
                {
                    Id = this.Id,
                    Name = this.Name,
                    Num = this.Num,
                    Children = this.Children
                };
            }
        }

        /// <summary>
        /// 获取ID2WORD行为兴趣
        /// </summary>
        public class AdapterToolsActionId2word : BasicAdapterToutiao<Api.ToolsService.ToolsInterestActionId2wordRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsInterestActionId2wordInfo>
        {
            /// <summary>
            /// Wraps the Id2word lookup result. ToCategorie and ToKeyWords convert the categories
            /// and keywords separately.
            /// </summary>
            public AdapterToolsActionId2word(Api.ToolsService.ToolsInterestActionId2wordRsp value) : base(value) { }

            public List<QuaveNor.Model.Categorie> Categories
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCategorie(Value.categories); }
            }

            public List<QuaveNor.Model.Keywrod> Keywords
            {
                // The keyword list is converted independently of the categories, so either can be
                // filled while the other is empty.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToKeyWords(Value.keywords); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsInterestActionId2wordInfo ToModel()
            {
                // The two lists are read once each and stored side by side.
                return new ToolsInterestActionId2wordInfo()
                {
                    Categories = this.Categories,
                    Keywords = this.Keywords
                };
            }
        }

        /// <summary>
        /// 获取ID2WORD行为兴趣（关键词）
        /// </summary>
        public class AdapterToolsInterestKeyword : BasicAdapterToutiao<Api.ToolsService.Keywrod>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.Keywrod>
        {
            /// <summary>
            /// Single keyword entry. Its id is text converted with MyConvert.ToLong and the same 0L
            /// default as AdapterToolsInterest.
            /// </summary>
            public AdapterToolsInterestKeyword(Api.ToolsService.Keywrod value) : base(value) { }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            public string Num
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.num; }
            }

            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToLong(Value.id, 0L); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.Keywrod ToModel()
            {
                // Num and Name are copied as strings, and Id is the converted long.
                return new QuaveNor.Model.Keywrod()
                {
                    Num = this.Num,
                    Name = this.Name,
                    Id = this.Id
                };
            }
        }

        /// <summary>
        /// 查询标签树
        /// </summary>
        public class AdapterToolsTagsSelect : BasicAdapterToutiao<Api.ToolsService.InterestTagsItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.InterestTagsInfo>
        {
            /// <summary>
            /// Interest tag group. Id is already a long here. ToInterestTagsWord maps the words
            /// into QuaveNor.Model.InterestTagsWord through the alias declared at the top of this
            /// namespace.
            /// </summary>
            public AdapterToolsTagsSelect(Api.ToolsService.InterestTagsItem value) : base(value) { }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            public List<InterestTagsWord> Words
            {
                // ToInterestTagsWord runs on each read of Words.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToInterestTagsWord(Value.words); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public InterestTagsInfo ToModel()
            {
                return new InterestTagsInfo()
                {
                    Words = this.Words,
                    Name = this.Name,
                    Id = this.Id
                };
            }
        }


        /// <summary>
        /// 抖音类目与达人搜索
        /// </summary>
        public class AdapterAwemeInfoSearch : BasicAdapterToutiao<Api.ToolsService.ToolsAwemeInfoSearchItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAwemeInfoSearchItem>
        {
            /// <summary>
            /// Aweme search result holding two lists: categories converted by ToCategories and
            /// authors converted by ToAuthor.
            /// </summary>
            public AdapterAwemeInfoSearch(Api.ToolsService.ToolsAwemeInfoSearchItem value) : base(value) { }

            public List<QuaveNor.Model.Categories> Categories
            {
                // AdapterCategories uses ToCategories for its children as well, so both levels
                // come out as QuaveNor.Model.Categories.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCategories(Value.categories); }
            }

            public List<QuaveNor.Model.Author> Authors
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToAuthor(Value.authors); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsAwemeInfoSearchItem ToModel()
            {
                return new QuaveNor.Model.ToolsAwemeInfoSearchItem()
                {
                    Categories = this.Categories,
                    Authors = this.Authors
                };
            }
        }

        /// <summary>
        /// 相似作者搜索
        /// </summary>
        public class AdapterSimilarAuthorSearchAd : BasicAdapterToutiao<Api.ToolsService.Author>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.Author>
        {
            /// <summary>
            /// Similar-author result. It maps Api.ToolsService.Author into QuaveNor.Model.Author
            /// with the same seven fields as AdapterAuthor.
            /// </summary>
            public AdapterSimilarAuthorSearchAd(Api.ToolsService.Author value) : base(value) { }


            public string AuthorName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.author_name; }
            }

            /// <summary>
            /// Fan and cover counts are strings as supplied, not numbers.
            /// </summary>
            public string TotalFansNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.total_fans_num_str; }
            }

            public string CoverNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cover_num_str; }
            }

            /// <summary>
            /// LabelId is the only numeric field of the author.
            /// </summary>
            public long LabelId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.label_id; }
            }

            public string AwemeId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.aweme_id; }
            }

            public string Avatar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.avatar; }
            }

            public string CategoryName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.category_name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.Author ToModel()
            {
                // A straight copy of the seven getters; no field is parsed or converted.
                return new QuaveNor.Model.Author()
                {
                    AuthorName = AuthorName,
                    TotalFansNumStr = TotalFansNumStr,
                    CoverNumStr = CoverNumStr,
                    LabelId = LabelId,
                    AwemeId = AwemeId,
                    Avatar = Avatar,
                    CategoryName = CategoryName
                };
            }
        }

        /// <summary>
        /// 类目
        /// </summary>
        public class AdapterCategories : BasicAdapterToutiao<Api.ToolsService.Categorie>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.Categories>
        {
            /// <summary>
            /// Category node. ToCategories converts its children, so a category's subtree is built
            /// from Value.children.
            /// </summary>
            public AdapterCategories(Api.ToolsService.Categorie value) : base(value) { }

            public List<QuaveNor.Model.Categories> Children
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToCategories(Value.children); }
            }

            public long Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            public string CoverNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cover_num_str; }
            }

            public string FansNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.fans_num_str; }
            }

            /// <summary>
            /// Named Values because Value already refers to the wrapped API object from the base.
            /// ToModel stores it back under the model's Value.
            /// </summary>
            public string Values
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.value; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.Categories ToModel()
            {
                // Children are converted here once, along with the scalar fields of the node.
                return new QuaveNor.Model.Categories()
                {
                    Id = this.Id,
                    Children = this.Children,
                    CoverNumStr = this.CoverNumStr,
                    FansNumStr = this.FansNumStr,
                    Value = this.Values
                };
            }
        }

        /// <summary>
        /// 作者
        /// </summary>
        public class AdapterAuthor : BasicAdapterToutiao<Api.ToolsService.Author>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.Author>
        {
            /// <summary>
            /// Author entry from the aweme search. Its mapping is the same as
            /// AdapterSimilarAuthorSearchAd's.
            /// </summary>
            public AdapterAuthor(Api.ToolsService.Author value) : base(value) { }

            public string AuthorName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.author_name; }
            }

            public string TotalFansNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.total_fans_num_str; }
            }

            public string CoverNumStr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cover_num_str; }
            }

            public long LabelId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.label_id; }
            }

            public string AwemeId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.aweme_id; }
            }

            public string Avatar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.avatar; }
            }

            public string CategoryName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.category_name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.Author ToModel()
            {
                // Field for field the same as AdapterSimilarAuthorSearchAd.ToModel.
                return new QuaveNor.Model.Author()
                {
                    AuthorName = AuthorName,
                    TotalFansNumStr = TotalFansNumStr,
                    CoverNumStr = CoverNumStr,
                    LabelId = LabelId,
                    AwemeId = AwemeId,
                    Avatar = Avatar,
                    CategoryName = CategoryName
                };
            }
        }

        /// <summary>
        /// 聚合流量包搜索
        /// </summary>
        public class AdapterUnionFlowPackage : BasicAdapterToutiao<Api.ToolsService.FlowPackageItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.FlowPackageInfo>
        {
            /// <summary>
            /// Flow package entry. Status and package type are parsed from their strings, and the
            /// rit list is passed through.
            /// </summary>
            public AdapterUnionFlowPackage(Api.ToolsService.FlowPackageItem value) : base(value) { }

            /// <summary>
            /// 流量包id
            /// </summary>
            public long FlowPackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.flow_package_id; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// “ENABLE” :有效 “DISABLE”: 无效
            /// </summary>
            public EUnionStatus Status
            {
                // Parsed as EUnionStatus on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EUnionStatus>(Value.status); }
            }

            /// <summary>
            /// 流量覆盖的媒体类型：      “TOUTIAO” : 头条“THIRD_PARTY_APP” : 三方APP，暂未开放      “EXIT_POPUP_AD”： 退出弹窗广告
            /// </summary>
            public EFlowPackageType FlowPackageType
            {
                // flow_package_type is parsed into EFlowPackageType on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EFlowPackageType>(Value.flow_package_type); }
            }
            public List<long> Rit
            {
                // Rit is the API's List<long> as is.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.rit; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlowPackageInfo ToModel()
            {
                // Status and FlowPackageType arrive parsed, while the id, name and rit list are
                // copied.
                return new FlowPackageInfo()
                {
                    FlowPackageId = FlowPackageId,
                    Name = Name,
                    Status = Status,
                    FlowPackageType = FlowPackageType,
                    Rit = Rit,
                };
            }
        }

        /// <summary>
        /// 聚合流量包数据
        /// </summary>
        public class AdapterUnionFlowPackageReport : BasicAdapterToutiao<Api.ToolsService.RitItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.RitItem>
        {
            /// <summary>
            /// Report row for a flow package. Every metric is a long copied unchanged. No rate or
            /// unit cost is computed in the adapter; the rate properties hold whatever integer the
            /// API object carries.
            /// </summary>
            public AdapterUnionFlowPackageReport(Api.ToolsService.RitItem value) : base(value) { }


            /// <summary>
            /// 流量包id
            /// </summary>
            public long Rit
            {
                // Rit is a single long here, unlike the list in AdapterUnionFlowPackage.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.rit; }
            }

            /// <summary>
            /// 付费激活率= 激活付费数 / 数据实际生效条数
            /// </summary>
            public long ActivePayRate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_pay_rate; }
            }
            /// <summary>
            /// 注册激活率= 激活注册数 / 数据实际生效条数 类型：HEAD
            /// </summary>
            public long ActiveRegisterRate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_register_rate; }
            }
            /// <summary>
            /// APP前端消耗
            /// </summary>
            public long Cost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.cost; }
            }
            /// <summary>
            /// 表单提交数
            /// </summary>
            public long Form
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.form; }
            }
            /// <summary>
            /// 转化单价
            /// </summary>
            public long ConversionCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.conversion_cost; }
            }
            /// <summary>
            /// 激活（自然&点击&视击&拦截点击）单价
            /// </summary>
            public long ActiveCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_cost; }
            }
            /// <summary>
            /// 游戏成瘾单价
            /// </summary>
            public long GameAddictionCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.game_addiction_cost; }
            }
            /// <summary>
            /// 次日开点单价
            /// </summary>
            public long NextDayOpenCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.next_day_open_cost; }
            }
            /// <summary>
            /// 媒体总消耗
            /// </summary>
            public long StatCost
            {
                // StatCost and Cost are read from separate API fields; the adapter does not derive
                // one from the other.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.stat_cost; }
            }
            /// <summary>
            /// 付费激活单价
            /// </summary>
            public long ActivePayCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_pay_cost; }
            }
            /// <summary>
            /// 次日开点率= 次日开点 / 数据实际生效条数
            /// </summary>
            public long NextDayOpenRate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.next_day_open_rate; }
            }
            /// <summary>
            /// 付费激活数
            /// </summary>
            public long ActivePay
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_pay; }
            }
            /// <summary>
            /// 游戏成瘾率= 游戏成瘾数 / 数据实际生效条数
            /// </summary>
            public long GameAddictionRate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.game_addiction_rate; }
            }

            /// <summary>
            /// 游戏成瘾数
            /// </summary>
            public long GameAddiction
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.game_addiction; }
            }

            /// <summary>
            /// 激活数（自然&点击&视击&拦截点击）
            /// </summary>
            public long Active
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active; }
            }
            /// <summary>
            /// 激活注册数
            /// </summary>
            public long ActiveRegister
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_register; }
            }
            /// <summary>
            /// 转化数
            /// </summary>
            public long ConvertCnt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.convert_cnt; }
            }
            /// <summary>
            /// 激活注册单价
            /// </summary>
            public long ActiveRegisterCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.active_register_cost; }
            }
            /// <summary>
            /// 次日开点数
            /// </summary>
            public long NextDayOpen
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.next_day_open; }
            }
            /// <summary>
            /// 表单提交单价
            /// </summary>
            public long FormCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.form_cost; }
            }
            /// <summary>
            /// 贷款完件数
            /// </summary>
            public long LoanCompletion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.loan_completion; }
            }
            /// <summary>
            /// 贷前授信数
            /// </summary>
            public long PreLoanCredit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.pre_loan_credit; }
            }
            /// <summary>
            /// 贷款授信数
            /// </summary>
            public long LoanCredit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.loan_credit; }
            }
            /// <summary>
            /// 贷款完件单价
            /// </summary>
            public long LoanCompletionCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.loan_completion_cost; }
            }
            /// <summary>
            /// 贷前授信单价
            /// </summary>
            public long PreLoanCreditCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.pre_loan_credit_cost; }
            }

            /// <summary>
            /// 贷款授信单价
            /// </summary>
            public long LoanCreditCost
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.loan_credit_cost; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.RitItem ToModel()
            {
                // All twenty-seven values, Rit included, are copied one to one. A new metric needs
                // both a getter and a line here to reach the model.
                return new QuaveNor.Model.RitItem()
                {
                    Rit = Rit,
                    ActivePayRate = ActivePayRate,
                    ActiveRegisterRate = ActiveRegisterRate,
                    Cost = Cost,
                    Form = Form,
                    ConversionCost = ConversionCost,
                    ActiveCost = ActiveCost,
                    GameAddictionCost = GameAddictionCost,
                    NextDayOpenCost = NextDayOpenCost,
                    StatCost = StatCost,
                    ActivePayCost = ActivePayCost,
                    NextDayOpenRate = NextDayOpenRate,
                    ActivePay = ActivePay,
                    GameAddictionRate = GameAddictionRate,
                    GameAddiction = GameAddiction,
                    Active = Active,
                    ActiveRegister = ActiveRegister,
                    ConvertCnt = ConvertCnt,
                    ActiveRegisterCost = ActiveRegisterCost,
                    NextDayOpen = NextDayOpen,
                    FormCost = FormCost,
                    LoanCompletion = LoanCompletion,
                    PreLoanCredit = PreLoanCredit,
                    LoanCredit = LoanCredit,
                    LoanCompletionCost = LoanCompletionCost,
                    PreLoanCreditCost = PreLoanCreditCost,
                    LoanCreditCost = LoanCreditCost
                };
            }

        }

        /// <summary>
        /// 获取账户头像信息
        /// </summary>
        public class AdapterAccountIdImage : BasicAdapterToutiao<Api.AdvertiserService.AdvertiserAvatarGetRsp>, global::QuaveNor.Interface.ISDKModel<Model.AdvertiserAvatarGet>
        {
            /// <summary>
            /// Wraps the advertiser avatar response from Api.AdvertiserService and maps it into
            /// Model.AdvertiserAvatarGet.
            /// </summary>
            public AdapterAccountIdImage(Api.AdvertiserService.AdvertiserAvatarGetRsp value) : base(value) { }



            /// <summary>
            /// 广告主ID
            /// </summary>
            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_id; }
            }

            /// <summary>
            /// 广告主头像状态，可选： APPROVED：头条审核过，
            /// </summary>
            public EAvatarStatus AvatarStatus
            {
                // avatar_status and source_status are both parsed with EAvatarStatus, so the two
                // statuses share one enum.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAvatarStatus>(Value.avatar_status); }
            }

            /// <summary>
            /// 广告主头像为非APPROVED状态时，返回的不通过的原因
            /// </summary>
            public string AvatarReason
            {
                // The reason strings are passed through unchanged.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.avatar_reason; }
            }

            /// <summary>
            /// 广告头像当前三方原始的头像的状态，APPROVED 三方平台审核过， WAIT三方平台未审核，REJECT三方平台的原始头像不通过
            /// </summary>
            public EAvatarStatus SourceStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAvatarStatus>(Value.source_status); }
            }

            /// <summary>
            /// 广告头像当前三方原始的头像所在的三方平台，如果该字段为空，则status应返回为WAIT
            /// </summary>
            public string SourceInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.source_info; }
            }

            /// <summary>
            /// 广告头像当前三方原始的头像不通过的原因，如果 status=REJECT，本字段返回原因。 注意：如果该字段为空， 则status应返回为WAIT
            /// </summary>
            public string SourceReason
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.source_reason; }
            }

            /// <summary>
            /// 当avatar_status返回为APPROVED状态才会有这个字段的内容
            /// </summary>
            public QuaveNor.Model.AvatarInfo AvatarInfo
            {
                // ToAvatarInfo converts avatar_info on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToAvatarInfo(Value.avatar_info); }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public Model.AdvertiserAvatarGet ToModel()
            {
                // Both statuses are parsed and the avatar info converted once per call.
                return new Model.AdvertiserAvatarGet()
                {
                    AccountId = this.AccountId,
                    AvatarStatus = this.AvatarStatus,
                    AvatarReason = AvatarReason,
                    SourceStatus = SourceStatus,
                    SourceInfo = SourceInfo,
                    SourceReason = SourceReason,
                    AvatarInfo = AvatarInfo
                };
            }


        }

        /// <summary>
        /// 搜索主体
        /// </summary>
        public class AdapterIesAccountSearchItem : BasicAdapterToutiao<Api.ToolsService.ToolsIesAccountSearchItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsIesAccountSearchItem>
        {
            /// <summary>
            /// Account search entry. The account id and aweme fields pass through, StartDate is
            /// already a DateTime, and ToSharedAdvertisers converts the shared-advertiser list.
            /// </summary>
            public AdapterIesAccountSearchItem(Api.ToolsService.ToolsIesAccountSearchItem value) : base(value) { }

            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_id; }
            }

            /// <summary>
            /// 广告主账户名称
            /// </summary>
            public string AdvertiserName
            {
                // ToModel stores this value as AccountName.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_name; }
            }

            public string AwemeId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.aweme_id; }
            }

            public string AwemeName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.aweme_name; }
            }

            public string AwemeAvatar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.aweme_avatar; }
            }

            public string BindType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.bind_type; }
            }

            /// <summary>
            /// 自然人类型_抖音账号状态
            /// </summary>
            public string Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            /// <summary>
            /// 自然人类型_开始授权时间
            /// </summary>
            public DateTime StartDate
            {
                // start_date is returned without MyConvert, unlike most dates in these adapters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.start_date; }
            }

            /// <summary>
            /// 自然人类型_星图账号等级
            /// </summary>
            public string CommerceUserLevel
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.commerce_user_level; }
            }

            public List<QuaveNor.Model.SharedAdvertisers> List
            {
                // ToSharedAdvertisers converts list into SharedAdvertisers models on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToSharedAdvertisers(Value.list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsIesAccountSearchItem ToModel()
            {
                // AdvertiserName becomes AccountName; all other fields keep their names.
                return new QuaveNor.Model.ToolsIesAccountSearchItem()
                {
                    AccountId = AccountId,
                    AccountName = AdvertiserName,
                    AwemeId = this.AwemeId,
                    AwemeName = this.AwemeName,
                    AwemeAvatar = this.AwemeAvatar,
                    BindType = this.BindType,
                    Status = this.Status,
                    StartDate = this.StartDate,
                    CommerceUserLevel = this.CommerceUserLevel,
                    List = this.List
                };
            }
        }
        /// <summary>
        /// 表
        /// </summary>
        public class AdapterDpaMetaGetItem : BasicAdapterToutiao<Api.ToolsService.DpaMetaGetItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaMetaGetItem>
        {
            /// <summary>
            /// DPA meta field entry. Status is an int and MediaType an int?, both copied without
            /// enum conversion.
            /// </summary>
            public AdapterDpaMetaGetItem(Api.ToolsService.DpaMetaGetItem value) : base(value) { }

            public int Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            public string Title
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.title; }
            }

            public int? MediaType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.media_type; }
            }

            public string FieldGroup
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.field_group; }
            }

            public string Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.type; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaMetaGetItem ToModel()
            {
                // A straight copy of the six getters.
                return new QuaveNor.Model.DpaMetaGetItem()
                {
                    Status = Status,
                    Name = Name,
                    Title = Title,
                    MediaType = MediaType,
                    FieldGroup = FieldGroup,
                    Type = Type
                };
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public class AdapterDpaCategoryItem : BasicAdapterToutiao<Api.ToolsService.DpaCategoryItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaCategoryItem>
        {
            /// <summary>
            /// DPA category node with int ids. ToDpaCategoryItem converts Subs into the same model
            /// type, so the tree nests through Subs.
            /// </summary>
            public AdapterDpaCategoryItem(Api.ToolsService.DpaCategoryItem value) : base(value) { }

            //类目ID
            public int Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            //类目名称
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            //父类目ID
            public int Parent
            {
                // Parent is an int id copied as is. The adapter does not check that it matches an
                // enclosing node.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.parent; }
            }

            //子类目: DpaCategoryGetItem
            public List<QuaveNor.Model.DpaCategoryItem> Subs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToDpaCategoryItem(Value.subs); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaCategoryItem ToModel()
            {
                // Subs is converted here once per call.
                return new QuaveNor.Model.DpaCategoryItem()
                {
                    Id = Id,
                    Name = Name,
                    Parent = Parent,
                    Subs = Subs
                };
            }
        }

        /// <summary>
        /// API返回类型成员表
        /// </summary>
        public class AdapterDpaBehaviourAvailables : BasicAdapterToutiao<Api.ToolsService.DpaCode>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaCode>
        {
            /// <summary>
            /// Pairs a behaviour code id with its name, both copied unchanged.
            /// </summary>
            public AdapterDpaBehaviourAvailables(Api.ToolsService.DpaCode value) : base(value) { }

            //行为Id
            public int CodeId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.code_id; }
            }

            //行为名
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaCode ToModel()
            {
                return new QuaveNor.Model.DpaCode()
                {
                    CodeId = CodeId,
                    Name = Name
                };
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public class AdapterDpaTemplate : BasicAdapterToutiao<Api.ToolsService.DpaTemplateItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaTemplateItem>
        {
            /// <summary>
            /// DPA template entry. TemplateMode is parsed to EMaterialType1, Industry and IsPublic
            /// keep their nullable types, and ToTemplateData converts the content list.
            /// </summary>
            public AdapterDpaTemplate(Api.ToolsService.DpaTemplateItem value) : base(value) { }

            /// <summary>
            /// 模板ID
            /// </summary>
            public int TemplateId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.template_id; }
            }

            /// <summary>
            /// 模板名称
            /// </summary>
            public string TemplateName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.template_name; }
            }

            /// <summary>
            /// 模板类型： 1：通用模板， 2：命名的模板， 3：智能 DPA 模板， 4：DifEx，扩表
            /// </summary>
            public EMaterialType1 TemplateMode
            {
                // template_mode is parsed by name into EMaterialType1.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EMaterialType1>(Value.template_mode); }
            }

            /// <summary>
            /// 模板推荐行业： 1：微商城 2：游戏 3：电子商务 4：工具软件 5：影视 6：CPD-微商城 7：CPD-APP下载 9：招聘 10：商品-自定义类目 12：旅游 14：微头条 20：通用 50：目录推广 51：产品库存 1000：其余  leadType为1，2时,1000,50不可用 为0时，1000不可用
            /// </summary>
            public int? Industry
            {
                // Industry is left as the API's int? code; nothing maps it to an enum here.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.industry; }
            }

            /// <summary>
            /// 模板生效范围标志，1公开模板，0普通模板
            /// </summary>
            public bool? IsPublic
            {
                // IsPublic is a nullable bool passed through unchanged.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.is_public; }
            }

            //模板内容
            public List<QuaveNor.Model.TemplateData> TemplateDataList
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToTemplateData(Value.template_data_list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaTemplateItem ToModel()
            {
                // TemplateMode arrives parsed and TemplateDataList converted, while the rest is
                // copied.
                return new QuaveNor.Model.DpaTemplateItem()
                {
                    TemplateId = TemplateId,
                    TemplateName = TemplateName,
                    TemplateMode = TemplateMode,
                    Industry = Industry,
                    IsPublic = IsPublic,
                    TemplateDataList = TemplateDataList,
                };
            }

        }


        /// <summary>
        /// DPA字典列表
        /// </summary>
        public class AdapterDpaDict : BasicAdapterToutiao<Api.ToolsService.DpaDict>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaDict>
        {
            /// <summary>
            /// DPA dictionary entry with an int Id, an int DpaId and two strings, all copied as is.
            /// </summary>
            public AdapterDpaDict(Api.ToolsService.DpaDict value) : base(value) { }

            public int Id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.id; }
            }

            public int DpaId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.dpa_id; }
            }

            public string DefaultWord
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.default_word; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaDict ToModel()
            {
                return new QuaveNor.Model.DpaDict()
                {
                    Id = Id,
                    Name = Name,
                    DefaultWord = DefaultWord,
                    DpaId = DpaId
                };
            }
        }

        /// <summary>
        /// ESC商品允许推广的平台
        /// </summary>
        public class AdapterDpaProductItem : BasicAdapterToutiao<Api.ToolsService.ProductItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ProductItem>
        {
            /// <summary>
            /// Platform entry with an int id and a name.
            /// </summary>
            public AdapterDpaProductItem(Api.ToolsService.ProductItem value) : base(value) { }

            /// <summary>
            /// 平台ID
            /// </summary>
            public int PlatformId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.platform_id; }
            }

            /// <summary>
            /// 平台名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ProductItem ToModel()
            {
                return new QuaveNor.Model.ProductItem()
                {
                    PlatformId = PlatformId,
                    Name = Name
                };
            }
        }

        /// <summary>
        /// ESC商品详情
        /// </summary>
        public class AdapterDpaDetail : BasicAdapterToutiao<Api.ToolsService.DpaDetail>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaDetail>
        {
            /// <summary>
            /// Product detail. HasVideo stays an int code, and ProductId and ThirdCategoryId are
            /// longs.
            /// </summary>
            public AdapterDpaDetail(Api.ToolsService.DpaDetail value) : base(value) { }

            /// <summary>
            /// 是否有视频：1有，0没有
            /// </summary>
            public int HasVideo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.has_video; }
            }

            /// <summary>
            /// 图片地址
            /// </summary>
            public string ImageUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.image_url; }
            }

            /// <summary>
            /// 备注名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 商品id
            /// </summary>
            public long ProductId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.product_id; }
            }

            /// <summary>
            /// 三级类目ID
            /// </summary>
            public long ThirdCategoryId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.third_category_id; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaDetail ToModel()
            {
                return new QuaveNor.Model.DpaDetail()
                {
                    HasVideo = HasVideo,
                    Name = Name,
                    ImageUrl = ImageUrl,
                    ProductId = ProductId,
                    ThirdCategoryId = ThirdCategoryId
                };
            }
        }

        /// <summary>
        /// ESC搜索视频
        /// </summary>
        public class AdapterDpaDpaVideo : BasicAdapterToutiao<Api.ToolsService.DpaVideo>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.DpaVideo>
        {
            /// <summary>
            /// DPA video entry. ToImageInfos and ToVideoInfos convert the cover images and videos
            /// into single model objects, and create_time goes through MyConvert.ToDateTime.
            /// </summary>
            public AdapterDpaDpaVideo(Api.ToolsService.DpaVideo value) : base(value) { }

            /// <summary>
            /// 商品平台ID
            /// </summary>
            public long ProductPlatformId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.product_platform_id; }
            }

            /// <summary>
            /// 商品ID
            /// </summary>
            public long ProductId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.product_id; }
            }

            /// <summary>
            /// 视频名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 工程包ID
            /// </summary>
            public string PackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_id; }
            }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            //视频封面列表
            public QuaveNor.Model.ImageInfos ImageInfo
            {
                // ToImageInfos builds a single ImageInfos object, not a list.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToImageInfos(Value.image_info); }
            }

            //视频列表
            public QuaveNor.Model.VideoInfos VideoInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToVideoInfos(Value.video_info); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.DpaVideo ToModel()
            {
                // The image and video blocks are converted once each here, along with the date.
                return new QuaveNor.Model.DpaVideo()
                {
                    ProductPlatformId = ProductPlatformId,
                    Name = Name,
                    PackageId = PackageId,
                    ProductId = ProductId,
                    CreateTime = CreateTime,
                    ImageInfo = ImageInfo,
                    VideoInfo = VideoInfo
                };
            }
        }

        /// <summary>
        /// 获取 DPA 云组件工程包
        /// </summary>
        public class AdapterAppManagement : BasicAdapterToutiao<Api.ToolsService.AppManagementItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.AppManagementInfo>
        {
            /// <summary>
            /// Cloud-component package. Ids and names pass through, and each of the four timestamps
            /// is converted with MyConvert.ToDateTime.
            /// </summary>
            public AdapterAppManagement(Api.ToolsService.AppManagementItem value) : base(value) { }

            /// <summary>
            /// 工程包ID
            /// </summary>
            public string PackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_id; }
            }

            /// <summary>
            /// 工程包名称
            /// </summary>
            public string PackageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_name; }
            }

            /// <summary>
            /// 云应用ID
            /// </summary>
            public long AppCloudId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.app_cloud_id; }
            }

            /// <summary>
            /// 云应用名称
            /// </summary>
            public string AppName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.app_name; }
            }

            /// <summary>
            /// 版本
            /// </summary>
            public string Version
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.version; }
            }

            /// <summary>
            /// 下载地址
            /// </summary>
            public string DownloadUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.download_url; }
            }

            /// <summary>
            /// 工程包图标
            /// </summary>
            public string IconUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.icon_url; }
            }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 发布时间
            /// </summary>
            public DateTime PublishTime
            {
                // Publish, update and scheduled times go through the same conversion as
                // CreateTime, each on its own read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.publish_time); }
            }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime UpdateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.update_time); }
            }

            /// <summary>
            /// 计划发布时间
            /// </summary>
            public DateTime ScheduledPublishTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.scheduled_publish_time); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AppManagementInfo ToModel()
            {
                // The four dates are converted once each when the model is built.
                return new AppManagementInfo()
                {
                    PackageId = PackageId,
                    PackageName = PackageName,
                    AppCloudId = AppCloudId,
                    AppName = AppName,
                    CreateTime = CreateTime,
                    Version = Version,
                    DownloadUrl = DownloadUrl,
                    IconUrl = IconUrl,
                    PublishTime = PublishTime,
                    UpdateTime = UpdateTime,
                    ScheduledPublishTime = ScheduledPublishTime
                };
            }
        }

        /// <summary>
        /// 获取DPA 云组件预约记录
        /// </summary>
        public class AdapterAppManagementBookingRecords : BasicAdapterToutiao<Api.ToolsService.AppManagementBookingRecordsItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.AppManagementBookingRecordsInfo>
        {
            /// <summary>
            /// Booking record. PlanId reads the API's ad_id and IdeaId reads creative_id; order and
            /// request ids stay strings.
            /// </summary>
            public AdapterAppManagementBookingRecords(Api.ToolsService.AppManagementBookingRecordsItem value) : base(value) { }

            /// <summary>
            /// 工程包ID
            /// </summary>
            public string PackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_id; }
            }

            /// <summary>
            /// 广告计划ID
            /// </summary>
            public long PlanId
            {
                // ad_id is exposed under the name PlanId.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.ad_id; }
            }

            /// <summary>
            /// 广告创意ID
            /// </summary>
            public long IdeaId
            {
                // creative_id is exposed under the name IdeaId.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.creative_id; }
            }

            /// <summary>
            /// 订单ID
            /// </summary>
            public string OrderId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.order_id; }
            }

            /// <summary>
            /// 请求ID
            /// </summary>
            public string ReqId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.req_id; }
            }

            /// <summary>
            /// 预约时间
            /// </summary>
            public DateTime CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AppManagementBookingRecordsInfo ToModel()
            {
                // The model keeps the PlanId and IdeaId names rather than the API field names.
                return new AppManagementBookingRecordsInfo()
                {
                    PackageId = PackageId,
                    PlanId = PlanId,
                    IdeaId = IdeaId,
                    OrderId = OrderId,
                    CreateTime = CreateTime,
                    ReqId = ReqId
                };
            }
        }

        /// <summary>
        /// 获取强推客户端推荐审核结果
        /// </summary>
        public class AdapterAppManagementExtendPackage : BasicAdapterToutiao<Api.ToolsService.AppManagementExtendPackageItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.AppManagementExtendPackageInfo>
        {
            /// <summary>
            /// Extend package review result. Status stays a raw string, and update_time is
            /// converted with MyConvert.ToDateTime.
            /// </summary>
            public AdapterAppManagementExtendPackage(Api.ToolsService.AppManagementExtendPackageItem value) : base(value) { }

            /// <summary>
            /// 工程包ID
            /// </summary>
            public string PackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.package_id; }
            }

            /// <summary>
            /// 拒绝原因
            /// </summary>
            public string Reason
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.reason; }
            }

            /// <summary>
            /// 强推包状态，SUCCESS: 上线成功 REJECT： 审核不通过
            /// </summary>
            public string Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.status; }
            }

            /// <summary>
            /// 强推版本名称
            /// </summary>
            public string VersionName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.version_name; }
            }

            /// <summary>
            /// 渠道ID：注意是本工具方定义的，非端内
            /// </summary>
            public string ChannelId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.channel_id; }
            }

            /// <summary>
            /// 下载地址： 分享：为了防止预约统计丢失，推荐的下载链接推荐改为落地页地址，再在点击按钮上跳转
            /// </summary>
            public string DownloadUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.download_url; }
            }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime UpdateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.update_time); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AppManagementExtendPackageInfo ToModel()
            {
                // A straight copy, with only UpdateTime converted.
                return new AppManagementExtendPackageInfo()
                {
                    PackageId = PackageId,
                    Reason = Reason,
                    Status = Status,
                    VersionName = VersionName,
                    ChannelId = ChannelId,
                    DownloadUrl = DownloadUrl,
                    UpdateTime = UpdateTime
                };
            }
        }


    }
}
