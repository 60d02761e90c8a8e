/*
 * Holds an edit type and a list of negative words. Copy builds a new instance whose list is a
 * fresh list of the same strings, so adding or removing words in the copy leaves the source list
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 推广计划的创建或修改界面，内部应用，修改操作的数据模型
    /// </summary>
    public class NegativeEditModel
    {
        public NegativeEditModel()
        {
            words = new List<string>();
        }
        /// <summary>
        /// 类型
        /// </summary>
        public EEditType vType { get;  set; }

        /// <summary>
        /// 否词
        /// </summary>
        public List<string> words { get; set; }


        public NegativeEditModel Copy()
        {
            // A null words list stays null in the copy.
            var model = new NegativeEditModel
            {
                vType = this.vType,
                words = this.words?.Select(X => X).ToList()
            };
            return model;
        }
    }
}
