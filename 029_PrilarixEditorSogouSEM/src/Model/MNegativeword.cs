using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 否定词 相关实体类
    /// </summary>
    public class MNegativeword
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
        /// 构建无参否定词对象
        /// </summary>
        public MNegativeword()
        {
            this.words = new List<string>();
        }
    }

}
