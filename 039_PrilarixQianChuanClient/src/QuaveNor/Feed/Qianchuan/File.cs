// QianChuan SDK file (material) calls (QuaveNor.Feed.Qianchuan.File), which no part holds: written from
// the client's callers, with only the members they call.
namespace QuaveNor.Feed.Qianchuan
{
    public static class File
    {
    }
}
