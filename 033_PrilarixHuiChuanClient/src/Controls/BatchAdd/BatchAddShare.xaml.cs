/*
 * Checks the popup's inputs (the chosen show mode, an optional click-monitoring link and a
 * required source text) and packs them into one BatchAddRulePublicItem inside the shared Result.
 * ResultFilter, the override from UserControlPopup, returns the same outcome as GetValue.
 */
using System;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddShare.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddShare : UserControlPopup, IResultFilter<BatchAddRulePublicItem>
    {
        public Result<BatchAddRulePublicItem> Result { get; private set; } = new Result<BatchAddRulePublicItem>();

        public BatchAddShare()
        {
            InitializeComponent();


        }

        public Result<BatchAddRulePublicItem> GetValue()
        {
            //展现方式
            var ideaShowType = this.JwGroupBox_IdeaShowType.GetSelectedKey().ToInt(0);
            //点击监测链接
            var url = this.JwComboBox_clickMonitorUrl.Text.Trim();
            // An empty link is accepted as is; only a non-empty link has to pass the format and
            // length checks.
            if (!string.IsNullOrEmpty(url))
            {
                if (!StringHelper.IsHttpHeader(url))
                {
                    return this.Result.Fail("点击监测链接格式不正确");
                }
                // The format check runs first, so a 1025-character link with a valid scheme still
                // fails here.
                if (url.Length > 1024)
                {
                    return this.Result.Fail("点击监测链接长度不能大于1024");
                }
            }

            //广告创意来源长度限制1-20字符
            var commonSource = this.JwComboBox_CommonSource.Text.Trim();
            // The text is trimmed before measuring, so input of only spaces gives length 0 and is
            // rejected, as is any 21-character source.
            var commonSourceLength = commonSource.Length;
            if (commonSourceLength < 1 || commonSourceLength > 20)
            {
                return this.Result.Fail("广告创意来源长度限制为1-20字符");
            }

            return this.Result.Success(new BatchAddRulePublicItem
            {
                ClickMonitorUrl = url,
                ShowMode = ideaShowType,
                CommonSource = commonSource
            });
        }

        public void SetValue(BatchAddRulePublicItem data)
        {
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void Clear()
        {
        }
    }
}
