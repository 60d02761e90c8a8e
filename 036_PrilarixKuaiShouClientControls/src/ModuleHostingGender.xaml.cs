/*
 * Provides a popup editor for gender targeting that returns the key chosen in a single group box
 * as a string. The "0" key means no gender limit. GetValue turns "0" into an empty string, and
 * SetValue turns a null or empty string back into "0", so values round-trip.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using System;
    using System.Windows;
    using Prilarix.Common;

    /// <summary>
    /// 性别
    /// </summary>
    public partial class ModuleHostingGender : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 结果值
        /// </summary>
        private readonly Result<string> result = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleHostingGender() : base()
        {
            this.result = new Result<string>();
            this.InitializeComponent();
        }

        /// <summary>
        /// 结果值
        /// </summary>
        public Result<string> Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            var item = this.JwGroupBox_Gender.GetSelectedKey<string>();
            // The "no limit" option comes out as an empty string, not as "0". Every other key is
            // passed through unchanged.
            if ("0".Equals(item))
            {
                item = string.Empty;
            }
            return this.Result.Success(item);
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
        public void SetValue(string data)
        {
            // A null or empty value selects the "0" option, which is the reverse of the mapping in
            // GetValue.
            if (string.IsNullOrEmpty(data))
            {
                data = "0";
            }
            this.JwGroupBox_Gender.SetSelectedByKey(data);
        }
    }
}
