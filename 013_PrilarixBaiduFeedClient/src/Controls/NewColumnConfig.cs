/*
 * Drives a column-configuration popup. It fills ExColumnSet with one labelled entry per
 * NewColumnConfigEnum value except All, CR, Crs and Crt, and gives it callbacks that read the
 * current and the full settings from NewColumnConfigHelper. SetImportModels and Import switch the
 * set's current type. GetValue saves the set's result through NewColumnConfigHelper and calls
 * NewRefreshCurrentGrid when that save returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Model;
using Prilarix.ExControl;
using Logger = Prilarix.Baidu.Feed.Client.Controls.Common.Logger;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 万象词条添加
    /// </summary>
    public partial class NewColumnConfig : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Called from GetValue only when NewSaveColumnConfig returns true, so the owner can redraw
        /// its grid.
        /// </summary>
        public Action NewRefreshCurrentGrid;

        /// <summary>
        /// Stored from the constructor argument, defaulting to 1.
        /// </summary>
        public int _index = 1;
        /// <summary>
        /// 实例化,设置默认值
        /// </summary>
        public NewColumnConfig(int index = 1)
        {
            InitializeComponent();
            this._index = index;
            InitEvent();
        }

        private void InitEvent()
        {
            // Maps each enum value's integer to its display text from GetAttachBinderData; the
            // skipped names All, CR, Crs and Crt get no entry and so never reach ExColumnSet.
            Dictionary<int, string> mColumnShow = new Dictionary<int, string>();
            var t = typeof(NewColumnConfigEnum);
            foreach (var item in System.Enum.GetValues(typeof(NewColumnConfigEnum)))
            {
                if (!item.ToString().Equals("All"))
                {
                    if (!item.ToString().Equals(NewColumnConfigEnum.CR.ToString()) &&
                    !item.ToString().Equals(NewColumnConfigEnum.Crs.ToString()) &&
                    !item.ToString().Equals(NewColumnConfigEnum.Crt.ToString()))
                    {
                        // The names come from GetValues on the same enum, so parsing turns each
                        // one back into its typed value; a null from StringToEnum leaves that
                        // value out of the dictionary.
                        NewColumnConfigEnum? newColumnConfigEnumModel = StringToEnum(item.ToString(), t);
                        if (newColumnConfigEnumModel != null)
                        {
                            mColumnShow[(int)newColumnConfigEnumModel] = global::Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(newColumnConfigEnumModel.Value);
                        }
                    }
                }
            }

            // The callbacks are attached after SetSource; ExColumnSet later asks GetSource for one
            // type's models and GetAllSource for all of them, keyed by type.
            ExColumnSet.SetSource(mColumnShow, NewColumnConfigHelper.mReportTypes, 5, false);
            ExColumnSet.GetSource += GetCurrentModels;
            ExColumnSet.GetAllSource += GetAllModels;
        }

        //将枚举值转成新创意的枚举值
        private NewColumnConfigEnum? StringToEnum(string a, Type b)
        {
            try
            {
                // Enum.Parse throws for a name the type does not define; the exception is logged
                // and null is returned instead of being passed up.
                return (NewColumnConfigEnum)System.Enum.Parse(b, a);
            }
            catch (Exception ex)
            {
                Logger.Error(137143.UUInfo(), ex);

                return null;
            }
        }

        internal void SetImportModels(int a)
        {
            try
            {
                // Exceptions from switching the type are logged and swallowed, so the caller gets
                // no signal of failure.
                ExColumnSet.SetCurrentType(a);
            }
            catch (Exception ex)
            {
                Logger.Error(60327.UUInfo(), ex);
            }
        }

        //获取当前选项卡设置
        private List<ExColumnConfigModel> GetCurrentModels(int a)
        {
            // The integer from ExColumnSet is cast back to NewColumnConfigEnum without a range
            // check before the lookup.
            return NewColumnConfigHelper.GetModels((NewColumnConfigEnum)a);
        }

        //获取全部选项卡设置
        private Dictionary<int, List<ExColumnConfigModel>> GetAllModels()
        {
            return NewColumnConfigHelper.GetColumnConfig();
        }

        #region IResultFilter
        private Result<string> _Result = new Result<string>();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<string> Result
        {
            get { return _Result; }
            set { _Result = value; }
        }


        /// <summary>
        /// 获取结果值(自动实现)
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取结果值
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            try
            {
                // A false return from the save skips the refresh but still yields Success; only an
                // exception produces Fail with VisualResource.ColumnFailed.
                if (NewColumnConfigHelper.NewSaveColumnConfig(ExColumnSet.GetResult()))
                {
                    NewRefreshCurrentGrid?.Invoke();
                }
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                Logger.Error(StringExtensions.UUInfo(77354), ex);
                return this.Result.Fail(VisualResource.ColumnFailed);
            }
        }
        /// <summary>
        /// 设置结果值
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {

        }
        #endregion

        internal void Import(ELocalMateriayType? eLocalMateriayType)
        {

            try
            {
                // Import maps to type 5, and every other value, including null, maps to type 0
                // before ExColumnSet is switched.
                int type = 0;
                if (eLocalMateriayType == ELocalMateriayType.Import)
                {
                    type = 5;
                }

                ExColumnSet.SetCurrentType(type);
            }
            catch (Exception ex)
            {
                Logger.Error(60327.UUInfo(), ex);
            }
        }
    }
}
