using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Models
{
    public class JwCModel
    {
        private string title;
        private string cid;

        /// <summary>
        /// Title
        /// </summary>
        public string Title { [MethodImpl(MethodImplOptions.NoInlining)]get => title; [MethodImpl(MethodImplOptions.NoInlining)]set { title = value; if (!value.EndsWith("#")) { title += "#"; } } }

        /// <summary>
        /// Id
        /// </summary>
        public string Cid { [MethodImpl(MethodImplOptions.NoInlining)]get => cid; [MethodImpl(MethodImplOptions.NoInlining)]set => cid = value; }

        /// <summary>
        /// 类型
        /// </summary>
        public EContentType ContentType { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public Dictionary<string, string> ContentPropertys { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
    }
}
