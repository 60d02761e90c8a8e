using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its callers (032 HuiChuan/ImportExport/Import/HuiChuanCsvImport.IosImgLink, which switches on
    /// nameof of these members): plain columns under the callers' names, held by no table here, so those
    /// cases match no column of the table.
    /// </summary>
    public partial class SEMSeniorImgLinkEditor
    {
        private static readonly Column linkColumn = new Column("Link");
        private static readonly Column warnurlColumn = new Column("Warnurl");
        private static readonly Column selectionTypeColumn = new Column("SelectionType");
        private static readonly Column clearurlColumn = new Column("Clearurl");
        private static readonly Column adgroupIdColumn = new Column("AdgroupId");

        public Column Link => linkColumn;

        public Column Warnurl => warnurlColumn;

        public Column SelectionType => selectionTypeColumn;

        public Column Clearurl => clearurlColumn;

        public Column AdgroupId => adgroupIdColumn;
    }

    /// <summary>
    /// Written from its caller (032 HuiChuan/Valid/SEMSeniorAndroidDetailValid, which compares a column's
    /// name with these): plain columns under the caller's names, held by no table here, so those checks
    /// match no column of the table.
    /// </summary>
    public partial class SEMSeniorAndroidDetailEditor
    {
        private static readonly Column appsizeColumn = new Column("Appsize");
        private static readonly Column applanguageColumn = new Column("Applanguage");
        private static readonly Column appupdatedateColumn = new Column("Appupdatedate");
        private static readonly Column appsrouceColumn = new Column("Appsrouce");
        private static readonly Column appmd5Column = new Column("Appmd5");
        private static readonly Column appsha256Column = new Column("Appsha256");
        private static readonly Column appclickurlColumn = new Column("Appclickurl");
        private static readonly Column apppermissionurlColumn = new Column("Apppermissionurl");

        public Column Appsize => appsizeColumn;

        public Column Applanguage => applanguageColumn;

        public Column Appupdatedate => appupdatedateColumn;

        public Column Appsrouce => appsrouceColumn;

        public Column Appmd5 => appmd5Column;

        public Column Appsha256 => appsha256Column;

        public Column Appclickurl => appclickurlColumn;

        public Column Apppermissionurl => apppermissionurlColumn;
    }
}
