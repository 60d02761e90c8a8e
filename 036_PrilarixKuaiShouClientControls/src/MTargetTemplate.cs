using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 定向投放模板(编辑账户里面关联的定投包)
    /// </summary>
    public class MTargetTemplate
    {
        /// <summary>
        /// 定向投放模板id
        /// </summary>
        public long? TemplateId { get; set; }
        /// <summary>
        /// 定向投放
        /// </summary>
        public Target TemplateTarget { get; set; }
    }
}
