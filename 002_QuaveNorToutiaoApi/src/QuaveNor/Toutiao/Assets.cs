// The component (assets) list call of the TouTiao client's copy screens (065 ModuleNewCopy.Edit_Component,
// ModuleCopyIdea.SetValue's source component by Id),
// with its request and answer models, which no part holds: written from that caller, with only the members
// it uses. The ad platform's web API is not rebuilt here: the call is a plain stand-in that answers a failed
// call (EStatus.WebFail, no data), as KeyWord does; the picker then opens with no components.
namespace QuaveNor.Toutiao
{
    public class Assets
    {
        public static ReturnArray<AssetsInfo> List(long accountId, AssetsList data) => KeyWord.NotAvailable<AssetsInfo>();
    }

    public class AssetsList
    {
        public long? Id { get; set; }
        public string[] ComponentTypes { get; set; }
        public string[] Status { get; set; }
    }

    public class AssetsInfo
    {
        // The account a component belongs to (065 SmartAddStrategyItem).
        public long? AccountId { get; set; }
        public long? ComponentId { get; set; }
        public string ComponentName { get; set; }
        public AssetsComponentData ComponentData { get; set; }
    }

    public class AssetsComponentData
    {
        public AssetsImageInfo[] ImageInfo { get; set; }
        public string Title { get; set; }
        public string[] ProductSellingPoints { get; set; }
        public string ButtonText { get; set; }
        public int? EnablePersonalAction { get; set; }
    }

    public class AssetsImageInfo
    {
        public string Id { get; set; }
    }
}
