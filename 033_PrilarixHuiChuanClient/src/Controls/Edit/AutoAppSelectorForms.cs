using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // The forms AutoAdd and ComponentAutoAdd call the app selectors by: the selector adds its
    // children's name-to-column entries to the caller's map and hands back its column names,
    // handing on to SubControlDic/GetSubNames.
    public partial class AutoAndroidappSelectior
    {
        internal void InitMaterialForTitle(ref Dictionary<string, string> aDic) => SubControlDic(ref aDic);

        internal void SetJwCDataKeyName(ref Dictionary<string, string> aDic) => SubControlDic(ref aDic);

        internal List<string> GetLables() => GetSubNames();

        internal List<string> GetAppKeys() => GetSubNames();
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    // The same forms on the iOS selector, written from the Android one's SubControlDic/GetSubNames
    // with the two children this selector builds (logo and download url).
    public partial class AutoIosappSelectior
    {
        internal void InitMaterialForTitle(ref Dictionary<string, string> aDic)
        {
            aDic.Add(EditText_AppLogo.Name, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Apppic.Name);
            aDic.Add(EditText_AppDownloadUrl.Name, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl.Name);
        }

        internal void SetJwCDataKeyName(ref Dictionary<string, string> aDic) => InitMaterialForTitle(ref aDic);

        internal List<string> GetLables()
        {
            return new List<string>()
            {
                Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Apppic.Name,
                Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl.Name
            };
        }

        internal List<string> GetIosAppKeys() => GetLables();
    }
}
