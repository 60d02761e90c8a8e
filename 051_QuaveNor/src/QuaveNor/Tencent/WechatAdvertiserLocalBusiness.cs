namespace QuaveNor.Tencent
{
    public partial class WechatAdvertiserLocalBusiness
    {
    }
}
