/*
 * Declares, over SEMSeniorEditorTable, the same nine string columns as SEMSeniorIosApp, column for
 * column. Nothing is shared between the two classes, so a column added or changed in one does not
 * appear in the other. Each column is built once per instance and returned unchanged by its
 * property.
 */
namespace Prilarix.Data.V3.Huichuan;

public class SEMSeniorIosAppEditor : SEMSeniorEditorTable
{
    /// <summary>
    /// As in SEMSeniorIosApp, title through appdownloadurl are required strings (isNullable:
    /// false), and only MaterialLibRelations is left nullable.
    /// </summary>
    private readonly Column title = new Column("title", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column showUrl = new Column("showurl", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column targetUrl = new Column("targeturl", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column appDesc = new Column("appdesc", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column appId = new Column("appid", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column appName = new Column("appname", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column appPic = new Column("apppic", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column appDownloadUrl = new Column("appdownloadurl", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// The mixed-case name differs from the lower-case names above it, so any lookup by name must
    /// use this exact spelling.
    /// </summary>
    private readonly Column materialLibRelations = new Column("MaterialLibRelations", Util.GetType<string>(0));
    /// <summary>
    /// The property names keep the casing of SEMSeniorIosApp, such as Showurl and Appdownloadurl,
    /// so code written against one class compiles against the other.
    /// </summary>
    public           Column Title { get { return title; } }
    public           Column Showurl { get { return showUrl; } }
    public           Column Targeturl { get { return targetUrl; } }
    public           Column Appdesc { get { return appDesc; } }
    public           Column Appid { get { return appId; } }
    public           Column Appname { get { return appName; } }
    public           Column Apppic { get { return appPic; } }
    public           Column Appdownloadurl { get { return appDownloadUrl; } }
    public           Column MaterialLibRelations { get { return materialLibRelations; } }
}
