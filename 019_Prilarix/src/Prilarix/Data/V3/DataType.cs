using System;
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 数据类型（数据库间的数据类型不同，在对应的数据库类中进行最近似匹配）
    /// </summary>
    public enum DataType 
    {
        /// <summary>
        /// None is the default and has no column type of its own.
        /// </summary>
        None,
        /// <summary>
        /// 自动递增列
        /// </summary>
        AutoIncrement,
        /// <summary>
        /// The Big variant is the 64-bit form of the auto-increment column.
        /// </summary>
        AutoIncrementBig,
        Boolean,
        Int16,
        Int32,
        Int64,
        String,
        Float,
        Double,
        Date,
        Datetime,
        Text,
        Byte,
        Blob,
        /// <summary>
        /// Each database maps these to its nearest native type, so storage size and behavior may
        /// differ.
        /// </summary>
        BlobText,
        Char,
        Clob,
        Decimal,
        /// <summary>Unsigned 16-bit and 64-bit columns (BCommandHelper.GetValue has a case for each):
        /// no value shown, so the next numbers.</summary>
        UShort,
        ULong,
        // The SEM editors' value conversions (029 BCommandHelper, CsvImportHelper) name two more that no
        // member above stands for: no value shown, so the next numbers.
        SByte,
        Enum,
        // Other spellings the Bll uses (BTag.Convert, BCommandHelper.GetValue), each the value of the
        // member it names; Money converts as a double there.
        Short = Int16,
        SmallInt = Int16,
        Int = Int32,
        BigInt = Int64,
        Long = Int64,
        NVarChar = String,
        // 033 ComponentHotGuideControl's text-column test.
        VarChar = String,
        Money = Double,
        // 033 BaseReport_KeywordHour's export spelling of Double.
        Double1 = Double,
        DateTime = Datetime,
        // 033 ComponentShortChainControl's name for the date-time type.
        日期时间类型 = Datetime,
        // 033 ComponentHighLights' date columns: the date type.
        MDate = Date,
        // The names 031 ExGridDataHelper casts a key value by (DefinitionDataTypeValue), each the member of the
        // same CLR type: unsigned int and long are the auto-increment key columns (int and long ids).
        INTEGER = Int32,
        // 033 SEMSeniorGoldenzoneControl's spelling of the same.
        Integer = Int32,
        UINTEGER = AutoIncrement,
        LONG = Int64,
        ULONG = AutoIncrementBig,
        BOOL = Boolean,
        SHORT = Int16,
        DECIMAL = Decimal,
        FLOAT = Float,
        DOUBLE = Double,
        BYTE = Byte,
        TIME = Datetime,
        // 033 ComponentLongText's name for its start/end time columns.
        Time = Datetime,
        DATE = Date,
        UNKNOWN = None,
        STRING = String,
        // The names 029 BTag.AddPara/CheckPara switch on and 029 ExportHelper compares a column type with,
        // each the member of the same meaning (Single is the 32-bit float).
        DBShort = Int16,
        DBInt = Int32,
        DBLong = Int64,
        DBString = String,
        DBDouble = Double,
        DBDecimal = Decimal,
        DBSingle = Float,
        int_ = Int32,
        decimal_ = Decimal,
        // 032 CsvImportHelper.CheckParameter: the unsigned int column, as UINTEGER above (the int key column).
        UInt32 = AutoIncrement,
        // 032 BBatchWorkData.CheckParameter's spellings, each converted as the member it names (Differentdouble as a double).
        Smallint = Int16,
        Bigint = Int64,
        Differentdouble = Double,
        // 013 ClientHelper's summary row: the integer column types it formats without decimals, as named above.
        System_Int32 = Int32,
        System_Int64 = Int64,
        System_UInt32 = UInt32,
        // 013 BaseReport_IdeaStatic formats its decimal columns by this name: the double, as Money above.
        小数 = Double,
        // 039 IdeaControl's export compares a column type with DBDOUBLE: the double, as DBDouble above.
        DBDOUBLE = Double,
        // 030 AccountControl's true/false filter: the boolean, as BOOL above.
        Bool = Boolean,
        // 030 PlanControl's grid columns: a percent column and a list (choice) column; no value shown, numbered after Enum.
        Percent = 23,
        List = 24,
        // 065 GroupControl's export formats a REAL column as a money value: the double, as DBDouble above.
        REAL = Double,
        // 065 PlanControl's export writes a Num column with two decimals: the float, as 065 IdeaControl's export reads it.
        Num = Float,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        Currency = 25,
        RK = 26,
        float2 = 27,
        // 030 KeywordControl's advanced search treats a check-box column apart: numbered after the largest (a choice).
        CHECKBOX = 28,
        // 030 IdeaControl's template search tests a foreign-key column: no value shown, numbered after the largest.
        Foreign = 29,
        // 033 SEMSeniorWindowControl's export blanks a false Boolean_Int cell: the boolean (stored as 0/1), as BOOL above.
        Boolean_Int = Boolean,
        // 033 SEMSeniorIosAppControl's export blanks a zero INT cell: the 32-bit int, as Int above.
        INT = Int32,
        // 033 ComponentAndroidAppDetailControl's default-value text filter: the default type, as None above.
        Default = None,
        // 033 KeywordControl's saved search treats URL columns apart: no value shown, numbered after the largest (a choice).
        Url = 30,
        // 033 SEMSeniorAndroidControl's export blanks a zero Bit cell: the boolean (stored as 0/1), as BOOL above.
        Bit = Boolean,
    }
}
