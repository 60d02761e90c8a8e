/*
 * Edits three flags of an IntelliExtendType, one each for age, gender and region, each backed by a
 * checkbox. SetStatus lets the host enable or disable each checkbox by a numeric code. GetValue
 * reports a flag as true only when its checkbox is both enabled and checked, so disabling a box
 * removes its effect without clearing its tick. SetValue copies the flags into the checkboxes and
 * leaves their enabled state alone.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using System.Collections.Generic;
    using System.Windows;
    using Prilarix.Common;
    using QuaveNor.Feed.Kuaishou.Model;

    /// <summary>
    /// 版位管理器-组合投放功能
    /// </summary>
    public partial class ModuleHostingIntelli : UserControlPopup, IResultFilter<IntelliExtendType>
    {
        /// <summary>
        /// 结果值
        /// </summary>
        private readonly Result<IntelliExtendType> result = null;

        /// <summary>
        /// 结果值
        /// </summary>
        public Result<IntelliExtendType> Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleHostingIntelli() : base()
        {
            this.result = new Result<IntelliExtendType>();
            this.InitializeComponent();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<IntelliExtendType> GetValue()
        {
            var data = new IntelliExtendType();
            // An unset (null) check state counts as false, and a disabled box yields false even if
            // it is ticked.
            data.NoAgeBreak = this.JwCheckBox_Age.IsEnabled && this.JwCheckBox_Age.IsChecked.GetValueOrDefault();
            data.NoGenderBreak = this.JwCheckBox_Gender.IsEnabled && this.JwCheckBox_Gender.IsChecked.GetValueOrDefault();
            data.NoAreaBreak = this.JwCheckBox_Region.IsEnabled && this.JwCheckBox_Region.IsChecked.GetValueOrDefault();
            return this.Result.Success(data);
        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(IntelliExtendType data)
        {
            // A null value leaves the current ticks unchanged, and enabled state is never touched
            // here.
            if (data != null)
            {
                this.JwCheckBox_Age.IsChecked = data.NoAgeBreak;
                this.JwCheckBox_Gender.IsChecked = data.NoGenderBreak;
                this.JwCheckBox_Region.IsChecked = data.NoAreaBreak;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="type">类型:0年龄1性别2地区</param>
        /// <param name="isEnable">是否启用</param>
        public void SetStatus(int type, bool isEnable)
        {
            // The codes are 0 for age, 1 for gender and 2 for region. Any other value is ignored.
            switch (type)
            {
                case 0:
                    this.JwCheckBox_Age.IsEnabled = isEnable;
                    break;
                case 1:
                    this.JwCheckBox_Gender.IsEnabled = isEnable;
                    break;
                case 2:
                    this.JwCheckBox_Region.IsEnabled = isEnable;
                    break;
            }
        }
    }
}
