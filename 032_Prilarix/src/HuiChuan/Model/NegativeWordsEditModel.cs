/*
 * Pairs the edit models for negative words and exact negative words. Copy duplicates each model
 * through NegativeEditModel.Copy, so both word lists in the result are separate from the source's.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Model
{
   public class NegativeWordsEditModel
    {
        public NegativeWordsEditModel()
        {
            NegativeWords= new NegativeEditModel();
            ExactNegativeWords = new NegativeEditModel();
        }

        /// <summary>
        /// 否定关键词编辑数据模型
        /// </summary>
        public  NegativeEditModel NegativeWords { get; set; }

        /// <summary>
        /// 精确否定关键词编辑数据模型
        /// </summary>
        public NegativeEditModel ExactNegativeWords { get; set; }

        /// <summary>
        /// A null member stays null in the copy, rather than becoming the empty model the
        /// constructor would create.
        /// </summary>
        public  NegativeWordsEditModel Copy()
        {
            return new NegativeWordsEditModel
            {
                NegativeWords = this.NegativeWords?.Copy(),
                ExactNegativeWords = this.ExactNegativeWords?.Copy()
            };
        }

    }
}
