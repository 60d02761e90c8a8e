/*
 * Describes a table over Table keyed by an MD5 string, with extensions for the video and its cover
 * and an optional HcVideoId. It also carries an ImageExtension string of ".jpg" that is a
 * constant, not a Column, so it is not part of the table's columns.
 */
namespace Prilarix.Data.V3.Huichuan;

public class VideosMd5 : Table
{
    /// <summary>
    /// MD5, Extension and CoverExtension are passed isNullable: false, so each row needs all three.
    /// </summary>
    private readonly Column md5 = new Column("MD5", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column extension = new Column("Extension", Util.GetType<string>(0), 0, isNullable: false);
    private readonly Column coverExtension = new Column("CoverExtension", Util.GetType<string>(0), 0, isNullable: false);
    /// <summary>
    /// HcVideoId takes the constructor defaults with no isNullable argument, so a row can exist
    /// before this id is known.
    /// </summary>
    private readonly Column hcVideoId = new Column("HcVideoId", Util.GetType<string>(0));
    public           Column MD5 { get { return md5; } }
    public           Column Extension { get { return extension; } }
    public           Column CoverExtension { get { return coverExtension; } }
    public           Column HcVideoId { get { return hcVideoId; } }
    /// <summary>
    /// The extension of a video's thumbnail, saved beside the video under its MD5 (Lanmenia Download).
    /// </summary>
    public           string ImageExtension { get { return ".jpg"; } }
}
