/*
 * Holds two parallel word-filter settings, phrase and precise, each made of a list of contained
 * words, a list of replacement words, a list of deleted words and an integer filter type, plus one
 * shared DeleteType. The constructor starts every list empty and every integer at -1.
 */
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Modules;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Avalon = ICSharpCode.AvalonEdit;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public class PrivativeWordItem
    {
        /// <summary>
        /// 词组包含的词
        /// </summary>
        public List<string> PhraseWords { get; set; }
        /// <summary>
        /// 词组替换的词
        /// </summary>
        public List<string> PhraseReplaceWords { get; set; }
        /// <summary>
        /// 词组删除的词
        /// </summary>
        public List<string> PhraseDeleteWords { get; set; }
        /// <summary>
        /// 词组筛选类型
        /// </summary>
        public int PhraseType { get; set; }
        /// <summary>
        /// 精简包含的词
        /// </summary>
        public List<string> PreciseWords { get; set; }
        /// <summary>
        /// 精简替换的词
        /// </summary>
        public List<string> PreciseReplaceWords { get; set; }
        /// <summary>
        /// 精简删除的词
        /// </summary>
        public List<string> PreciseDeleteWords { get; set; }
        /// <summary>
        /// 精简筛选类型
        /// </summary>
        public int PreciseType { get; set; }
        public int DeleteType { get; set; }

        public PrivativeWordItem()
        {
            // Each list is created here, so a fresh item can be added to at once without a null
            // check; the public setters can still replace any list with null later.
            PhraseWords = new List<string>();
            PhraseReplaceWords = new List<string>();
            PhraseDeleteWords = new List<string>();
            // The three integer types start at -1 rather than the int default of 0.
            PhraseType = -1;
            PreciseWords = new List<string>();
            PreciseReplaceWords = new List<string>();
            PreciseDeleteWords = new List<string>();
            PreciseType = -1;
            DeleteType = -1;
        }
    }
}
