/*
 * Provides a gender-picking popup: GetValue wraps the key selected in JwGroupBox_Gender in a
 * reused Result. SetValue turns a gender description into its code through BaiduFeedEnumManager
 * and selects the box item whose key is that code's string form.
 */
using QuaveNor.Feed.Baidu;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Bll;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls {
    /// <summary>
    /// ModuleSexSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSexSet : UserControlPopup, IResultFilter<string> {

        private readonly Result<string> _Result = new Result<string>();


        #region ISelect 接口实现部分
        public void SetShow(int curNum) {
            // The count is shown inside the description. For example, curNum 3 gives text that
            // ends with "(3条)".
            SetDesc("根据计划定向类型设置(" + curNum.ToString() + "条)");
        }

        public Result<string> Result {
            get { return this._Result; }
        }

        public override IResult ResultFilter() {
            return this.GetValue();
        }

        public ModuleSexSet() {
            InitializeComponent();
        }

        /// <summary>
        /// 获取当前控件的值
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue() {

            // Whatever key is selected is returned as Success, and no empty-selection check is
            // made.
            var slSex = JwGroupBox_Gender.GetSelectedKey<string>();
            return this._Result
                .Success(slSex);
            
        }

        /// <summary>
        /// 设置当前控件的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data) {
            // The box keys are code strings, so the description is first mapped to its numeric
            // code and then converted to text.
            var liGender = BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.Gender, data);
            JwGroupBox_Gender.SetSelectedByKey(new[] { liGender.ToString() });
        }

        #endregion
    }
}
