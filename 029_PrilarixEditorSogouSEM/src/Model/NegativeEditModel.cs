/*
 * Holds a list of words and an edit type, and applies another model's edit to its own list.
 * ConvertNegative reads the target's vType and words, then adds, deletes or replaces words in this
 * list. It always finishes by removing duplicates, keeping the first-seen order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Model
{
    public class NegativeEditModel
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        private EEditType editType;

        public EEditType vType { get => editType; set => editType = value; }
        /// <summary>
        /// 词
        /// </summary>
        private List<string> wordList;

        public List<string> words { get => wordList; set => wordList = value; }

        /// <summary>
        /// 根据传入对象操作词
        /// </summary>
        /// <param name="aTargetModel"></param>
        public void ConvertNegative(NegativeEditModel aTargetModel)
        {
            // A null target sets words to null instead of leaving them as they were.
            if (aTargetModel == null)
            {
                this.words = null;
                return;
            }

            if (this.words == null)
            {
                this.words = new List<string>();
            }

            // A target with null words is treated as an empty list. Delete then removes nothing,
            // and Replace empties this list.
            List<string> tempWords = aTargetModel.words ?? new List<string>();

            //处理当前词
            switch (aTargetModel.vType)
            {
                //增加
                case EEditType.Add:
                    this.words.AddRange(tempWords);
                    break;
                //删除
                case EEditType.Delete:


                    // Every occurrence of a word found in both lists is removed. For example,
                    // words [a, b, c] with a delete of [b, x] gives [a, c].
                    List<string> deleteWords = this.words.Intersect(tempWords).ToList();
                    if (deleteWords != null && deleteWords.Count > 0)
                    {
                        this.words = this.words.Except(deleteWords).ToList();
                    }
                    break;
                //替换
                case EEditType.Replace:
                    this.words.Clear();
                    this.words.AddRange(tempWords);
                    break;
            }
            // This runs for every edit type, including ones the switch ignores. Adding [b, c] to
            // [a, b] first gives [a, b, b, c], which then becomes [a, b, c].
            this.words = this.words.Distinct().ToList();
        }
    }
}
