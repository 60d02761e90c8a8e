using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Models
{
    public class JwCModel
    {
        private string title;
        private string cid;

        public JwCModel()
        {
        }

        /// <summary>
        /// The form the HuiChuan client's editor builders (033 ControlHelper pieces) make a field by: the
        /// column's title, the Cid joining the content type and the column name, as ControlHelper.BuildJwCModel does.
        /// </summary>
        public JwCModel(EContentType aType, Prilarix.Data.V3.SqlColumn aColumn, Dictionary<string, string> aPropertys)
        {
            ContentType = aType;
            Title = aColumn.Title;
            Cid = string.Format("{0}_{1}", aType, aColumn.Name);
            ContentPropertys = aPropertys;
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { [MethodImpl(MethodImplOptions.NoInlining)]get => title; [MethodImpl(MethodImplOptions.NoInlining)]set => title = value; }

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
