/*
 * Wraps a nested TargetTemplate editor in a popup and returns its value as a Result. ResultFilter
 * delegates to GetValue. GetValue passes the editor's failures through and logs thrown exceptions,
 * returning them as failed results. SetValue fills a missing TemplateId with 0 before loading the
 * data into the editor.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// TargetTemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetTemplateControl : UserControlPopup, IResultFilter<MTargetTemplate>
    {
        public Result<MTargetTemplate> Result { get; private set; } = new Result<MTargetTemplate>();

        public TargetTemplateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带返回处理的数据接口
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取数据，带返回结果对象
        /// </summary>
        /// <returns></returns>
        public Result<MTargetTemplate> GetValue()
        {
            try
            {
                var temp = new MTargetTemplate();
                // On success the editor's data replaces the empty default template. Otherwise the
                // editor's fail messages are returned unchanged.
                var r = TargetTemplate.GetValue();
                if (r.State == ResultState.Success)
                    temp = r.Data;
                else return Result.Fail(r.Fails);
                return Result.Success(temp);
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the caller; the full exception goes to the
                // log.
                FLogger.Error("获取目标定向失败！", ex);
                return Result.Fail(ex.Message);
            }
        }
        /// <summary>
        /// 设置目标模板
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MTargetTemplate data)
        {
            var baseInfo = data;
            if (!data.TemplateId.HasValue)
            {
                // An absent id becomes 0, so the editor is never given a null TemplateId.
                baseInfo.TemplateId = 0;
            }
            TargetTemplate.SetValue(baseInfo);
        }

    }
}
