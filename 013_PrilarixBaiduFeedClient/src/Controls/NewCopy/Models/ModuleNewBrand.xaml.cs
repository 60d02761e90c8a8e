/*
 * Checks the brand promotion popup's inputs and, when they pass, packs them into a brand promotion
 * record inside the Result that ResultFilter returns. The brand name and image come from the
 * ModuleBrands child control, and the click monitor URL comes from a combo box. All three are
 * trimmed before any check runs.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    /// <summary>
    /// ModuleNewBrand.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewBrand : UserControlPopup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleNewBrand()
        {
            // One Result instance is created here, and every later ResultFilter call mutates and
            // returns that same instance.
            this.Result = new Result<ModuleNewCopy.BrandPromotion>();
            InitializeComponent();
        }

        public Result<ModuleNewCopy.BrandPromotion> Result { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            //校验
            var brand = ModuleBrands.GetBrand().Trim();
            var img = ModuleBrands.GetImage().Trim();
            var monitorUrl = JwComboBox_clickMonitorUrl.Text.Trim();
            if (string.IsNullOrWhiteSpace(brand))
            {
                return Result.Fail("品牌名称未填");
            }
            // The limit counts bytes under Encoding.Default. With a double-byte system code page,
            // a Chinese character counts 2: 5 characters give 10 bytes and pass, 6 give 12 and
            // fail, and 11 ASCII letters give 11 and pass.
            if (Encoding.Default.GetByteCount(brand) > 11)
            {
                return Result.Fail("品牌名称不能超过5个汉字或11个英文");
            }
            if (string.IsNullOrWhiteSpace(img))
            {
                return Result.Fail("品牌图片未选择");
            }
            // An empty URL is allowed. Otherwise Contains only requires $TS$ or ${TS} to appear
            // somewhere in the URL, and where it appears is not checked.
            if (!string.IsNullOrWhiteSpace(monitorUrl)
                && !monitorUrl.Contains("$TS$")
                && !monitorUrl.Contains("${TS}"))
            {
                return Result.Fail("点击监测链接最后一位必须是时间戳$TS$或${TS}");
            }
            // State and Data are overwritten on the shared Result, so a caller still holding an
            // earlier return sees the newest values.
            Result.State = ResultState.Success;
            Result.Data = new ModuleNewCopy.BrandPromotion
            {
                BrandName = brand,
                ImgUrl = img,
                MonitorUrl = monitorUrl,
            };
            return Result;
        }

    }
}
