/*
 * Declares, over SEMSeniorEditorTable, the same ten string columns as SEMTagAbstract, with the
 * same required and optional split. It also exposes an Instance property that is evaluated on
 * every access. Apart from that property, each column is built once per instance and returned by
 * its own getter.
 */
namespace Prilarix.Data.V3.Huichuan;
    
public class SEMTagAbstractEditor : SEMSeniorEditorTable
{
    /// <summary>
    /// The table as the HuiChuan database holds it (HuiChuan.SEMTagAbstractEditor), for the Bll that reads it as SEMTagAbstractEditor.Instance through HuiChuan.SEMTagAbstractEditor.
    /// </summary>
    public SEMTagAbstractEditor Instance => Prilarix.Data.V3.HuiChuan.SEMTagAbstractEditor;

    /// <summary>
    /// Title, description, show URL and target URL are passed isNullable: false, matching
    /// SEMTagAbstract, so a row must supply all four.
    /// </summary>
    private readonly Column title = new Column("title", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column descText = new Column("desctext", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column showUrl = new Column("showurl", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column targetUrl = new Column("targeturl", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// Both tag groups take the constructor defaults with no isNullable argument, so a row may
    /// carry neither group, one group, or both.
    /// </summary>
    private readonly Column tag1H1 = new Column("tag1h1", Util.GetType<string>(0));
    private readonly Column text1 = new Column("text1", Util.GetType<string>(0));
    private readonly Column targetUrl1 = new Column("targeturl1", Util.GetType<string>(0));
    private readonly Column tag2H1 = new Column("tag2h1", Util.GetType<string>(0));
    private readonly Column text2 = new Column("text2", Util.GetType<string>(0));
    private readonly Column targetUrl2 = new Column("targeturl2", Util.GetType<string>(0));
    /// <summary>
    /// The getters return the fields built at construction, so two reads of the same property yield
    /// the same Column object.
    /// </summary>
    public           Column Title { get { return title; } }
    public           Column DescText { get { return descText; } }
    public           Column ShowUrl { get { return showUrl; } }
    public           Column TargetUrl { get { return targetUrl; } }
    public           Column Tag1H1 { get { return tag1H1; } }
    public           Column Text1 { get { return text1; } }
    public           Column TargetUrl1 { get { return targetUrl1; } }
    public           Column Tag2H1 { get { return tag2H1; } }
    public           Column Text2 { get { return text2; } }
    public           Column TargetUrl2 { get { return targetUrl2; } }
}
