namespace App.Resources {
internal partial class LocalizedStrings {

internal static string ResourceString00() {
return ResourceManager.GetString("jm8YBch9NRP", resourceCulture);
}

internal static string ResourceString012() {
return ResourceManager.GetString("V07YBfng4LN", resourceCulture);
}

internal static string ResourceString025() {
return ResourceManager.GetString("qsIYBOUM2NT", resourceCulture);
}

internal static string ResourceString033() {
return ResourceManager.GetString("PPYYBZHm8D7", resourceCulture);
}

internal static string ResourceString043() {
return ResourceManager.GetString("SEdYBKYOYq9", resourceCulture);
}

internal static string ResourceString053() {
return ResourceManager.GetString("uZqYBDwV4YX", resourceCulture);
}

internal static string ResourceString065() {
return ResourceManager.GetString("WupYB6A3aOE", resourceCulture);
}

internal static string ResourceString075() {
return ResourceManager.GetString("uu9YBMWRqdt", resourceCulture);
}

internal static string ResourceString083() {
return ResourceManager.GetString("aJ0YBpVCfuN", resourceCulture);
}

internal static string ResourceString095() {
return ResourceManager.GetString("z3cYBnqoLr7", resourceCulture);
}

internal static string ResourceString103() {
return ResourceManager.GetString("SoWYBHSiLsY", resourceCulture);
}

internal static string ResourceString113() {
return ResourceManager.GetString("XEuYBsups2c", resourceCulture);
}

internal static string ResourceString123() {
return ResourceManager.GetString("TUCYBV9RDnE", resourceCulture);
}

internal static string ResourceString13() {
return ResourceManager.GetString("DpAYBN6m1Og", resourceCulture);
}

internal static string ResourceString142() {
return ResourceManager.GetString("Uy2YB1BUlpQ", resourceCulture);
}

internal static string ResourceString152() {
return ResourceManager.GetString("DfMYBUAaw9k", resourceCulture);
}

internal static string ResourceString163() {
return ResourceManager.GetString("U7EYBWyrTfb", resourceCulture);
}

internal static string ResourceString173() {
return ResourceManager.GetString("Yh4YB0iZcWJ", resourceCulture);
}

internal static string ResourceString182() {
return ResourceManager.GetString("UOFYBhwjNZQ", resourceCulture);
}

internal static string ResourceString193() {
return ResourceManager.GetString("cPRYB9AG68h", resourceCulture);
}

internal static string ResourceString203() {
return ResourceManager.GetString("WSfYBvCbEsi", resourceCulture);
}

internal static string ResourceString212() {
return ResourceManager.GetString("prRYBmt0fe6", resourceCulture);
}

internal static string ResourceString222() {
return ResourceManager.GetString("OMgYBS2UrMX", resourceCulture);
}

internal static string ResourceString233() {
return ResourceManager.GetString("SN7YGBrfJnc", resourceCulture);
}

internal static string ResourceString24() {
return ResourceManager.GetString("V2BYGTnXQD8", resourceCulture);
}

internal static string ResourceString254() {
return ResourceManager.GetString("nZFYGYVg2kK", resourceCulture);
}

internal static string ResourceString263() {
return ResourceManager.GetString("i4DYGuBfQRc", resourceCulture);
}

internal static string ResourceString27() {
return ResourceManager.GetString("FGaYGiZmDpR", resourceCulture);
}

internal static string ResourceString28() {
return ResourceManager.GetString("UYkYGxWhvsE", resourceCulture);
}

internal static string ResourceString295() {
return ResourceManager.GetString("wv2YGXlFmcY", resourceCulture);
}

internal static string ResourceString305() {
return ResourceManager.GetString("lDQYGe4GvIO", resourceCulture);
}

internal static string ResourceString314() {
return ResourceManager.GetString("a4XYGcKf4CP", resourceCulture);
}

internal static string ResourceString322() {
return ResourceManager.GetString("NsPYGfgPP5O", resourceCulture);
}

internal static string ResourceString335() {
return ResourceManager.GetString("yEIYGOKRf8v", resourceCulture);
}

internal static string ResourceString342() {
return ResourceManager.GetString("IExYGZPwyIh", resourceCulture);
}

internal static string ResourceString352() {
return ResourceManager.GetString("M58YGKPCnd3", resourceCulture);
}

internal static string ResourceString363() {
return ResourceManager.GetString("h6KYGDAZD2v", resourceCulture);
}

internal static string ResourceString374() {
return ResourceManager.GetString("UwAYG6FSkMt", resourceCulture);
}

internal static string ResourceString38() {
return ResourceManager.GetString("DcTYGMMlhQn", resourceCulture);
}

internal static string ResourceString392() {
return ResourceManager.GetString("YCUYGpRe0lo", resourceCulture);
}

internal static string ResourceString404() {
return ResourceManager.GetString("verYGn44Iyx", resourceCulture);
}

internal static string ResourceString414() {
return ResourceManager.GetString("sKBYGH8ey9m", resourceCulture);
}

internal static string ResourceString422() {
return ResourceManager.GetString("VyNYGsYPim9", resourceCulture);
}

internal static string ResourceString435() {
return ResourceManager.GetString("plIYGVGsLm3", resourceCulture);
}

internal static string ResourceString444() {
return ResourceManager.GetString("jH5YGNWURWJ", resourceCulture);
}

internal static string ResourceString452() {
return ResourceManager.GetString("g9eYG1i1ajm", resourceCulture);
}

internal static string ResourceString46() {
return ResourceManager.GetString("BujYGUGyRu7", resourceCulture);
}

internal static string ResourceString474() {
return ResourceManager.GetString("f2iYGWJ4pJO", resourceCulture);
}

internal static string ResourceString484() {
return ResourceManager.GetString("bD8YG0pd8iX", resourceCulture);
}

internal static string ResourceString492() {
return ResourceManager.GetString("GYlYGhnG9OV", resourceCulture);
}

internal static string ResourceString502() {
return ResourceManager.GetString("sFRYG96hM90", resourceCulture);
}

internal static string ResourceString51() {
return ResourceManager.GetString("J5cYGvPNDbl", resourceCulture);
}

internal static string ResourceString52() {
return ResourceManager.GetString("JVMYGmm2JYl", resourceCulture);
}

internal static string ResourceString534() {
return ResourceManager.GetString("kBAYGSefnHM", resourceCulture);
}

internal static string ResourceString545() {
return ResourceManager.GetString("oXQYTBg14sk", resourceCulture);
}

internal static string ResourceString554() {
return ResourceManager.GetString("hgTYTTdxoMr", resourceCulture);
}

internal static string ResourceString563() {
return ResourceManager.GetString("coiYTYxDHv7", resourceCulture);
}

internal static string ResourceString573() {
return ResourceManager.GetString("NNyYTuuoEbk", resourceCulture);
}

internal static string ResourceString582() {
return ResourceManager.GetString("Op0YTiJ7ggB", resourceCulture);
}

internal static string ResourceString592() {
return ResourceManager.GetString("OjOYTxu6wjc", resourceCulture);
}

internal static string ResourceString602() {
return ResourceManager.GetString("VoSYTX3q8Q9", resourceCulture);
}

internal static string ResourceString614() {
return ResourceManager.GetString("odYYTeikSoJ", resourceCulture);
}

internal static string ResourceString623() {
return ResourceManager.GetString("jd2YTcVdMN2", resourceCulture);
}

internal static string ResourceString634() {
return ResourceManager.GetString("dP1YTfprbpB", resourceCulture);
}

internal static string ResourceString645() {
return ResourceManager.GetString("ziRYTOORZKP", resourceCulture);
}

internal static string ResourceString653() {
return ResourceManager.GetString("eRqYTZweqwC", resourceCulture);
}

internal static string ResourceString662() {
return ResourceManager.GetString("armYTKulPQ0", resourceCulture);
}

internal static string ResourceString675() {
return ResourceManager.GetString("wKeYTDdMjjc", resourceCulture);
}

internal static string ResourceString683() {
return ResourceManager.GetString("fLTYT6vWEjV", resourceCulture);
}

internal static string ResourceString69() {
return ResourceManager.GetString("DDkYTMcHZEW", resourceCulture);
}

internal static string ResourceString703() {
return ResourceManager.GetString("ec6YTpCxqWm", resourceCulture);
}

internal static string ResourceString71() {
return ResourceManager.GetString("NbiYTnGMkB1", resourceCulture);
}
}
}
