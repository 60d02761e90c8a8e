/*
 * Serializable form of one WhereJoin, carrying its IsAnd flag taken from Join together with a
 * parameter or a nested where builder.
 */
using System;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterWhereJoin
    {
        /// <summary>
        /// 链接方式
        /// </summary>
        public bool IsAnd { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public AdapterParameter Param { get; set; }
        /// <summary>
        /// WhereBuilder
        /// </summary>
        public AdapterWhereBuilder SubBuilder { get; set; }

        public static implicit operator AdapterWhereJoin(WhereJoin whereJoin)
        {
            if (whereJoin == null)
            {
                return null;
            }
            // The GetNestedBuilder result passes through the AdapterWhereBuilder conversion, which
            // yields null for a null builder.
            return new AdapterWhereJoin() { IsAnd = whereJoin.Join, Param = whereJoin.GetParameter(), SubBuilder = whereJoin.GetNestedBuilder() };
        }

        /// <summary>
        /// SubBuilder takes precedence over Param. If SubBuilder is null or yields no WhereBuilder,
        /// Param is tried. When neither produces anything, null is returned, and
        /// AdapterWhereBuilder then drops this join.
        /// </summary>
        public WhereJoin ToWhereJoin(Database db)
        {
            if (SubBuilder != null)
            {
                WhereBuilder inner = SubBuilder.ToWhereBuilder(db);
                if (inner != null)
                {
                    return new WhereJoin(IsAnd, inner);
                }
            }

            if (Param != null)
            {
                Parameter parameter = Param.ToParameter(db);
                if (parameter != null)
                {
                    return new WhereJoin(IsAnd, parameter);
                }
            }

            return null;
        }
    }
}
