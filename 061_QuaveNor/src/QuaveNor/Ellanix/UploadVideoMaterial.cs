/*
 * Plain data holder for SMd5 and TMd5 strings plus account and platform.
 */
namespace QuaveNor.Ellanix
{
    public class UploadVideoMaterial
    {
        public string SMd5 { get; set; }
        public string TMd5 { get; set; }
        public long AccountId { get; set; }
        public int Plat { get; set; }
    }
}
