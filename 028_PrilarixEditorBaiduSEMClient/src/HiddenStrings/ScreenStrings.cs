// Hidden-string lookups of three Baidu SEM client screens: AccountControl (`(string)new NameHelper(n)`),
// PlanCityDayItem (`EncryptedStrings.Get(n)`) and GroupControl (`SEMCommonFunc.zdDjDlYZd2(n)`). The texts are kept in a table out of a reader's sight that is
// not part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded
// here (as HiddenStrings.cs beside it and 053/src/HiddenStrings).
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal sealed class NameHelper
    {
        private readonly int _id;

        internal NameHelper(int aId)
        {
            _id = aId;
        }

        public static explicit operator string(NameHelper helper) => "#" + helper._id;
    }

    internal static class EncryptedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class SEMCommonFunc
    {
        internal static string zdDjDlYZd2(int aId) => "#" + aId;
    }

    /// <summary>
    /// ModuleIPExclude's hidden texts (Obfusheader.&lt;key&gt;): each key answers "#" and the key, as the lookups above.
    /// </summary>
    internal static class Obfusheader
    {
        internal static string name => "#" + nameof(name);
        internal static string namespc => "#" + nameof(namespc);
        internal static string key => "#" + nameof(key);
        internal static string namec => "#" + nameof(namec);
        internal static string namsp => "#" + nameof(namsp);
        internal static string namet => "#" + nameof(namet);
        internal static string namu => "#" + nameof(namu);
        internal static string namsm => "#" + nameof(namsm);
        internal static string namgr => "#" + nameof(namgr);
        internal static string namod => "#" + nameof(namod);
    }

    /// <summary>
    /// SetTrackUrl's resource lookup (SR.&lt;key&gt;): each key answers "#" and the key, as the lookups above.
    /// </summary>
    internal static class SR
    {
        internal static string Conditionitems => "#" + nameof(Conditionitems);
        internal static string ConvId => "#" + nameof(ConvId);
        internal static string Equal => "#" + nameof(Equal);
        internal static string Et => "#" + nameof(Et);
        internal static string HTTPS => "#" + nameof(HTTPS);
        internal static string IsTransCode => "#" + nameof(IsTransCode);
        internal static string KeyTip => "#" + nameof(KeyTip);
        internal static string Left => "#" + nameof(Left);
        internal static string Question => "#" + nameof(Question);
        internal static string RightL => "#" + nameof(RightL);
        internal static string SEM => "#" + nameof(SEM);
        internal static string TargetURL => "#" + nameof(TargetURL);
        internal static string URL追加 => "#" + nameof(URL追加);
        internal static string Word => "#" + nameof(Word);
        internal static string WordCost => "#" + nameof(WordCost);
        internal static string title => "#" + nameof(title);
        internal static string 传递参数SelectionChanged失败 => "#" + nameof(传递参数SelectionChanged失败);
        internal static string 传递参数UR变化失败 => "#" + nameof(传递参数UR变化失败);
        internal static string 保存失败 => "#" + nameof(保存失败);
        internal static string 保存成功 => "#" + nameof(保存成功);
        internal static string 保存模板列表失败 => "#" + nameof(保存模板列表失败);
        internal static string 保存模板文档失败 => "#" + nameof(保存模板文档失败);
        internal static string 关于url转换码的提示失败 => "#" + nameof(关于url转换码的提示失败);
        internal static string 创建模板失败 => "#" + nameof(创建模板失败);
        internal static string 当前配置失败 => "#" + nameof(当前配置失败);
        internal static string 批量URL模板文档 => "#" + nameof(批量URL模板文档);
        internal static string 模板内容回调失败 => "#" + nameof(模板内容回调失败);
        internal static string 模板名称 => "#" + nameof(模板名称);
        internal static string 模板改变处理失败 => "#" + nameof(模板改变处理失败);
        internal static string 正则 => "#" + nameof(正则);
        internal static string 点击当前替换URL追加URL按钮处理失败 => "#" + nameof(点击当前替换URL追加URL按钮处理失败);
        internal static string 百度 => "#" + nameof(百度);
        internal static string 目标链接组装失败 => "#" + nameof(目标链接组装失败);
        internal static string 目的外链失败 => "#" + nameof(目的外链失败);
        internal static string 系统模板 => "#" + nameof(系统模板);
        internal static string 系统转换码选择按钮点击处理失败 => "#" + nameof(系统转换码选择按钮点击处理失败);
        internal static string 自定义模板 => "#" + nameof(自定义模板);
        internal static string 获取批量URL模板文档地址失败 => "#" + nameof(获取批量URL模板文档地址失败);
        internal static string 读取模板列表失败 => "#" + nameof(读取模板列表失败);
        internal static string 配置文件路径 => "#" + nameof(配置文件路径);
    }

    /// <summary>
    /// SetTrackUrlToolTip's and SetURlCondition's text lookup (Lang.GetText(Lang.&lt;key&gt;)): each key
    /// answers "#" and the key, as the lookups above.
    /// </summary>
    internal static class Lang
    {
        internal static string GetText(string aKey) => "#" + aKey;
        internal const string Error2076 = nameof(Error2076);
        internal const string Error2311 = nameof(Error2311);
        internal const string Error2312 = nameof(Error2312);
        internal const string Error2313 = nameof(Error2313);
        internal const string Error2314 = nameof(Error2314);
        internal const string TxtSetTrackUrlToolTip12 = nameof(TxtSetTrackUrlToolTip12);
    }

    // KeywordAdd's Language.Get(n) (the screen's Language, a System.Windows.Markup.XmlLanguage): a
    // hidden-string lookup, answering "#" and the number as the lookups above.
    internal static class XmlLanguageStrings
    {
        internal static string Get(this System.Windows.Markup.XmlLanguage language, int aId) => "#" + aId;
    }
}
