using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Bll
{
    // A member AddPara/DeletePara (BSEMSeniorCard.Paras.cs) name and no part declares.
    public partial class BSEMSeniorCard
    {
        // A choice: the HuiChuan data link, as the sibling families pass it to Per.IsOpenDataLink.
        private static readonly EPlatform ExPlatform = EPlatform.Huichuan;
    }
}
