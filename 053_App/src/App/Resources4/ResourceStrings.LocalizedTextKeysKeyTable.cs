using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;

namespace App.Resources4
{
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
internal partial class ResourceStrings
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText114940()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(114940), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText114956()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(114956), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText114972()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(114972), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText114988()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(114988), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115004()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115004), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115020()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115020), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115036()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115036), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115052()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115052), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115068()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115068), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115084()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115084), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115100()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115100), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115116()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115116), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115132()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115132), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115148()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115148), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115164()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115164), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115180()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115180), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115196()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115196), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115212()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115212), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115228()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115228), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115244()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115244), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115258()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115258), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115274()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115274), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115290()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115290), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115306()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115306), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115322()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115322), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115338()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115338), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115354()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115354), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115370()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115370), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115386()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115386), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115402()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115402), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115418()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115418), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115434()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115434), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115450()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115450), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115466()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115466), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115482()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115482), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115498()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115498), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115514()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115514), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115530()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115530), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115546()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115546), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText70450()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(70450), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115562()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115562), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115578()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115578), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115594()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115594), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115610()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115610), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115626()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115626), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115642()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115642), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115658()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115658), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115674()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115674), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115690()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115690), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115706()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115706), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115722()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115722), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115738()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115738), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115754()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115754), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115770()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115770), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115786()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115786), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115802()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115802), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115818()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115818), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115834()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115834), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115850()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115850), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115866()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115866), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115882()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115882), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115898()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115898), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115914()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115914), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115930()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115930), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115946()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115946), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115962()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115962), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115978()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115978), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText115994()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(115994), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText116010()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(116010), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText116026()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(116026), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText116042()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(116042), ResourceStrings.resourceCulture);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static string LocalizedText116058()
  {
    return ResourceStrings.Manager.GetString(ResourceKeys.KeyTable.Decode(116058), ResourceStrings.resourceCulture);
  }
}
}
