/*
 * A popup control that offers column-configuration categories drawn from ColumnConfigEnum and
 * saves the user's choice. InitData builds an id-to-text map of the categories and hands it to
 * ExColumnSet. It also wires ExColumnSet's source callbacks to ColumnConfigHelper, so column lists
 * are loaded when ExColumnSet asks for them. When the popup's result is requested, ExColumnSet's
 * selection is saved through ColumnConfigHelper, and on a successful save every subscriber of the
 * shared static RefreshCurrentGrid callback is told to reload. SetCurrentType can be called
 * afterwards to switch ExColumnSet to the category matching a local material type.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.ColumnSet
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Prilarix.Baidu.Feed.Client.Common;
    using Prilarix.Baidu.Feed.Client.Controls.Models;
    using Prilarix.Baidu.Feed.Model;
    using Prilarix.Common.Extensions;
    using Prilarix.ExControl;

    /// <summary>
    /// ColumnConfig.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnConfig : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 某些地方可能不好去刷新
        /// </summary>
        public static Action RefreshCurrentGrid;

        /// <summary>
        /// Backing instance for Result; GetValue reports both success and failure through this same
        /// object.
        /// </summary>
        private Result<string> result = new Result<string>();

        public Result<string> Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public ColumnConfig(bool isImport = false)
        {
            // Must run before InitData, because InitData uses ExColumnSet, which
            // InitializeComponent creates from the XAML.
            this.InitializeComponent();

            this.InitData(isImport);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData(bool isi = false)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            Type type = typeof(ColumnConfigEnum);

            // The import flag picks the subset: when true only the member whose name equals
            // Constants.Import is kept, and when false every member except that one is kept.
            foreach (var item in Enum.GetValues(typeof(ColumnConfigEnum)))
            {
                if (isi)
                {
                    if (item.ToString() != Constants.Import)
                        continue;
                }
                else
                {
                    if (item.ToString() == Constants.Import)
                        continue;
                }

                // The member's name is parsed back to the enum; a null result skips the entry
                // instead of stopping the loop.
                ColumnConfigEnum? n = GetEnum(item.ToString(), type);

                if (n == null)
                    continue;

                // The key is the member's integer value, and the text is whatever
                // GetAttachBinderData returns for it; a repeated value would overwrite the earlier
                // entry.
                dic[(int)n] = n.Value.GetAttachBinderData();
            }

            this.ExColumnSet.SetSource(dic, new List<int>(), 0);
            // ExColumnSet passes back an integer key, which is cast to the enum so the column
            // models for that category can be fetched.
            this.ExColumnSet.GetSource += n => GetModels((ColumnConfigEnum)n);
            this.ExColumnSet.GetAllSource += () => ColumnConfigHelper.GetColumnConfig();
        }

        /// <summary>
        /// 转换类型
        /// </summary>
        private ColumnConfigEnum? GetEnum(string aKey, Type type)
        {
            try
            {
                // Enum.Parse throws for a name that is not defined in the enum; the error is
                // logged and null is returned.
                return (ColumnConfigEnum)Enum.Parse(type, aKey);
            }
            catch (Exception e)
            {
                Logs.Log.Error(nameof(aKey), e);
                return null;
            }
        }

        /// <summary>
        ///  获取对应的值数据
        /// </summary>
        private List<ExColumnConfigModel> GetModels(ColumnConfigEnum n)
        {
            return ColumnConfigHelper.GetModels(n);
        }

        /// <inheritdoc/>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <inheritdoc/>
        public Result<string> GetValue()
        {
            try
            {
                // The save result only controls whether the grid refresh runs.
                if (ColumnConfigHelper.SaveColumnConfig(this.ExColumnSet.GetResult()))
                {
                    RefreshCurrentGrid?.Invoke();
                }

                // Success is returned even when SaveColumnConfig reports false.
                return this.Result.Success();
            }
            catch (Exception e)
            {
                Logs.Log.Error(nameof(GetValue), e);
                // An exception thrown by the save or by a refresh subscriber becomes a failed
                // result.
                return this.Result.Fail("发生错误");
            }
        }

        /// <inheritdoc/>
        public void SetValue(string value)
        {
        }

        /// <summary>
        /// 为什么要在这里改变，一，物料－本地  二生效的地方很多，
        /// 为了维护起来方便，在这里改变
        /// </summary>
        internal void SetCurrentType(ELocalMateriayType? t)
        {
            try
            {
                // A null type, or any value not listed below, leaves the category at 1; for
                // example, Idea maps to 4.
                int type = 1;

                if (t != null)
                {
                    switch (t)
                    {
                        case ELocalMateriayType.Plan:
                            type = 2;
                            break;
                        case ELocalMateriayType.Group:
                            type = 3;
                            break;
                        case ELocalMateriayType.Idea:
                            type = 4;
                            break;
                        case ELocalMateriayType.Basic:
                            type = 5;
                            break;
                        case ELocalMateriayType.Import:
                            type = 6;
                            break;
                        default:
                            break;
                    }
                }

                this.ExColumnSet.SetCurrentType(type);
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the popup stays usable.
                Logs.Log.Error(nameof(SetCurrentType), e);
            }
        }
    }
}
