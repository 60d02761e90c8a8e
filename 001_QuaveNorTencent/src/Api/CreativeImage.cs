using Prilarix.Common.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 图文创意样式数据集（联盟）
    /// </summary>
    public class CreativeImage
    {
        /// <summary>
        /// 图片组件：PNG或JPEG格式图片。宽高比大于0.99小于1.01的图片，更容易被投放到高清广告位；建议优先选择更高清的图片。建议不小于60KB。获取图片ID的接口，参见1.4.3.8-上传图片
        /// </summary>
        public string image { get; set; }

        /// <summary>
        /// 标题组件：长度小于50字
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 腾讯联盟native（内容联盟）（小图）,图文组件
        /// 企业信息组件2：图片+按钮 格式示例0
        /// </summary>
        public corporate corporate { get; set; }

        /// <summary>
        /// 描述组件：长度小于70字
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 腾讯联盟native（内容联盟）（小图）
        /// 企业信息组件1：文字+文字	
        /// </summary>
        public string caption { get; set; }

        /// <summary>
        /// 腾讯联盟native（内容联盟）（大图）,图文组件（若为视频化组件，则此组件必填）
        /// </summary>
        public string left_bottom_txt { get; set; }
    }

    /// <summary>
    /// 腾讯联盟native（内容联盟）（小图）
    /// 企业信息组件2：图片+按钮 格式示例
    /// </summary>
    public class corporate
    {
        /// <summary>
        /// 企业logo。
        /// </summary>
        public string corporate_img { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        public string corporate_name { get; set; }
    }
}
