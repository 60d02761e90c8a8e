namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// The columns every SEM report table shares (date parts, device, the basic figures and the
    /// conversion details): the BllSEM report builder (tableReportEventParamters) fills them on any
    /// report table, and the editor reads them through this type. Written from those callers; each
    /// column is created under its property's name like the other Sem tables (see
    /// Table.CreateUnassignedColumns), and the report tables of Sem derive from it.
    /// </summary>
    public class TableReport : Table
    {
        public Column Year { get; } public Column Month { get; } public Column Week { get; } public Column Day { get; }
        public Column Device { get; } public Column Display { get; } public Column Click { get; } public Column Cost { get; }
        public Column CTR { get; } public Column CPC { get; } public Column CPM { get; } public Column BzFormSubmits { get; }
        public Column BzHighqualityNum { get; } public Column BzMsgClicks { get; } public Column BzTelClicks { get; } public Column BzValidConsultNum { get; }
        public Column OcpcAppConversionsDetail99 { get; } public Column OcpcConversionsDetail1 { get; } public Column OcpcConversionsDetail10 { get; } public Column OcpcConversionsDetail12 { get; }
        public Column OcpcConversionsDetail14 { get; } public Column OcpcConversionsDetail15 { get; } public Column OcpcConversionsDetail16 { get; } public Column OcpcConversionsDetail17 { get; }
        public Column OcpcConversionsDetail17Cost { get; } public Column OcpcConversionsDetail18 { get; } public Column OcpcConversionsDetail19 { get; } public Column OcpcConversionsDetail19Cost { get; }
        public Column OcpcConversionsDetail2 { get; } public Column OcpcConversionsDetail20 { get; } public Column OcpcConversionsDetail25 { get; } public Column OcpcConversionsDetail26 { get; }
        public Column OcpcConversionsDetail27 { get; } public Column OcpcConversionsDetail28 { get; } public Column OcpcConversionsDetail3 { get; } public Column OcpcConversionsDetail30 { get; }
        public Column OcpcConversionsDetail31 { get; } public Column OcpcConversionsDetail32 { get; } public Column OcpcConversionsDetail33 { get; } public Column OcpcConversionsDetail34 { get; }
        public Column OcpcConversionsDetail35 { get; } public Column OcpcConversionsDetail36 { get; } public Column OcpcConversionsDetail3Cost { get; } public Column OcpcConversionsDetail4 { get; }
        public Column OcpcConversionsDetail40 { get; } public Column OcpcConversionsDetail41 { get; } public Column OcpcConversionsDetail42 { get; } public Column OcpcConversionsDetail43 { get; }
        public Column OcpcConversionsDetail46 { get; } public Column OcpcConversionsDetail49 { get; } public Column OcpcConversionsDetail5 { get; } public Column OcpcConversionsDetail50 { get; }
        public Column OcpcConversionsDetail51 { get; } public Column OcpcConversionsDetail52 { get; } public Column OcpcConversionsDetail57 { get; } public Column OcpcConversionsDetail6 { get; }
        public Column OcpcConversionsDetail61 { get; } public Column OcpcConversionsDetail67 { get; } public Column OcpcConversionsDetail68 { get; } public Column OcpcConversionsDetail7 { get; }
        public Column OcpcConversionsDetail78 { get; } public Column OcpcConversionsDetail8 { get; } public Column OcpcConversionsDetail9 { get; } public Column OcpcLandingPageConversionsDetail99 { get; }
        public Column ZxHighqualityNum { get; } public Column ZxPhoneNum { get; } public Column ZxServiceOnlineNum { get; } public Column ZxValidConsultNum { get; }
        public Column ZxSiteClicks { get; } public Column ZxArticleClicks { get; }
    }
}
