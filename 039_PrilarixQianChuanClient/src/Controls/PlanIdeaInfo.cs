using Prilarix.Qianchuan;
using QuaveNor.Feed.Qianchuan;
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 计划创意信息
    /// </summary>
    public class PlanIdeaInfo
    {
        /// <summary>
        /// 当creative_auto_generate开关为关闭时，填写选择的创意类型，仅当编辑该计划的创编创新使用
        /// </summary>
        public ECreativeMaterialModel CreativeMaterialMode { get; set; }

        /// <summary>
        ///  一级行业id，根据行业词典接口查询 (在创编创新关闭时候不需要填)
        /// </summary>
        public long? FirstIndustryId { get; set; }

        /// <summary>
        ///  二级行业id，根据行业词典接口查询 (在创编创新关闭时候不需要填)
        /// </summary>

        public long? SecondIndustryId { get; set; }

        /// <summary>
        ///  三级行业id，根据行业词典接口查询 (在创编创新关闭时候不需要填)
        /// </summary>
        public long? ThirdIndustryId { get; set; }

        /// <summary>
        /// 创意词id列表, 如果填充[0]则表明创编关闭创意词
        /// </summary>
        public string[] AdKeywords { get; set; }
        /// <summary>
        /// 创意素材列表
        /// </summary>
        public List<CreativeList> CreativeList { get; set; }
        /// <summary>
        /// 是否开启创编创新 - 不填模式一, 0：关闭 1：开启
        /// </summary>

        public int? CreativeAutoGenerate { get; set; }
        /// <summary>
        /// 橱窗视频、标题推荐，0：开启 1：关闭
        /// </summary>
        public int? IsHomepageHide { get; set; }
        /// <summary>
        /// 组件创意，0：开启 1：关闭
        /// </summary>
        public int? DynamicCreative { get; set; }
        /// <summary>
        /// 程序化创意视频组合方式 creative_auto_generate开关为开启状态时，此参数项必填；
        /// </summary>
        public ProgrammaticCreativeMediaList[] ProgrammaticCreativeMediaList { get; set; }
        /// <summary>
        /// 	程序化创意标题组合方式
        /// </summary>
        public ProgrammaticCreativeTitleList[] ProgrammaticCreativeTitleList { get; set; }
        /// <summary>
        /// 程序化创意封面，convergence_conditions为condition时可为空，其余情况必填
        /// </summary>
        public ProgrammaticCreativeCard ProgrammaticCreativeCard { get; set; }
    }
}
