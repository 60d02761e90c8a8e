/*
 * A popup that lets the user choose report columns for a material level and saves the choice. At
 * construction the column-set control receives a map from each ColumnConfigEnum value to its
 * attached label. It also gets callbacks into ColumnConfigHelper for per-group and full column
 * models. SetType selects which level's columns are shown. ResultFilter runs GetValue, which saves
 * the control's result and then calls the static RefreshCurrentGrid callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Client.Common;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls.ColumnSet
{
    /// <summary>
    /// ColumnConfig.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnConfig : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Assigned elsewhere and invoked only after a save reports success.
        /// </summary>
        public static Action RefreshCurrentGrid;
        public ColumnConfig()
        {
            InitializeComponent();

            InitStaticData();
        }
        void InitStaticData()
        {
            Dictionary<int, string> list = new Dictionary<int, string>();

            foreach (var item in Enum.GetValues(typeof(ColumnConfigEnum)))
            {
                // Keys are the enum's integer values, so enum members that share a value collapse
                // into one entry.
                list[(int)item] = ((ColumnConfigEnum)item).GetAttachBinderData();
            }

            ExColumnSet.SetSource(list, ColumnConfigHelper.mReportTypes,0,false);
            ExColumnSet.GetSource += (data) =>
            {
                return ColumnConfigHelper.GetModels((ColumnConfigEnum)data);
            };

            ExColumnSet.GetAllSource += () =>
            {
                return ColumnConfigHelper.GetColumnConfig();
            };

        }

        public Result<string> Result { get; set; } = new Result<string>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            try
            {
                if (ColumnConfigHelper.SaveColumnConfig(ExColumnSet.GetResult()))
                {
                    RefreshCurrentGrid?.Invoke();
                }

                // Success is returned even when SaveColumnConfig returns false; only an exception
                // produces Fail.
                return Result.Success();
            }
            catch (Exception ex)
            {
                Logger.Error("修改报表列集合异常", ex);
                return Result.Fail("修改报表列集合异常");
            }
        }

        public void SetValue(string value)
        {

        }

        internal void SetType(ELocalMateriayType? eLocalMateriayType)
        {
            try
            {


            int type = 0;
            // For example, 关键词 maps to 8, while null or an unlisted value leaves the type at 0.
            switch (eLocalMateriayType)
            {
                case ELocalMateriayType.账户: type = 1; break;
                case ELocalMateriayType.计划: type = 2; break;
                case ELocalMateriayType.单元: type = 3; break;
                case ELocalMateriayType.创意: type = 4; break;
                case ELocalMateriayType.关键词: type = 8; break;
                case ELocalMateriayType.创意与关键词: type = 9; break;
                case ELocalMateriayType.媒体: type = 10; break;


            }

            ExColumnSet.SetCurrentType(type);
            
            }
            catch (Exception ex)
            {
                Logger.Error("设置列集合类型异常", ex);
            }
        }
    }
}
