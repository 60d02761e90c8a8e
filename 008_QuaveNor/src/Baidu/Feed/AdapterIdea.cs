/*
 * Wraps one creative record from the feed API, held in the base class's Value, and exposes its
 * fields as properties. ToModel copies those properties into an IdeaBfInfo. The static
 * JwToBaidufeed_CreativeFeedTypes works the other way, building CreativeFeedType request objects
 * from IdeaBfEdit inputs. The material field is a serialized string in both directions: it is
 * deserialized on read and serialized with nulls omitted on write. PlanId is the only property not
 * taken from Value, so a caller must assign it before ToModel if the model should carry a plan ID.
 */
using Prilarix.Common;
using static QuaveNor.Baidu.Feed.Api.AdgroupFeedService;
using static QuaveNor.Baidu.Feed.Api.CreativeFeedService;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using System;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Prilarix-创意
    /// </summary>
    public class AdapterIdea : BasicAdapterBaiduFeed<CreativeFeedType>, global::QuaveNor.Interface.ISDKModel<IdeaBfInfo>
    {
        /// <summary>
        /// Every property except PlanId is an expression body over the wrapped record, so it is
        /// computed on each read and nothing is cached.
        /// </summary>
        public AdapterIdea(CreativeFeedType value) : base(value) { }
        /// <summary>
        /// 创意ID
        /// </summary>
        public long? IdeaId => Value.creativeFeedId;

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long? GroupId => Value.adgroupFeedId;

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 创意名称。
        /// </summary>
        public string IdeaName => Value.creativeFeedName;

        /// <summary>
        /// 推广组类别。1-图文；2-视频；3-组图；4-互动创意；25-横版视频; 27-横版组图; 28-横版搜索; 35-信息流视频组图; 37-互动组件(底部卡片、随心看)
        /// </summary>
        public long? Materialstyle => Value.materialstyle;

        /// <summary>
        /// 创意开关状态。true-关闭；false-打开；
        /// </summary>
        public bool? Pause => Value.pause;

        /// <summary>
        /// 审核状态。0-有效（审核通过）;1-待审核;2-暂不展现（审核不通过）;3-暂停（推广组、推广计划或推广单元暂停）;4-计划过期;20-准入受限
        /// </summary>
        public int? Status => Value.status;

        /// <summary>
        /// 物料：唯一确定创意内容，互动创意无需物料内容。
        /// </summary>
        public Model.Material Material => ToMaterial(Value.material.Deserialize<Api.AdgroupFeedService.Material>());

        /// <summary>
        /// 拒绝理由
        /// </summary>
        public string Refusereason => Value.refusereason;

        /// <summary>
        /// 创意类型 1 - 单图推荐 2 - 多图推荐 200 - 原创图文 201 - 中文视频 202 - 英文视频
        /// </summary>
        public int? IdeaType => Value.ideaType;

        /// <summary>
        /// 展现形式
        /// </summary>
        public int? ShowMt => Value.showMt;

        /// <summary>
        /// 创意的添加时间。由系统自动生成，格式为yyyy-MM-dd HH:mm:ss。
        /// </summary>
        public DateTime? AddTime => ToNullableDate(Value.addtime);

        /// <summary>
        /// 创意场景
        /// </summary>
        public long? Pageid => Value.pageid;

        /// <summary>
        /// 转为模型
        /// </summary>
        /// <returns></returns>
        public IdeaBfInfo ToModel()
        {
            // Each property is read once here. The material deserialization, the ToMaterial
            // conversion and the AddTime conversion all run at this point.
            return new IdeaBfInfo
            {
                IdeaId = this.IdeaId,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                IdeaName = this.IdeaName,
                Materialstyle = this.Materialstyle,
                Pause = this.Pause,
                Status = this.Status,
                Material = this.Material,
                Refusereason = this.Refusereason,
                IdeaType = this.IdeaType,
                ShowMt = this.ShowMt,
                AddTime = this.AddTime,
                Pageid = this.Pageid
            };
        }

        /// <summary>
        /// Builds one request object per edit, keeping the input's length and order. Only ID,
        /// group, name, material style, pause, material, show form and scene are sent; the other
        /// request fields keep their defaults.
        /// </summary>
        internal static CreativeFeedType[] JwToBaidufeed_CreativeFeedTypes(IdeaBfEdit[] data)
        {
            // A null array maps to null rather than to an empty array.
            if (data == null)
                return null;
            var ret = new CreativeFeedType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // Each element's fields are read directly, so a null entry in data throws a
                // NullReferenceException. TobFeedMaterial converts the material, which is then
                // serialized to a string with null members left out.
                ret[i] = new CreativeFeedType
                {
                    creativeFeedId = data[i].IdeaId,
                    adgroupFeedId = data[i].GroupId,
                    creativeFeedName = data[i].IdeaName,
                    materialstyle = data[i].Materialstyle,
                    pause = data[i].Pause,
                    material = TobFeedMaterial(data[i].Material).SerializeObjectIgnoreNull(),
                    showMt = data[i].ShowMt,
                    pageid = data[i].Pageid,
                };
            }
            return ret;
        }


    }





}
