/*
 * A popup that edits which grid columns each report type shows. On construction it builds an
 * id-to-label map from every ColumnConfigEnum value and hands it, with
 * ColumnConfigHelper.mReportTypes, to ExColumnSet, whose GetSource and GetAllSource callbacks read
 * column models back from ColumnConfigHelper. Callers pick the type being edited by passing an
 * ELocalMateriayType. ResultFilter saves ExColumnSet's result and invokes the static
 * RefreshCurrentGrid hook when the save succeeds.
 */
using Prilarix.Common.Extensions;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// ColumnConfig.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnConfig : UserControlPopup, IResultFilter<string>
    {
        public Models.Result<string> Result { get; set; }

        /// <summary>
        /// Static, so one hook is shared by every instance; it is invoked only after a save returns
        /// true.
        /// </summary>
        public static Action RefreshCurrentGrid;

        public ColumnConfig()
        {
            InitializeComponent();

            Result = new Models.Result<string>();

            InitView();
        }

        private void InitView()
        {
            // Keys are the enum's integer values; values sharing an integer overwrite one another,
            // so the last one's label remains.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (ColumnConfigEnum value in Enum.GetValues(typeof(ColumnConfigEnum)))
            {
                dic[(int)value] = value.GetAttachBinderData();
            }
            this.ExColumnSet.SetSource(dic, ColumnConfigHelper.mReportTypes);
            this.ExColumnSet.GetSource += (id) => ColumnConfigHelper.GetModels((ColumnConfigEnum)id);
            this.ExColumnSet.GetAllSource += () => ColumnConfigHelper.GetColumnConfig();
        }

        /// <summary>
        /// ExColumn更新当前列表
        /// </summary>
        internal void ExColumnSet_GetReportType(ELocalMateriayType? type)
        {
            try
            {
                // Stays 0 when type is null or not one of the four cases below; Keyword maps to 5,
                // so no type maps to 4.
                var columnType = 0;
                if (type.HasValue)
                {
                    switch (type)
                    {
                        case ELocalMateriayType.Group:
                            columnType = 1;
                            break;
                        case ELocalMateriayType.Plan:
                            columnType = 2;
                            break;
                        case ELocalMateriayType.Idea:
                            columnType = 3;
                            break;
                        case ELocalMateriayType.Keyword:
                            columnType = 5;
                            break;    
                    }
                }
                this.ExColumnSet.SetCurrentType(columnType);
            }
            catch (Exception exp)
            {
                LogHelper.mLog.Error("处理报表类型改变出现异常", exp);
            }

        }
        public Models.Result<string> GetValue()
        {
            try
            {
                // Success is returned even when the save returns false; only the refresh is
                // skipped.
                if (ColumnConfigHelper.SaveColumnConfig(this.ExColumnSet.GetResult()))
                    RefreshCurrentGrid?.Invoke();
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                LogHelper.mLog.Error("GetValue出现异常", ex);
                // Exceptions are logged and reported as a failed result rather than rethrown.
                return Result.Fail("发生异常");
            }

        }

        /// <summary>
        /// The popup's result filter runs GetValue, so confirming the popup is what saves the
        /// columns.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// The string overload ignores its value.
        /// </summary>
        public void SetValue(string value)
        {

        }

        // The report and main screens' forms: the column set of the screen type they show.
        internal void SetValue(ELocalMateriayType type) => ExColumnSet_GetReportType(type);

        /// <summary>
        /// A null type selects column type 0.
        /// </summary>
        internal void ShowMaterialColumn(ELocalMateriayType? type) => ExColumnSet_GetReportType(type);
    }
}
