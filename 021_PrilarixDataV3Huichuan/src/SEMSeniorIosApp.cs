/*
 * Describes a table of iOS app entries as nine string columns on top of SEMSeniorTable. Each
 * column is built once per instance and exposed through a read-only property. Callers reach a
 * column through its property, and the first constructor argument carries the column's name.
 */
namespace Prilarix.Data.V3.Huichuan;

public class SEMSeniorIosApp : SEMSeniorTable
{
    /// <summary>
    /// The eight columns from title to appdownloadurl are all strings passed isNullable: false, so
    /// a row is declared to need a value in every one of them.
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
    /// This is the only column here left nullable; it takes the constructor's defaults after the
    /// type. Its name is in mixed case while the others are lower case, so match it exactly when
    /// referring to it by name.
    /// </summary>
    private readonly Column materialLibRelations = new Column("MaterialLibRelations", Util.GetType<string>(0));
    /// <summary>
    /// Each getter returns the field built at construction, so repeated reads yield the same Column
    /// object rather than a new one.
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
