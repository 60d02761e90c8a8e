/*
 * Turns one advanced-search filter item into a WhereBuilder condition on a column, lists which
 * filter signs a column of a given kind may offer, and loads and saves a user's search templates
 * through AdvSearchTemplateConfigStore. Every sign that GetWhereSignFlag offers has a matching
 * case in FilterValue's switch, so a sign picked from those lists becomes exactly one condition.
 * Loading turns each stored config into an MAdvSearchTemplateItem using the given database. Saving
 * runs the other way, turning items back into configs that are sorted by template name before the
 * store writes them.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;
namespace Prilarix.ExControl
{
    public  class AdvSearchManager
    {
        /// <summary>
        /// FilterValue and GetSearchTemplates catch exceptions and report them here under their own
        /// method name instead of throwing.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AdvSearchManager));
        // The template fields a search box shows and selects by (028 RegionReport_PlanProvDay).
        public const string Field_UUID = nameof(MAdvSearchTemplateItem.UUID);
        public const string Field_TemplateName = nameof(MAdvSearchTemplateItem.TemplateName);

        /// <summary>
        /// Builds the condition for one filter item. A null item, a None sign, or a null or empty
        /// ValueList for any sign other than IsNull and IsNotNull gives an empty builder. Any
        /// exception is logged and the builder is returned as far as it got.
        /// </summary>
        public  static WhereBuilder FilterValue(Prilarix.Data.V3.Column column, MSearchFilterItem aFilterItem)
        {
            WhereBuilder wb = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.FilterSign==EFilterSign.None)
                    return wb;
                // IsNull and IsNotNull need no operand, so only they may arrive with an empty
                // ValueList; every other case below can then read ValueList[0] without an index
                // error.
                if (aFilterItem.FilterSign != EFilterSign.IsNull && aFilterItem.FilterSign != EFilterSign.IsNotNull)
                    if (aFilterItem.ValueList == null || aFilterItem.ValueList.Count <= 0)
                        return wb;
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.Equal://等于
                        List<Prilarix.Data.V3.Value> loTemp = new List<Prilarix.Data.V3.Value>();
                        foreach (var loItem in aFilterItem.ValueList)
                        {
                            loTemp.Add(new Prilarix.Data.V3.Value(loItem));
                        }
                        // One value gives a plain comparison, while several are passed as an array
                        // in a single condition; for example, values 3 and 5 give column == [3,
                        // 5].
                        if (loTemp.Count == 1)
                        {
                            wb.And(column == loTemp[0]);
                        }
                        else
                        {
                            wb.And(column == loTemp.ToArray());
                        }
                        break;
                    case EFilterSign.NoEqual://不等于
                         loTemp = new List<Prilarix.Data.V3.Value>();
                        foreach (var loItem in aFilterItem.ValueList)
                        {
                            loTemp.Add(new Prilarix.Data.V3.Value(loItem));
                        }
                        if (loTemp.Count == 1)
                        {
                            wb.And(column != loTemp[0]);
                        }
                        else
                        {
                            wb.And(column != loTemp.ToArray());
                        }
                        break;
                    case EFilterSign.Like://包含
                    case EFilterSign.NoLike://不包含
                        List<Prilarix.Data.V3.Value> loTempLike = new List<Prilarix.Data.V3.Value>();
                        foreach (var lotemp in aFilterItem.ValueList)
                        {
                            // Wraps each value in wildcards for a contains match, so "ab" becomes
                            // "%ab%".
                            loTempLike.Add("%" + lotemp.ToString() + "%");
                        }
                        wb.And(column* loTempLike.ToArray());
                        break;
                    case EFilterSign.BeginLike://开头是
                    case EFilterSign.NoBeginLike://开头不是
                        List<Prilarix.Data.V3.Value> outputLeftItemsBeginLike = new List<Prilarix.Data.V3.Value>();
                        foreach (var lotemp in aFilterItem.ValueList)
                        {
                            // Adds only a trailing wildcard for a starts-with match, so "ab"
                            // becomes "ab%"; the sign then chooses the * or ^ operator.
                            outputLeftItemsBeginLike.Add(lotemp.ToString() + "%");
                        }
                        wb.And(aFilterItem.FilterSign == EFilterSign.BeginLike ? column * outputLeftItemsBeginLike.ToArray() : column ^ outputLeftItemsBeginLike.ToArray());
                        break;
                    case EFilterSign.LeftLike://左包含
                        List<Prilarix.Data.V3.Value> outputLeftItems = new List<Prilarix.Data.V3.Value>();
                        foreach (var lotemp in aFilterItem.ValueList)
                        {
                            // Builds the same trailing-wildcard pattern as BeginLike, so "ab"
                            // becomes "ab%".
                            outputLeftItems.Add(lotemp.ToString() + "%");
                        }
                        wb.And(column*  outputLeftItems.ToArray());
                        break;
                    case EFilterSign.RightLike://右包含
                        List<Prilarix.Data.V3.Value> outputRightItems = new List<Prilarix.Data.V3.Value>();
                        foreach (var lotemp in aFilterItem.ValueList)
                        {
                            // Adds only a leading wildcard, so "ab" becomes "%ab" and matches
                            // values ending in it.
                            outputRightItems.Add( "%" + lotemp.ToString() );
                        }
                        wb.And(column* outputRightItems.ToArray());
                        break;
                    case EFilterSign.GreaterThan://大于
                        // The ordered comparisons use only the first value and ignore any further
                        // values in the list.
                        wb.And(column > new Prilarix.Data.V3.Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.SmallerThan://小于
                        wb.And(column < new Prilarix.Data.V3.Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.GreaterEqual://大于或等于
                        wb.And(column >= new Prilarix.Data.V3.Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.SmallerEqual://小于或等于
                        wb.And(column <= new Prilarix.Data.V3.Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.Between://之间
                        Prilarix.Data.V3.Value loLeft = new Prilarix.Data.V3.Value(aFilterItem.ValueList[0]);
                        Prilarix.Data.V3.Value loRight = (Prilarix.Data.V3.Value)0;
                        // With two values both bounds are inclusive; for example, 1 and 9 give
                        // column >= 1 and column <= 9. With one value only the lower bound is
                        // applied.
                        if (aFilterItem.ValueList.Count > 1)
                        {
                            loRight = new Prilarix.Data.V3.Value(aFilterItem.ValueList[1]);
                            wb.And(column >= loLeft);
                            wb.And(column <= loRight);
                        }
                        else
                        {
                            wb.And(column >= loLeft);
                        }
                        break;
                    case EFilterSign.IsNull:
                        // An empty string counts as null here, so both a database null and ""
                        // match.
                        wb.And(column == new Prilarix.Data.V3.Value(null));
                        wb.Or(column == "");
                        break;
                    case EFilterSign.IsNotNull:
                        // The negation excludes both null values and empty strings.
                        wb.And(column != new Prilarix.Data.V3.Value(null));
                        wb.And(column != "");
                        break;
                }
            }
            catch (Exception err)
            {
                // GetCurrentMethod().Name is "FilterValue" here, which tags the log entry.
                Logger.Error(MethodBase.GetCurrentMethod().Name, err);
            }
            return wb;
        }

        /// <summary>
        /// Always returns a collection. A null result from the store gives an empty one, and an
        /// error part way through is logged and leaves only the templates converted so far.
        /// </summary>
        // 039 IdeaControl's name for FilterValue.
        public static WhereBuilder GetWhere(Prilarix.Data.V3.Column column, MSearchFilterItem aFilterItem) => FilterValue(column, aFilterItem);

        /// <summary>
        /// Loads the stored templates for a flag type and user, with null as the third argument to
        /// Load. db is not used for the load itself, only to convert each template.
        /// </summary>
        public static MSearchTemplates GetSearchTemplates(string flagtype,long uid, Database db)
        {
            MSearchTemplates loResult = new MSearchTemplates();
            try
            {
                var loTemplates = AdvSearchTemplateConfigStore.Load(flagtype, uid, null);
                if (loTemplates != null)
                {
                    foreach (var item in loTemplates)
                    {
                        MAdvSearchTemplateItem mTemplateItem = item.ConvertTemplate(db);
                        loResult.Add(mTemplateItem);
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Error(MethodBase.GetCurrentMethod().Name, err);
            }
            return loResult;

        }

        /// <summary>
        /// Returns the operators a filter of the given kind offers, each paired with its display
        /// text from GetAttachBinderData. Enum filters get two signs, and digit, date and text
        /// filters get six each; the last three kinds also get IsNull and IsNotNull appended when
        /// aIsShowNull is true. Any other kind throws.
        /// </summary>
        public static List<MSearchWhereSign> GetWhereSignFlag(FilterEnum filterEnum,bool aIsShowNull=true)
        {
            
            switch (filterEnum)
            {
                case FilterEnum.EnumFilter:
                    return new List<MSearchWhereSign>()
                {
                    new MSearchWhereSign() { Value =EFilterSign.Equal,Desc = EFilterSign.Equal.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.NoEqual,Desc = EFilterSign.NoEqual.GetAttachBinderData() },
                };
                case FilterEnum.DigitFilter:
                // Date filters share the digit filter's sign list.
                case FilterEnum.DateFilter:
                    List<MSearchWhereSign> loSignList = new List<MSearchWhereSign>()
                {
                    new MSearchWhereSign() { Value = EFilterSign.Equal, Desc = EFilterSign.Equal.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.NoEqual,Desc = EFilterSign.NoEqual.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.GreaterThan,Desc = EFilterSign.GreaterThan.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.GreaterEqual,Desc = EFilterSign.GreaterEqual.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.SmallerThan,Desc = EFilterSign.SmallerThan.GetAttachBinderData() },
                     new MSearchWhereSign() { Value = EFilterSign.SmallerEqual,Desc = EFilterSign.SmallerEqual.GetAttachBinderData() }
                };
                    if(aIsShowNull)
                    {
                        // The IsNull label carries an extra note because FilterValue's IsNull case
                        // also matches empty strings.
                        loSignList.Add(new MSearchWhereSign() { Value = EFilterSign.IsNull, Desc = EFilterSign.IsNull.GetAttachBinderData()+"(包含空字符)" });
                        loSignList.Add(new MSearchWhereSign() { Value = EFilterSign.IsNotNull, Desc = EFilterSign.IsNotNull.GetAttachBinderData() });
                    }
                    return loSignList;
                case FilterEnum.TextFilter:
                    List<MSearchWhereSign> loSignListText = new List<MSearchWhereSign>()
                {
                    new MSearchWhereSign() { Value =EFilterSign.Equal,Desc = EFilterSign.Equal.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.NoEqual,Desc = EFilterSign.NoEqual.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.Like,Desc = EFilterSign.Like.GetAttachBinderData() },
                    new MSearchWhereSign() { Value = EFilterSign.BeginLike,Desc = EFilterSign.BeginLike.GetAttachBinderData() },
                            new MSearchWhereSign() { Value = EFilterSign.LeftLike,Desc = EFilterSign.LeftLike.GetAttachBinderData() },
                             new MSearchWhereSign() { Value = EFilterSign.RightLike,Desc = EFilterSign.RightLike.GetAttachBinderData() },
                };
                    if (aIsShowNull)
                    {
                        loSignListText.Add(new MSearchWhereSign() { Value = EFilterSign.IsNull, Desc = EFilterSign.IsNull.GetAttachBinderData() + "(包含空字符)" });
                        loSignListText.Add(new MSearchWhereSign() { Value = EFilterSign.IsNotNull, Desc = EFilterSign.IsNotNull.GetAttachBinderData() });
                    }
                    return loSignListText;
                default:
                    throw new Exception("没有此过滤类型" + filterEnum.ToString() + "");
            }
        }

        /// <summary>
        /// Converts each template item into a config with Init, sorts the configs by TemplateName
        /// and hands the whole list to the store, returning the store's result. This method has no
        /// try/catch, so a null collection or a conversion or store error reaches the caller.
        /// </summary>
        public static bool SaveTemplates(string aFlag,long uid, MSearchTemplates mSearchTemplates)
        {
            List<MAdvSearchTemplateConfig> loList = new List<MAdvSearchTemplateConfig>();
            foreach (var item in mSearchTemplates)
            {
                MAdvSearchTemplateConfig loTemplate = new MAdvSearchTemplateConfig();
                loTemplate.Init(item);
                loList.Add(loTemplate);

            }
            // string.CompareTo compares using the current culture, so the saved order follows that
            // culture; a null TemplateName on the left side throws.
            loList.Sort((x, y) => x.TemplateName.CompareTo(y.TemplateName));
           return AdvSearchTemplateConfigStore.Save(aFlag,(long)uid, loList);

        }
    }
}
