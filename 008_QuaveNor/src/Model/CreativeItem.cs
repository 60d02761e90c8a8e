using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// Request and response model for a single creative. Every property is optional: reference
    /// types and nullable values stay null unless set, so callers must check them before reading.
    /// List properties are not created here and start as null, not empty.
    /// </summary>
    public class CreativeItem
    {
        /// <summary> 
        ///创意ID 
        /// </summary> 
        public long? CreativeId { get; set; }

        /// <summary>
        /// Plain title string beside the structured TitleMaterial and TitleMaterials properties.
        /// Nothing here keeps them consistent, so a caller that fills more than one must make them
        /// agree.
        /// </summary>
        public string Title { get; set; }

        /// <summary> 
        ///选中创意词包ID 
        /// </summary> 
        public List<long> CreativeWordIds { get; set; }
        /// <summary> 
        ///创意素材图片样式 
        /// </summary> 
        public EMaterialType1 ImageMode { get; set; }
        /// <summary> 
        ///创意素材图片ID 
        /// </summary> 
        public List<string> ImageIds { get; set; }

        /// <summary> 
        ///创意挂载图片 ID:48V2LIT3mPc7URqLdjtk4RKmf3i6TiZw5kaVVBMhGmUG8wZiA%3D%3D 
        /// </summary> 
        public string ImageId { get; set; }

        /// <summary> 
        ///仅程序化创建广告需要传入，视频ID，通过传入该参数进行关联。参数值长度大于等于1，生成的创意数等于传入的参数值长度。 
        ///例如：1、传入的视频素材ID为["v3033fg10000c6ieb07dsbbk990lef6g"]，则创意数量为1，创建的创意挂载的视频素材ID为"v3033fg10000c6ieb07dsbbk990lef6g";2、传入的视频素材ID为["v3033fg10000c6ieb07dsbbk990lef6g","v3033fg10000c6ieb07dsbbk990lef6g","v3033fg10000c6ieb07dsbbk990lef6g"]，则创意数量为3，创建的创意分别挂载的视频素材ID为"v3033fg10000c6ieb07dsbbk990lef6g"。 
        /// </summary> 
        public string VideoId { get; set; }

        /// <summary> 
        ///楼层图类型  0：封面图  1：自动截取视频首帧  2：楼层图  3：挑选视频帧  7：视频评论楼层图  8：视频点赞楼层图  99：视频楼层图 不填默认为0 
        /// </summary> 
        public int? DerivePosterCid { get; set; }

        /// <summary> 
        ///创意模板ID 
        /// </summary> 
        public List<int> TemplateIds { get; set; }

        /// <summary> 
        ///使用模板创意后新创建的视频id 
        /// </summary> 
        public string TemplateImageId { get; set; }

        /// <summary> 
        ///第三方程序化创意ID 
        /// </summary> 
        public string ThirdPartyId { get; set; }

        /// <summary> 
        ///广告主程序化创意使用的词包 ID
        /// </summary> 
        public List<long> DpaDictIds { get; set; }

        /// <summary> 
        ///广告主程序化创意的模板 ID 
        /// </summary> 
        public int? DpaTemplate { get; set; }

        /// <summary> 
        ///程序化视频模版（0：商品轮播大图,1：商品轮播小图）  注意：需要广告的创意类型是视频、创意素材类型为吸附按钮、创意来源为程序化创意类型时，才需要传入该参数，具体传参错误信息请参考常见问题 
        /// </summary> 
        public EDpaVideoTemplateType? DpaVideoTemplateType { get; set; }

        /// <summary> 
        ///DPA视频引擎任务ID 
        /// </summary> 
        public List<string> DpaVideoTaskIds { get; set; }

        /// <summary> 
        ///创意状态 
        /// </summary> 
        public EIdeaStatus? Status { get; set; }

        /// <summary> 
        ///创意操作状态 
        /// </summary> 
        public EIdeaOperateStatus? OptStatus { get; set; }

        /// <summary> 
        ///文本摘要，修改创意时将会覆盖草稿中的同类型素材（返回强制创意时,传入该字段会忽略强制创意组件内摘要文本,强制创意为视频类型时,返回的标题摘要元数据将字符数限制于[1,40]之间） 
        /// </summary> 
        public MTextabstractinfo TextAbstractInfo { get; set; }

        /// <summary> 
        ///结构化摘要，修改创意时将会覆盖草稿中的同类型素材（返回强制创意时,传入该字段会忽略强制创意组件内摘要文本，强制创意为视频类型时,返回的标题摘要元数据将字符数限制于[1,40]之间） 
        /// </summary> 
        public List<MStructabstractinfo> StructAbstractInfo { get; set; }

        /// <summary> 
        ///模板组件数据集合 
        /// </summary> 
        public List<TemplateDataList> TemplateDataList { get; set; }

        /// <summary> 
        ///标题素材 
        /// </summary> 
        public TitleMaterial TitleMaterial { get; set; }

        /// <summary> 
        ///广告摘要，文本素材id列表，对应结构化摘要的素材类型为文本 
        /// </summary> 
        public List<TitleMaterial> TitleMaterials { get; set; }

        /// <summary> 
        ///图片素材，对应结构化摘要的素材类型为图片 
        /// </summary> 
        public List<ImageMaterials> ImageMaterials { get; set; }

        /// <summary> 
        ///视频素材id列表，CjLab升级到全新模式会使用视频productID ，对应结构化摘要的素材类型为视频 
        /// </summary> 
        public VideoMaterial VideoMaterial { get; set; }

        /// <summary> 
        ///视频素材id列表，CjLab升级到全新模式会使用视频productID ，对应结构化摘要的素材类型为视频 
        /// </summary> 
        public List<VideoMaterial> VideoMaterials { get; set; }

        /// <summary> 
        ///品牌素材,对应结构化摘要的素材类型为品牌（注意：该字段适用范围暂时仅支持原生强制创意） 
        /// </summary> 
        public SubTitleMaterial SubTitleMaterial { get; set; }

        /// <summary> 
        ///可交互素材,对应结构化摘要的素材类型为可交互的表单 
        /// </summary> 
        public PlayableMaterial PlayableMaterial { get; set; }

        /// <summary> 
        ///组件摘要素材,对应结构化摘要的素材类型为组件 
        /// </summary> 
        public List<ComponentMaterials> ComponentMaterials { get; set; }

        /// <summary> 
        ///抽象素材,对应强制创意中的ABSTRACT_INFO类型，表示多种不同三大素材类型 
        /// </summary> 
        public List<AbstractMaterials> AbstractMaterials { get; set; }

        /// <summary> 
        ///程序化素材功能支持素材制作能力，用户可自行上传 
        /// </summary> 
        public ProceduralPackage ProceduralPackage { get; set; }

        /// <summary> 
        ///自定义小黄车结构 
        /// </summary> 
        public PlayableInfo PlayableInfo { get; set; }

        /// <summary> 
        ///部件值数据 
        /// </summary> 
        public List<ComponentInfo> ComponentInfo { get; set; }
    }
}
