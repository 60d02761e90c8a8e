/*
 * Models creative words as an info shape for reading and an edit shape that carries the same
 * fields plus a list of ids, which ToInfo maps onto the info shape.
 */
using System;
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsCreativeWordInfo
    {
        public long CreativeWordId { get; set; }

        public string Name { get; set; }

        public string DefaultWord { get; set; }

        public List<string> Words { get; set; }

        public ECreativeWordType? ContentType { get; set; }
        /// <summary>
        /// 单词最大长度
        /// </summary>
        public long MaxWordLen { get; set; }

        public ECreativeWordStatus Status { get; set; }

        /// <summary>
        /// Nullable double here while the edit shape uses float?, so ToInfo widens Rate implicitly
        /// and a null rate stays null.
        /// </summary>
        public Nullable<double> Rate { get; set; }

        public long AccountId { get; set; }
    }


    public class ToolsCreativeWordEdit
    {
        public long AccountId { get; set; }
        public List<long> CreativeWordIds { get; set; }
        public long CreativeWordId { get; set; }
        public ECreativeWordType ContentType { get; set; }
        public string Name { get; set; }
        public string DefaultWord { get; set; }
        public long MaxWordLen { get; set; }
        public ECreativeWordStatus Status { get; set; }
        public float? Rate { get; set; }
        public List<string> Words { get; set; }

        /// <summary>
        /// Copies each single-value field into a new info object; CreativeWordIds is not carried
        /// over, and Words is the same list instance, so later changes to that list show through
        /// both objects.
        /// </summary>
        public ToolsCreativeWordInfo ToInfo()
        {
            return new ToolsCreativeWordInfo
            {
                AccountId = this.AccountId,
                CreativeWordId = this.CreativeWordId,
                Name = this.Name,
                DefaultWord = this.DefaultWord,
                Words = this.Words,
                ContentType = this.ContentType,
                MaxWordLen = this.MaxWordLen,
                Status = this.Status,
                Rate = this.Rate
            };
        }
    }
}
