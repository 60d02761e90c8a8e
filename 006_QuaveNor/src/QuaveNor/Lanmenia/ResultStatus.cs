namespace QuaveNor.Lanmenia
{
    public enum ResultStatus
    {
        UnKnow = -1,
        Success,       //成功
        PartialSuccess,//部分成功
        Fail,  //失败
        SystemFail, //系统错误
        DataIsEmpty = 100,//请求的数据为空
        WebException,//web请求异常
        LocalFail//本地处理异常

    }




}
