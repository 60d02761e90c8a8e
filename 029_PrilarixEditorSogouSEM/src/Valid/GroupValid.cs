/*
 * Validates ad-group fields (name, negative-word lists, maximum price, bid ratios) and returns a
 * ValidResult error from ValidCommon, or null when the value passes. The first ValidColumn holds
 * every field rule, keyed by column name. The other methods pull values from a DataReaderItem, an
 * MGroup, a GroupBatchAddModel or an import package and pass them through it. The single-result
 * methods stop at the first failure, while CsvImportValid and the list-returning ValidModel
 * collect every failure. Each method catches any exception, logs it with Resx.A01 and returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// 组验证类
    /// </summary>
    public class GroupValid
    {
        /// <summary>
        /// 验证单个单元
        /// </summary>
        public static ValidResult ValidColumn( Column aColumn, object aValue, object aPara1 = null, object aPara2 = null, long? aAcc = null )
        {
            // Any exception below is logged and turned into null, which a caller cannot tell apart
            // from a passing value.
            try
            {
                // Names are matched exactly and in upper case; a column not listed here passes
                // with null.
                switch( aColumn.Name )
                {
                    case "GROUPNAME"://请输入组名称
                        // A null value stays null and whitespace-only text trims to empty, so the
                        // emptiness check below catches both.
                        var gname = aValue == null ? null : aValue.ToString().Trim();
                        // Blank names fail with 1010002; otherwise the limit is 30 bytes under
                        // Encoding.Default, not 30 characters, so a multi-byte encoding fits fewer
                        // characters.
                        if( String.IsNullOrEmpty( gname ) ||
                            String.IsNullOrEmpty( gname.Trim() ) )
                            return ValidCommon.GetValidCommon( 1010002, aColumn.Name );
                        else if( Encoding.Default.GetByteCount( gname ) > 30 ) //30Byte
                            return ValidCommon.GetValidCommon( 1010003, aColumn.Name );
                        break;
                    case "NEGATIVEWORDS":
                        // aValue carries the broad negative-word list as JSON and aPara1 the exact
                        // list; each list is checked on its own with its own error codes, broad
                        // list first.
                        var vals1 = MyJson.Deserialize<List<String>>( aValue );
                        var vals2 = MyJson.Deserialize<List<String>>( aPara1 );
                        // The cap applies to each list separately: 300 entries pass, 301 fail.
                        var maxCount = 300;
                        if( vals1 != null )
                        {
                            if( vals1.Count > maxCount )
                                return ValidCommon.GetValidCommon( 901441, aColumn.Name );
                            foreach( var item in vals1 )
                            {
                                // An empty entry is reported before the byte check; each word may
                                // take at most 40 bytes.
                                if( String.IsNullOrEmpty( item ) )
                                    return ValidCommon.GetValidCommon( 901445, aColumn.Name );
                                if( Encoding.Default.GetByteCount( item ) > 40 )
                                    return ValidCommon.GetValidCommon( 901443, aColumn.Name );
                            }
                        }
                        // Same checks as above, but with separate codes so the caller can tell
                        // which list failed.
                        if( vals2 != null )
                        {
                            if( vals2.Count > maxCount )
                                return ValidCommon.GetValidCommon( 901442, aColumn.Name );
                            foreach( var item in vals2 )
                            {
                                if( String.IsNullOrEmpty( item ) )
                                    return ValidCommon.GetValidCommon( 901446, aColumn.Name );
                                if( Encoding.Default.GetByteCount( item ) > 40 )
                                    return ValidCommon.GetValidCommon( 901444, aColumn.Name );
                            }
                        }
                        break;
                    case "MAXPRICE":
                        // For example 0 or -5 fails with 901421, 1000 fails with 901422, and
                        // 999.99 passes.
                        var price = MyConvert.ToDouble( aValue, 0 );
                        if( price <= 0 )
                            return ValidCommon.GetValidCommon( 901421, aColumn.Name );
                        else if( price > 999.99 )
                            return ValidCommon.GetValidCommon( 901422, aColumn.Name );
                        break;
                    case "BIDRATIO"://价格系数 20150520
                        // The three ratios arrive as value, aPara1 and aPara2, in the order exact,
                        // phrase, abroad.
                        var exactRatio = MyConvert.ToDouble( aValue, 0.00 );
                        var phraseRatio = MyConvert.ToDouble( aPara1, 0.00 );
                        var abroadRatio = MyConvert.ToDouble( aPara2, 0.00 );
                        // All three zero is treated as unset and passes. Once any ratio is
                        // non-zero, all must be in range, so exact 1.5 with phrase 0 and abroad 0
                        // fails on phrase, since 0 < 0.1.
                        if( exactRatio == 0 && phraseRatio == 0 && abroadRatio == 0 ) break;
                        if( exactRatio < 1 || exactRatio > 10 )
                            return ValidCommon.GetValidCommon( 1201, GroupEditor.ExactRotio.Name );
                        if( phraseRatio < 0.1 || phraseRatio > 10 )
                            return ValidCommon.GetValidCommon( 1202, GroupEditor.PhraseRotio.Name );
                        if( abroadRatio < 0 || abroadRatio > 10 )
                            return ValidCommon.GetValidCommon( 1203, GroupEditor.AbroadRotio.Name );
                        break;
                    default: break;
                }
                return null;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }

        /// <summary>
        /// 验证DataReader
        /// </summary>
        public static ValidResult ValidColumn( DataReaderItem aItem, long? aAccId )
        {
            try
            {
                //GroupName
                ValidResult vali = ValidColumn( GroupEditor.GroupName, aItem[GroupEditor.GroupName], null );
                if( vali != null ) return vali;
                // Negative words are checked only when an account id is supplied; otherwise only
                // name and price are validated.
                if( aAccId != null )
                {
                    //NegativeWords
                    vali = ValidColumn(
                        GroupEditor.NegativeWords,
                        aItem[GroupEditor.NegativeWords],
                        aItem[GroupEditor.ExactNegativeWords],
                        aAccId );
                    if( vali != null ) return vali;
                }
                //TargetPrice
                vali = ValidColumn( GroupEditor.MaxPrice, aItem[GroupEditor.MaxPrice], null );
                if( vali != null ) return vali;
                return null;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }

        /// <summary>
        /// 验证Model
        /// </summary>
        public static ValidResult ValidModel( MGroup aItem, long? aAcc = null )
        {
            try
            {
                //GroupName
                ValidResult vali = ValidColumn( GroupEditor.GroupName, aItem.GroupName, null );
                if( vali != null ) return vali;
                if( aAcc != null )
                {
                    //NegativeWords
                    vali = ValidColumn(
                        GroupEditor.NegativeWords,
                        aItem.NegativeWords,
                        aItem.ExactNegativeWords,
                        aAcc );
                    if( vali != null ) return vali;
                }
                //TargetPrice
                vali = ValidColumn( GroupEditor.MaxPrice, aItem.MaxPrice, null );
                if( vali != null ) return vali;
                return null;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }

        /// <summary>
        /// CSV导入验证
        /// </summary>
        public static List<ValidResult> CsvImportValid( MGroup aItem, List<ImportDataModel> aPackage, long? aAcc = null )
        {
            try
            {
                // An empty list means everything passed, while null means an exception occurred.
                var vaList = new List<ValidResult>();
                foreach( var item in aPackage )
                {
                    // The import column name is lower-cased, so matching ignores case.
                    switch( item.Column.Name.ToLower() )
                    {
                        case "groupname":
                            // The value checked comes from aItem, not from the package entry; the
                            // package only decides which checks run.
                            var val1 = ValidColumn( GroupEditor.GroupName, aItem.GroupName, null );
                            if( val1 != null ) vaList.Add( val1 );
                            break;
                        case "negativewords":
                        // Both names fall through to the same pair check, so a package holding
                        // both columns runs it twice and can add two identical results.
                        case "exactnegativewords":
                            var val2 = ValidColumn(
                                GroupEditor.NegativeWords,
                                aItem.NegativeWords,
                                aItem.ExactNegativeWords,
                                aAcc );
                            if( val2 != null ) vaList.Add( val2 );
                            break;
                        case "maxprice":
                            var val3 = ValidColumn( GroupEditor.MaxPrice, aItem.MaxPrice, null );
                            if( val3 != null ) vaList.Add( val3 );
                            break;
                        default: break;
                    }
                }
                return vaList;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }

        /// <summary>
        /// 验证批量添加model
        /// </summary>
        public static ValidResult ValidModel( GroupBatchAddModel aItem )
        {
            try
            {
                //GroupName
                ValidResult vali = ValidColumn( GroupEditor.GroupName, aItem.GroupName, null );
                if( vali != null ) return vali;
                //TargetPrice
                vali = ValidColumn( GroupEditor.MaxPrice, aItem.MaxPrice, null );
                if( vali != null ) return vali;
                return null;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }

        /// <summary>
        /// 验证ModelList
        /// </summary>
        public static List<ValidResult> ValidModel( DataReaderItem aItem, long aAccId, NegativeWordModel aNegativeWords = null )
        {
            try
            {
                // Unlike the single-result overloads, every failing field is collected instead of
                // stopping at the first.
                var valiResults = new List<ValidResult>();
                //GroupName
                ValidResult vali = ValidColumn( GroupEditor.GroupName, aItem[GroupEditor.GroupName] );
                if( vali != null ) valiResults.Add( vali );

                // These direct casts throw when the field holds a non-string, and the catch then
                // returns null for the whole list.
                var nword = (string)aItem[GroupEditor.NegativeWords];
                var exNWord = (string)aItem[GroupEditor.ExactNegativeWords];
                // A supplied override replaces both lists together, even when its properties are
                // null.
                if( aNegativeWords != null )
                {
                    nword = aNegativeWords.NegativeWords;
                    exNWord = aNegativeWords.ExactNegativeWords;
                }
                //NegativeWords
                vali = ValidColumn( GroupEditor.NegativeWords, nword, exNWord, aAccId );
                if( vali != null ) valiResults.Add( vali );
                //TargetPrice
                vali = ValidColumn( GroupEditor.MaxPrice, aItem[GroupEditor.MaxPrice] );
                if( vali != null ) valiResults.Add( vali );
                return valiResults;
            }
            catch( Exception ex )
            {
                LogAdapter.Loger.Error( Resx.A01, ex );
                return null;
            }
        }
    }
}
