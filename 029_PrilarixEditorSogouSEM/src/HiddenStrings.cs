// Hidden-string lookups of the Sogou SEM editor's Bll and import (BCrownCommonKey, BKeyword, the CSV
// importers, the validation): the texts are kept in a table out of a reader's sight that is not part of these sources,
// so each lookup answers "#" and the number it was given; nothing is decoded here (as the Baidu SEM
// client's HiddenStrings.cs and 053/src/HiddenStrings).
namespace Prilarix.Editor.SogouSEM
{
    internal static class BC2VSVcht9vBPKQSFO
    {
        internal static class fEAbSkMUK0oHEeoe2x
        {
            internal static string Ccl3Y3YFY4(int aId) => "#" + aId;
        }
    }

    // MConditionTemplate's.
    internal static class SEMMessageBox
    {
        internal static class StrCommon
        {
            internal static string Ccl3Y3YFY4(int aId) => "#" + aId;
        }
    }

    // BCrownCommonKey's word edits' log text, by its key.
    internal static class DNFM
    {
        internal static string 获取修改方式_失败 => "#获取修改方式_失败";
    }

    // BIdea's word edits' log texts, by number.
    internal static class Container
    {
        internal static class EditorRunings
        {
            internal static string ShowId(int aId) => "#" + aId;
        }
    }

    // BCrownList's common word edit's log texts, by their keys.
    internal static class WordEditX
    {
        internal static string JjFuPan => "#JjFuPan";
    }

    internal static class OperationX
    {
        internal static string OpXgShuXg => "#OpXgShuXg";
    }

    internal static class _Opacc_DelX
    {
        internal static string ShanChu => "#ShanChu";
    }

    internal static class Xb
    {
        internal static string Z(int aId) => "#" + aId;
    }

    internal static class TextResources
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringResource
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class EncodedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class ConstValue
    {
        internal static class Strings
        {
            internal static string Get(int aId) => "#" + aId;
        }
    }

    // CsvImportHelperCommon's (Import.Common.cs), by the number as text.
    internal static class CsvHelperCommon
    {
        internal static string String(string aId) => "#" + aId;
    }

    internal static class DaKnaKThzHSKSbtN
    {
        internal static string Ccl3Y3YFY4(int aId) => "#" + aId;
    }

    // QH360AccountImport's string table (its log captions, the skipped column name and the link
    // markers): the values are not in these sources, so each answers "#" and its number.
    internal static class Tencent_Editor_SogouSEM_ImportExport_Import_ImportAccountCsv
    {
        internal static string Const_2 => "#2";
        internal static string Const_3 => "#3";
        internal static string Const_4 => "#4";
        internal static string Const_5 => "#5";
        internal static string Const_6 => "#6";
        internal static string Const_7 => "#7";
        internal static string Const_8 => "#8";
        internal static string Const_9 => "#9";
        internal static string Const_10 => "#10";
        internal static string Const_11 => "#11";
        internal static string Const_12 => "#12";
        internal static string Const_13 => "#13";
        internal static string Const_14 => "#14";
        internal static string Const_15 => "#15";
        internal static string Const_16 => "#16";
    }

    // BKeyword.Paste's: the number's text ("#" and the number), and the log text it is then given to, as it is.
    internal static class EA
    {
        internal static class BCF
        {
            internal static string ZC(int aId) => "#" + aId;
        }

        internal static class BTA
        {
            internal static string f(int aId) => "#" + aId;
        }
    }

    internal static class BTA
    {
        internal static class BAF
        {
            internal static string BA(string aText) => aText;
        }
    }

    internal static class CC
    {
        internal static class B
        {
            internal static string BA(string aText) => aText;
        }
    }

    // VelsalixAccountImport's lookup, named "_" there: in that file's namespace, so that "_" stays a discard in the client's screens.
    namespace ImportExport.Import
    {
    internal static class _
    {
        internal static string 輕擘澐廟輕輕擘熖熖灡玖(int aId) => "#" + aId;
    }
    }
}
