/*
 * Turns one MSearchFilterItem into a V3 WhereBuilder condition on a given column, choosing the
 * comparison from the item's FilterSign. GetMatchWhereBuilder handles list signs and pattern
 * signs, adding % to each value for 开始, 不开始, 结尾 and 不结尾. GetWhereBuilder and GetFilterWhereBuilder
 * handle the same list, single-value and range signs in the same way. Each method returns an empty
 * builder for a null item, a null or empty value list, or a sign it does not handle, and logs any
 * exception through App3.Instance.Logger.
 */
using Prilarix.Control;
using Prilarix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.ExControl
{
    internal class WhereBuilderConvertExtensions
    {
        /// <summary>
        /// Here 等于 is handled like 包含在 and 不等于 like 不包含在, each comparing the column with the whole
        /// value list rather than the first value. On an exception this method returns null instead
        /// of a builder, so callers must check for null.
        /// </summary>
        public static Prilarix.Data.V3.WhereBuilder GetMatchWhereBuilder(Prilarix.Data.V3.SqlColumn c,MSearchFilterItem e)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            try
            {
                if (e == null || (e.ValueList == null || e.ValueList.Count == 0))
                    return where;
                switch (e.FilterSign)
                {
                    case EFilterSign.包含在:
                    case EFilterSign.等于:
                        // Every list entry is wrapped as a Value and the array is combined with
                        // ==, so an item with values 1, 2 and 3 yields one condition over all
                        // three.
                        List<Prilarix.Data.V3.Value> in_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            in_Values.Add(new Prilarix.Data.V3.Value(item));
                        }

                        where.And(c.Column == in_Values.ToArray());
                        break;
                    case EFilterSign.不包含在:
                    case EFilterSign.不等于:
                        // Same construction as the branch above, combined with != instead of ==.
                        List<Prilarix.Data.V3.Value> not_in_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            not_in_Values.Add(new Prilarix.Data.V3.Value(item));
                        }
                        where.And(c.Column != not_in_Values.ToArray());
                        break;
                    // Start patterns are joined with the * operator, the same one used for 结尾,
                    // while the negated signs 不开始 and 不结尾 use ^.
                    case EFilterSign.开始:
                        List<Prilarix.Data.V3.Value> startWith_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            // Each value gets a trailing %: ab becomes ab%, which the Value quotes.
                            startWith_Values.Add(new Prilarix.Data.V3.Value(item.ToString() + "%"));
                        }
                        where.And(c.Column * startWith_Values.ToArray());
                        break;
                    case EFilterSign.不开始:
                        List<Prilarix.Data.V3.Value> notstartWith_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            // Same trailing % as 开始; only the operator differs.
                            notstartWith_Values.Add(new Prilarix.Data.V3.Value(item.ToString() + "%"));
                        }
                        where.And(c.Column ^ notstartWith_Values.ToArray());
                        break;
                    case EFilterSign.结尾:
                        List<Prilarix.Data.V3.Value> endWith_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            // The % goes in front here, so ab becomes %ab.
                            endWith_Values.Add(new Prilarix.Data.V3.Value("%" + item.ToString()));
                        }
                        where.And(c.Column * endWith_Values.ToArray());
                        break;
                    case EFilterSign.不结尾:
                        List<Prilarix.Data.V3.Value> notendWith_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            notendWith_Values.Add(new Prilarix.Data.V3.Value("%" + item.ToString()));
                        }
                        where.And(c.Column ^ notendWith_Values.ToArray());
                        break;
                    default:
                        // Signs such as 大于 or 介于 are not handled by this method and leave the
                        // builder empty.
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                // Returning null here discards any condition already added before the throw.
                App3.Instance.Logger.Error(ex);
                return null;
            }

        }

        /// <summary>
        /// Each single-value sign uses only ValueList[0] and ignores further entries; for example
        /// 大于 with values 5 and 9 adds only the condition &gt; 5. Only 包含在 and 不包含在 use the whole
        /// list.
        /// </summary>
        internal static Prilarix.Data.V3.WhereBuilder GetWhereBuilder(Prilarix.Data.V3.SqlColumn c, MSearchFilterItem e)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            try
            {
                if (e == null || (e.ValueList == null || e.ValueList.Count == 0))
                    return where;
                switch (e.FilterSign)
                {
                    case Prilarix.Control.EFilterSign.包含在:
                        List<Prilarix.Data.V3.Value> in_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            in_Values.Add(new Prilarix.Data.V3.Value(item));
                        }

                        where.And(c.Column == in_Values.ToArray());
                        break;
                    case Prilarix.Control.EFilterSign.不包含在:
                        List<Prilarix.Data.V3.Value> not_in_Values = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            not_in_Values.Add(new Prilarix.Data.V3.Value(item));
                        }
                        where.And(c.Column != not_in_Values.ToArray());
                        break;
                    // Entries are wrapped in a Value before comparison, so the operator overloads
                    // of SqlColumn build the condition rather than C# comparing the raw objects.
                    case Prilarix.Control.EFilterSign.大于:
                        where.And(c.Column > new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case Prilarix.Control.EFilterSign.等于:
                        where.And(c.Column == new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case Prilarix.Control.EFilterSign.小于:
                        where.And(c.Column < new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case Prilarix.Control.EFilterSign.大于等于:
                        where.And(c.Column >= new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case Prilarix.Control.EFilterSign.小于等于:
                        where.And(c.Column <= new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    // With values 10 and 20 this adds >= 10 and <= 20 as two separate And
                    // conditions; with only 10 it adds just >= 10, and entries past the second are
                    // ignored. The bounds are used in list order and are not swapped when the
                    // first is larger.
                    case Prilarix.Control.EFilterSign.介于:
                        Prilarix.Data.V3.Value v1 = new Prilarix.Data.V3.Value(e.ValueList[0]);
                        Prilarix.Data.V3.Value v2 = 0;
                        if (e.ValueList.Count > 1)
                        {
                            v2 = new Prilarix.Data.V3.Value(e.ValueList[1]);
                            where.And(c.Column >= v1);
                            where.And(c.Column <= v2);
                        }
                        else
                        {
                            where.And(c.Column >= v1);
                        }
                        break;
                    // Only the first entry is compared here, whereas 不包含在 excludes every entry in
                    // the list.
                    case EFilterSign.不等于:
                        where.And(c.Column != new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    default:
                        // Unhandled signs, including the pattern signs 开始 and 结尾, give an empty
                        // builder.
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                App3.Instance.Logger.Error(ex);
                // The builder is returned as it stands, so any condition added before the throw,
                // such as the lower bound of 介于, is kept.
                return where;
            }

        }

        /// <summary>
        /// Builds the same condition as GetWhereBuilder for every sign, and also returns the
        /// builder rather than null on an exception.
        /// </summary>
        internal static Prilarix.Data.V3.WhereBuilder GetFilterWhereBuilder(Prilarix.Data.V3.SqlColumn c, MSearchFilterItem e)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            try
            {
                if (e == null || (e.ValueList == null || e.ValueList.Count == 0))
                    return where;
                switch (e.FilterSign)
                {
                    case EFilterSign.包含在:
                        List<Prilarix.Data.V3.Value> inValues = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            inValues.Add(new Prilarix.Data.V3.Value(item));
                        }
                        where.And(c.Column == inValues.ToArray());
                        break;
                    case EFilterSign.不包含在:
                        List<Prilarix.Data.V3.Value> notInValues = new List<Prilarix.Data.V3.Value>();
                        foreach (var item in e.ValueList)
                        {
                            notInValues.Add(new Prilarix.Data.V3.Value(item));
                        }
                        where.And(c.Column != notInValues.ToArray());
                        break;
                    case EFilterSign.大于:
                        where.And(c.Column > new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case EFilterSign.等于:
                        where.And(c.Column == new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于:
                        where.And(c.Column < new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        where.And(c.Column >= new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        where.And(c.Column <= new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    // Same range handling as GetWhereBuilder: two entries give a closed range from
                    // the first to the second, a single entry gives only a lower bound.
                    case EFilterSign.介于:
                        Prilarix.Data.V3.Value lower = new Prilarix.Data.V3.Value(e.ValueList[0]);
                        Prilarix.Data.V3.Value upper = 0;
                        if (e.ValueList.Count > 1)
                        {
                            upper = new Prilarix.Data.V3.Value(e.ValueList[1]);
                            where.And(c.Column >= lower);
                            where.And(c.Column <= upper);
                        }
                        else
                        {
                            where.And(c.Column >= lower);
                        }
                        break;
                    // As in GetWhereBuilder, only the first entry is excluded.
                    case EFilterSign.不等于:
                        where.And(c.Column != new Prilarix.Data.V3.Value(e.ValueList[0]));
                        break;
                    default:
                        // Pattern signs such as 开始, 不开始, 结尾 and 不结尾 fall here and add no
                        // condition.
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                // After logging, the partly built builder is returned, so callers never receive
                // null from this method.
                App3.Instance.Logger.Error(ex);
                return where;
            }

        }
    }
}
