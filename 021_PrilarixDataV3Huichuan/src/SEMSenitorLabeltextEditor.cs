/*
 * Declares an editor table over SEMSeniorEditorTable that holds a title, description, show and
 * target URLs, three numbered tag and subpath groups, and a picture column, all strings. The first
 * subpath group is partly required while the second and third are wholly optional, so a row can
 * carry one to three groups. Each column is built once and returned by its property.
 */
namespace Prilarix.Data.V3.Huichuan;

public class SEMSenitorLabeltextEditor : SEMSeniorEditorTable
{
    /// <summary>
    /// The four base columns, title, desctext, showurl and targeturl, are all passed isNullable:
    /// false, so each row must fill them.
    /// </summary>
    private readonly Column   title = new Column("title", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column   descText = new Column("desctext", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column   showUrl = new Column("showurl", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column   targetUrl = new Column("targeturl", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// Within group 1 the tag1h1 column is nullable, but subpathtext_1 and subpathurl_1 below it
    /// are not. A row therefore needs a first subpath even without a first tag.
    /// </summary>
    private readonly Column   tag1H1 = new Column("tag1h1", Util.GetType<string>(0));
    private readonly Column   subpathText1 = new Column("subpathtext_1", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column   subpathUrl1 = new Column("subpathurl_1", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// Every column of groups 2 and 3 takes the constructor defaults with no isNullable argument,
    /// unlike group 1, so rows may leave both groups out.
    /// </summary>
    private readonly Column   tag2H1 = new Column("tag2h1", Util.GetType<string>(0));
    private readonly Column   subpathText2 = new Column("subpathtext_2", Util.GetType<string>(0));
    private readonly Column   subpathUrl2 = new Column("subpathurl_2", Util.GetType<string>(0));
    private readonly Column   tag3H1 = new Column("tag3h1", Util.GetType<string>(0));
    private readonly Column   subpathText3 = new Column("subpathtext_3", Util.GetType<string>(0));
    private readonly Column   subpathUrl3 = new Column("subpathurl_3", Util.GetType<string>(0));
    /// <summary>
    /// picimg is an optional string column; nothing here restricts its content.
    /// </summary>
    private readonly Column   picImg = new Column("picimg", Util.GetType<string>(0));
    /// <summary>
    /// The property names mirror the column names with an upper-case first letter, keeping the
    /// underscores, as in Subpathtext_1, rather than the field names.
    /// </summary>
    public           Column   Title { get { return title; } }
    public           Column   Desctext { get { return descText; } }
    public           Column   Showurl { get { return showUrl; } }
    public           Column   Targeturl { get { return targetUrl; } }
    public           Column   Tag1h1 { get { return tag1H1; } }
    public           Column   Subpathtext_1 { get { return subpathText1; } }
    public           Column   Subpathurl_1 { get { return subpathUrl1; } }
    public           Column   Tag2h1 { get { return tag2H1; } }
    public           Column   Subpathtext_2 { get { return subpathText2; } }
    public           Column   Subpathurl_2 { get { return subpathUrl2; } }
    public           Column   Tag3h1 { get { return tag3H1; } }
    public           Column   Subpathtext_3 { get { return subpathText3; } }
    public           Column   Subpathurl_3 { get { return subpathUrl3; } }
    public           Column   Picimg { get { return picImg; } }
}
