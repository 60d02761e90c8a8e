using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The popup ExImageItemPro opens to pick template images: GetModels builds it for an image,
    /// and on OK its Result.Data holds the images picked (set through SetValue).
    /// </summary>
    public class ExTemplateImages : UserControlPopup, IResultFilter<List<ImageSelectorItem>>
    {
        public Result<List<ImageSelectorItem>> Result { get; private set; } = new Result<List<ImageSelectorItem>>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<ImageSelectorItem>> GetValue()
        {
            return Result.Success(Result.Data);
        }

        public void SetValue(List<ImageSelectorItem> data)
        {
            Result.Data = data;
        }
    }
}
