/*
 * Describes a logo table as three Column objects, one each for MD5, Extension and LogoId, each
 * held in a readonly field and exposed through a get-only property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.LogosMd5;

namespace Prilarix.Data.V3.Huichuan
{
    public class LogosMd5 : Table
    {
        readonly Column _md5;

        readonly Column _extension;

        readonly Column _logoId;

        public Column MD5 { get { return _md5; } }

        public Column Extension { get { return _extension; } }

        public Column LogoId { get { return _logoId; } }
    }
}
