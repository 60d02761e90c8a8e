/*
 * Maps each ESystemError value to a fixed Chinese message for display, as an extension method so
 * callers can write error.ToDesc().
 */
namespace QuaveNor
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Each listed member returns its own literal, so a member added to the enum without a case
        /// here falls through to the default.
        /// </summary>
        public static string ToDesc(this ESystemError data)
        {
            switch (data)
            {
                case ESystemError.NoOperPlanError:
                    return "未检测到投放!";
                case ESystemError.QH360NoAccountRegionError:
                    return "若头条、百度、360为海外账户,是强制要求选择和媒体账户权限一致的地区，可以加快审核和投放，若不是请选择中国并取消选择某些区域后再建计划，因为您的计划里含有部分海外地区，所以媒体在审核素材时将购买量按比例分配到每个地区，您填的素材是常规素材，所以将会与总地区数价格相乘导致素材价格超限，无法建计划。";
                case ESystemError.SystemError:
                    return "系统型错误!";
                case ESystemError.WebError:
                    return "网络错误!";
                case ESystemError.EditIgnore:
                    return "已被编辑过，忽略导入!";
                case ESystemError.ImageWHValFail:
                    return "图片宽或高不正确!";
                case ESystemError.UploadXlFail:
                    return "已投放数据上传失败!";
                case ESystemError.DataIsEmpty:
                    return "数据为空!";
                case ESystemError.SetPriceBeyondLimit:
                    return "限价型错误!";
                case ESystemError.AddLocalResourcesFail:
                    return "本地素材引用失败!";
                // Unlisted values, including numbers cast to the enum that name no member, give a
                // single dash.
                default:
                    return "-";
            }


        }
    }
}
