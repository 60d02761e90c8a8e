/*
 * Declares a Table subclass with MD5, Extension and Id columns.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class ImagesMd5 : Table
    {
        public Column MD5 { get; }
        public Column Extension { get; }
        public Column Id { get; }
    }
}
