/*
 * Column-settings popup: the constructor fills ExColumnSet with one entry per ColumnConfigEnum
 * value allowed by the isReport mode. It also registers callbacks that load one category's column
 * models, or the whole saved configuration, from ColumnConfigHelper. Host pages then choose the
 * category being edited through SetCurrentType, which maps an ELocalMateriayType to an enum value.
 * When the popup's result is requested, ResultFilter calls GetValue, which saves ExColumnSet's
 * result and, if the save reports success, invokes the static RefreshCurrentGrid callback. Because
 * RefreshCurrentGrid is static, it is shared by every instance, so whichever page assigned it last
 * is the one refreshed.
 */
#nullable disable
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls.ColumnSet;

public partial class ColumnConfig : Prilarix.KuaiShou.Client.Controls.UserControlPopup, IResultFilter<string>
{
    /// <summary>
    /// 保存修改列完后，刷新当前具体页面
    /// </summary>
    public static Action? RefreshCurrentGrid = null;
    public Result<string> Result { get; set; } = new Result<string>();

    private static log4net.ILog logger => Program.logger;

    public ColumnConfig(bool isReport = false)
    {
        InitializeComponent();
        InitComboBox(isReport);
    }
    /// <param name="a">true只能是显示指定视频 false只能是显示账号和视频</param>
    private void InitComboBox(bool a = false)
    {
        Dictionary<int, string> dict = new Dictionary<int, string>();
        foreach (var item in Enum.GetValues(typeof(ColumnConfigEnum)))
        {
            string name = item.ToString();
            // With a true, the material categories in this list are skipped; with a false, every
            // name ending in _ING is skipped instead. So MAT_YGH_ING appears in neither mode,
            // while any other _ING name appears only when a is true.
            if (a && ("MAT_VIDEO".Equals(name) ||
                "MAT_IMAGE".Equals(name) ||
                "MAT_PHOT_INFO".Equals(name) ||
                "VID_PHOT_INFO".Equals(name) ||
                "MAT_VIDEO_YGH".Equals(name) ||
                "MAT_IMAGE_YGH".Equals(name) ||
                "MAT_IMAGE_ADD".Equals(name) ||
                "MAT_VIDEO_PLAY".Equals(name) ||
                "MAT_YGH_ING".Equals(name)))
            { continue; }
            //是已完成计划 还是包含处理中。处理中才展示进度
            if (!a && name.EndsWith("_ING")) { continue; }
            ColumnConfigEnum enumItem = (ColumnConfigEnum)item;
            // Keyed by the enum's int value, so two enum names sharing a number leave only the
            // later one; the value is the display text from GetAttachBinderData.
            dict[(int)enumItem] = enumItem.GetAttachBinderData();
        }
        ExColumnSet.SetSource(dict, ColumnConfigHelper.mReportTypes);

        // The int category that ExColumnSet passes back is cast straight to ColumnConfigEnum.
        // These handlers are added with +=, so each call of InitComboBox adds another pair; the
        // constructor calls it once per instance.
        ExColumnSet.GetSource += (aType) =>
        {
            return ColumnConfigHelper.GetModels((ColumnConfigEnum)aType);
        };
        ExColumnSet.GetAllSource += () =>
        {
            return ColumnConfigHelper.GetColumnConfig();
        };
    }
    /// <summary>
    /// Parses the name a into a value of type b and casts it to ColumnConfigEnum; an unknown name
    /// or any other exception is logged and yields null instead of throwing.
    /// </summary>
    private ColumnConfigEnum? GetEnum(string a, Type b)
    {
        try
        {
            return (ColumnConfigEnum)Enum.Parse(b, a);
        }
        catch (Exception ex)
        {
            logger.Error("ColumnConfig.GetEnum()", ex);
        }
        return null;
    }
    /// <summary>
    /// 查看类型集合
    /// </summary>
    /// <param name="aType"></param>
    /// <returns></returns>
    private List<ExColumnConfigModel> GetViewModels(int aType)
    {
        // Same lookup as the GetSource handler registered in InitComboBox.
        return ColumnConfigHelper.GetModels((ColumnConfigEnum)aType);
    }

    public override IResult? ResultFilter()
    {
        return GetValue();
    }
    public Result<string> GetValue()
    {

        try
        {
            // A false return from SaveColumnConfig skips the refresh but still returns Success;
            // only an exception leads to Fail.
            if (ColumnConfigHelper.SaveColumnConfig(ExColumnSet.GetResult()))
            {
                RefreshCurrentGrid?.Invoke();
            }
            return Result.Success();
        }
        catch (Exception ex)
        {
            logger.Error("ColumnConfig.GetValue", ex);
        }

        // Reached only when saving or the refresh callback threw; the failure message is the
        // shared Language.Tip text.
        return Result.Fail(Prilarix.Control.Language.Tip);
    }
    public void SetValue(string value)
    {
    }

    // The forms 036 MainControl (report column set) and ReportControl (task columns) call.
    internal void SetEMateriayType(ELocalMateriayType aType) => SetCurrentType(aType);
    /// <summary>
    /// Both entry points forward to SetCurrentType; SetEMateriayType always passes a value, while
    /// InitShowColumnList may pass null.
    /// </summary>
    internal void InitShowColumnList(ELocalMateriayType? aType) => SetCurrentType(aType);

    /// <summary>
    /// 聚合页调用此控制列。确定当前设置那一列
    /// </summary>
    /// <param name="aType"></param>
    internal void SetCurrentType(ELocalMateriayType? aType)
    {
        try
        {
            // Stays 0 when aType is null or has no case below, so those inputs all select category
            // 0 in ExColumnSet; for example, PhotoCrowd selects (int)MAT_IMAGE instead.
            int combinNum = 0;
            if (aType != null)
            {
                //聚合类型
                switch (aType)
                {
                    //对应绑定返回值
                    case ELocalMateriayType.Video:
                        combinNum = (int)ColumnConfigEnum.MAT_VIDEO;
                        break;
                    case ELocalMateriayType.PhotoCrowd:
                        combinNum = (int)ColumnConfigEnum.MAT_IMAGE;
                        break;
                    case ELocalMateriayType.PhotoInfo:
                        combinNum = (int)ColumnConfigEnum.MAT_PHOT_INFO;
                        break;
                    case ELocalMateriayType.VideoInfo:
                        combinNum = (int)ColumnConfigEnum.VID_PHOT_INFO;
                        break;
                    case ELocalMateriayType.VideoYGH:
                        combinNum = (int)ColumnConfigEnum.MAT_VIDEO_YGH;
                        break;
                    case ELocalMateriayType.PhotoYGH:
                        combinNum = (int)ColumnConfigEnum.MAT_IMAGE_YGH;
                        break;
                    case ELocalMateriayType.CopyPhoto:
                        combinNum = (int)ColumnConfigEnum.MAT_IMAGE_ADD;
                        break;
                    case ELocalMateriayType.Playable:
                        combinNum = (int)ColumnConfigEnum.MAT_VIDEO_PLAY;
                        break;
                    case ELocalMateriayType.KwaiEffective:
                        combinNum = (int)ColumnConfigEnum.KwaiEffective;
                        break;
                }
            }
            ExColumnSet.SetCurrentType(combinNum);

        }
        catch (Exception ex)
        {
            // Errors are logged and not rethrown to the caller.
            logger.Error("SetCurrentType", ex);
        }
    }
}
