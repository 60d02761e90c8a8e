using System;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // PredicateCache, moved word for word from BPlan.ReAddStates.cs (BPlan.ApplyChanges uses it; .ReAddStates waits on the creative families).
    public partial class BPlan
    {
        /// <summary>
        /// Holds delegates and matching methods that find columns and parameters by name. Several
        /// methods do the same comparison under different names, so each delegate field has its own
        /// target.
        /// </summary>
        [Serializable]
        private sealed class PredicateCache
        {
            /// <summary>
            /// One shared instance whose methods the static delegate fields can point to.
            /// </summary>
            public static readonly PredicateCache Instance = new PredicateCache();
            public static Predicate<SqlColumn> PlanIdFilter;
            public static Predicate<SqlColumn> TargetIndexFilter;
            public static Func<UminterestModel, long> ModelIdSelector;
            public static Func<Column, string> ColumnNameSelector;
            public static Func<Column, string> AltColumnNameSelector;
            public static Predicate<SqlColumn> PlanNameFilter;
            public static Predicate<SqlColumn> PlanNameFilterAlt;
            public static Predicate<SqlColumn> PlanNameFilterSecond;
            public static Predicate<SqlColumn> PlanNameFilterThird;
            public static Func<Parameter, bool> LocalStatusParameterFilter;
            public static Func<Parameter, bool> PlanNameParameterFilter;
            public static Func<Parameter, bool> GroupIdTagParameterFilter;
            public static Func<Parameter, bool> TagIdParameterFilter;
            public static Func<Parameter, bool> GroupIdTagParameterFilterAlt;
            public static Func<Parameter, bool> TagIdParameterFilterAlt;

            internal bool MatchesPlanId(SqlColumn a)
            {
                // string.Equals compares case-sensitively and ordinally. A null Name throws.
                return a.Name.Equals(HuiChuan.PlanEditor.PlanId.Name);
            }

            internal bool MatchesTargetIndex(SqlColumn a)
            {
                return a.Name.Equals(HuiChuan.PlanEditorObjective.TargetIndex.Name);
            }

            internal long GetModelId(UminterestModel a)
            {
                return a.Id;
            }

            internal string GetColumnName(Column a)
            {
                return a.Name;
            }

            internal string GetColumnNameAlt(Column a)
            {
                return a.Name;
            }

            internal bool MatchesPlanName(SqlColumn a)
            {
                return a.Name.Equals(HuiChuan.PlanEditor.PlanName.Name);
            }

            internal bool MatchesPlanNameAlt(SqlColumn a)
            {
                return a.Name.Equals(HuiChuan.PlanEditor.PlanName.Name);
            }

            internal bool MatchesPlanNameSecond(SqlColumn a)
            {
                return a.Name.Equals(HuiChuan.PlanEditor.PlanName.Name);
            }

            internal bool MatchesPlanNameThird(SqlColumn a)
            {
                return a.Name.Equals(HuiChuan.PlanEditor.PlanName.Name);
            }

            internal bool MatchesLocalStatusParameter(Parameter a)
            {
                // Matches on the parameter's column name, so a null Column throws.
                return a.Column.Name.Equals(HuiChuan.PlanEditor.LocalStatus.Name);
            }

            internal bool MatchesPlanNameParameter(Parameter a)
            {
                return a.Column.Name.Equals(HuiChuan.PlanEditor.PlanName.Name);
            }

            internal bool MatchesGroupIdTagParameter(Parameter a)
            {
                // The == operator gives the same ordinal comparison as Equals but allows a null
                // Name.
                return a.Column.Name == HuiChuan.Tag.GroupID.Name;
            }

            internal bool MatchesTagIdParameter(Parameter a)
            {
                return a.Column.Name == HuiChuan.Tag.Id.Name;
            }

            internal bool MatchesGroupIdTagParameterAlt(Parameter a)
            {
                return a.Column.Name == HuiChuan.Tag.GroupID.Name;
            }

            internal bool MatchesTagIdParameterAlt(Parameter a)
            {
                return a.Column.Name == HuiChuan.Tag.Id.Name;
            }
        }
    }
}
