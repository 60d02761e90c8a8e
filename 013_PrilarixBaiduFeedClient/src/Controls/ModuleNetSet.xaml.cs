/*
 * Popup that edits one setting for a batch of items. SetValue maps a description to its code under
 * the DeviceCrowd category and selects that key in JwGroupBox_NetSet. GetValue, which ResultFilter
 * forwards to, reads the selected string key back and wraps it as a success.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleNetSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNetSet : UserControlPopup, IResultFilter<string>
    {
        public ModuleNetSet()
        {
            InitializeComponent();
        }

        public void SetShow(int curNum)
        {
            // The item count goes inside 【】 before the fixed caption, so 3 gives "【3】批量编辑网络加速".
            SetDesc("【" + curNum + "】批量编辑网络加速");
        }

        /// <summary>
        /// IResult<string>接口
        /// </summary>
        public Result<string> Result { get; } = new Result<string>();

        public Result<string> GetValue()
        {
            var index = JwGroupBox_NetSet.GetSelectedKey<string>();
            return Result.Success(index);
        }

        public void SetValue(string data)
        {
            // The selection is keyed by code, so the incoming description text has to be turned
            // into its code before the group box can select it.
            var ss = BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.DeviceCrowd, data);
            JwGroupBox_NetSet.SetSelectedByKey(ss);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
