/*
 * Popup control that collects two texts, one for groups and one for plans, and returns them as a
 * ModuleBatchAddDynamic. When the host calls ResultFilter, it passes the call to GetValue.
 * GetValue reads both inputs at that moment, copies them into the fields and a new model, and
 * returns the model through the control's Result object.
 */
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 批量创建计划
    /// </summary>
    public partial class BatchAddDynamic : UserControlPopup, IResultFilter<ModuleBatchAddDynamic>
    {
        string PlanDynamic;
        string GroupDynamic;
        ModuleBatchAddDynamic ModuleBatchAddDynamic;

        bool IsLoad = false;

        public System.Action<int, long> RefreshLeftTree;
        public Result<ModuleBatchAddDynamic> Result { get; private set; } =
                       new Result<ModuleBatchAddDynamic>();

        public BatchAddDynamic()
        {
            InitializeComponent();
        }


        public Result<ModuleBatchAddDynamic> GetValue()
        {
            // Both texts are read again on every call, so the result holds what is typed when the
            // popup is confirmed. Empty input is passed on without any check.
            GroupDynamic = AddName_GroupName.GetText();
            PlanDynamic = AddName_PlanName.GetText();

            ModuleBatchAddDynamic datas = new ModuleBatchAddDynamic();
            datas.GroupDynamic = GroupDynamic;
            datas.PlanDynamic = PlanDynamic;

            return Result.Success(datas);
        }



        //请确保此处是立刻执行返回结果的代码
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ModuleBatchAddDynamic datas)
        {

        }
    }
}
