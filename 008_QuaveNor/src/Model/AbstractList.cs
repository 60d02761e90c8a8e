/*
 * Pairs one text abstract with one structured abstract as two independent references, read and
 * written through plain properties that store the given object without copying or checking it.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 创意摘要
    /// </summary>
    public class AbstractList
    {
		
		/// <summary>
		/// Both fields stay null until assigned, and either may be set without the other, since
		/// nothing here ties them together.
		/// </summary>
		private MTextabstractinfo textAbstractInfo;
		
		private MStructabstractinfo structAbstractInfo;
        
        /// <summary>
        /// 文本摘要
        /// </summary>
        public MTextabstractinfo TextAbstractInfo
        {
            get
            {
                return this.textAbstractInfo;
            }
            set
            {
                this.textAbstractInfo = value;
            }
        }
        
        /// <summary>
        /// 结构化摘要
        /// </summary>
        public MStructabstractinfo StructAbstractInfo
        {
            get
            {
                return this.structAbstractInfo;
            }
            set
            {
                this.structAbstractInfo = value;
            }
        }
    }
}
