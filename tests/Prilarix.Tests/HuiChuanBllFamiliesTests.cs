using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model.Import;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// HuiChuan Bll families (part 032) behind the client's jobs, called as the 033 screens call them.
    /// </summary>
    public class HuiChuanBllFamiliesTests
    {
        [Fact]
        public void AccountImport_CancelledBeforeAnyAccountStarts_ReportsAnInterruptedImport()
        {
            // ImportManager.ImportSelect (SameAccount) hands the screen's selection and progress to AccountImport.
            // A cancelled progress skips every target account, and the result says the import was interrupted.
            var progress = new Prilarix.Common.Progress("导入账户数据");
            progress.IsCancel = true;
            var selection = new ImportSelectResult
            {
                ImportType = EImportType.SameAccount,
                PlatformType = Prilarix.Common.EPlatform.HuichuanSEM,
                PlanSelect = new ImportPlanSelectModel { AccID = 9001, DicSelectPlans = new ConcurrentDictionary<long, string>() },
                TargetAccs = new List<long> { 9002, 9003 },
            };

            var result = new AccountImport(progress, selection).Import();

            Assert.False(result.Result);
            Assert.Equal("已中断", result.Message);
        }

        [Fact]
        public void SeniorAdd_Panorama_ValidatesTheTitleTheAddScreenFilled_AndFlagsAnEmptyOne()
        {
            // BSEMSeniorPanorama.AddNew stamps each new creative with what SEMSeniorPanoramaValid finds in the
            // add screen's columns; a filled title passes, an empty one is the required-field error.
            var title = Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor.Title;
            Assert.Null(Prilarix.HuiChuan.Valid.SEMSeniorPanoramaValid.ValidColumn(title, "SpringPanoramaSale2026"));

            var error = Prilarix.HuiChuan.Valid.SEMSeniorPanoramaValid.ValidColumn(title, "");
            Assert.NotNull(error);
            Assert.True(error.IsError);
            Assert.Equal(919413, error.ErrorCode);
        }
    }
}
