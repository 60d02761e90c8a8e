using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    // The senior-style (高级样式) templates that the HuiChuan data methods (021) read from a creative's
    // template JSON under this namespace. Their fields stand in the Ali SEM template models
    // (040 QuaveNor.Ali.SEM.TemplateCreative), the same templates of the same platform family: each class
    // here takes its fields from the one of the same name there, as Template_SeniorAndroid, _Css and
    // _ImgLink of this folder repeat theirs.
    [Serializable]
    public class Template_SeniorAndroidDetail : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorAndroidDetail { }
    [Serializable]
    public class Template_SeniorArticleDetail : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorArticleDetail { }
    [Serializable]
    public class Template_SeniorAtlas : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorAtlas { }
    [Serializable]
    public class Template_SeniorBanner : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorBanner { }
    [Serializable]
    public class Template_SeniorBooking : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorBooking { }
    [Serializable]
    public class Template_SeniorBooth : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorBooth { }
    [Serializable]
    public class Template_SeniorCard : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorCard { }
    [Serializable]
    public class Template_SeniorDetail : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorDetail { }
    [Serializable]
    public class Template_SeniorGolden : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorGolden { }
    [Serializable]
    public class Template_SeniorGoodsCardSubChain : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorGoodsCardSubChain { }
    [Serializable]
    public class Template_SeniorGoodsWindow : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorGoodsWindow { }
    [Serializable]
    public class Template_SeniorHeaderAtlas : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorHeaderAtlas { }
    [Serializable]
    public class Template_SeniorHolography : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorHolography { }
    [Serializable]
    public class Template_SeniorHotspotGuide : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorHotspotGuide { }
    [Serializable]
    public class Template_SeniorHunter : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorHunter { }
    [Serializable]
    public class Template_SeniorIndustryCss : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIndustryCss { }
    [Serializable]
    public class Template_SeniorIos : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIos { }
    [Serializable]
    public class Template_SeniorIosDetail : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorIosDetail { }
    [Serializable]
    public class Template_SeniorPanorama : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorPanorama { }
    [Serializable]
    public class Template_SeniorSubChain : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorSubChain { }
    [Serializable]
    public class Template_SeniorSupremeGoods : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorSupremeGoods { }
    [Serializable]
    public class Template_SeniorTagAbstract : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorTagAbstract { }
    [Serializable]
    public class Template_SeniorTagText : QuaveNor.Ali.SEM.TemplateCreative.Template_SeniorTagText { }
}
