/*
 * Describes one column filter for the in-memory grid. It holds the filter type, an optional list
 * of MEnumFilterItem choices and an optional custom filter delegate. Three constructors cover the
 * common combinations, and every property stays publicly settable afterwards.
 */
using System;
using System.Collections.Generic;

using Prilarix.Control;

namespace Prilarix.ExControl
{
    // ExGridMemFilterCustomDelegate (自定义过滤函数): built from ExGridMemFilterCustomDelegate.cs, the (value, filter) form ExGridMem and the clients call.
	/// ================================================================================
    public class ExGridMemFilter
    {
        /// <summary>
        /// General form: any filter type may be paired with an enum list, and aCustomFilterFun
        /// defaults to null.
        /// </summary>
        public ExGridMemFilter(JwDataGridFilterType aFilterType,
            List<MEnumFilterItem> aEnumSource, ExGridMemFilterCustomDelegate aCustomFilterFun = null)
        {
            FilterType = aFilterType;

            EnumSource = aEnumSource;

            CustomFilterFun = aCustomFilterFun;
        }

        /// <summary>
        /// Shorthand that fixes the type to ComboBox, for choosing among the given enum items.
        /// </summary>
        public ExGridMemFilter(List<MEnumFilterItem> aEnumSource, ExGridMemFilterCustomDelegate aCustomFilterFun = null)
        {
            FilterType = JwDataGridFilterType.ComboBox;

            EnumSource = aEnumSource;

            CustomFilterFun = aCustomFilterFun;
        }

        /// <summary>
        /// For filter types without fixed choices. EnumSource is left null, so readers of that
        /// property see null rather than an empty list.
        /// </summary>
        public ExGridMemFilter(JwDataGridFilterType aFilterType, ExGridMemFilterCustomDelegate aCustomFilterFun = null)
        {
            FilterType = aFilterType;

            EnumSource = null;

            CustomFilterFun = aCustomFilterFun;
        }

        private ExGridMemFilterCustomDelegate customFilterFun;

        public ExGridMemFilterCustomDelegate CustomFilterFun
        {
            get { return customFilterFun; }
            set { customFilterFun = value; }
        }

        private JwDataGridFilterType filterType;

        public JwDataGridFilterType FilterType
        {
            get { return filterType; }
            set { filterType = value; }
        }

        private List<MEnumFilterItem> enumSource;

        public List<MEnumFilterItem> EnumSource
        {
            get { return enumSource; }
            set { enumSource = value; }
        }
    }
}
