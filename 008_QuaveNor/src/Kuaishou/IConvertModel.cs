namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its implementers: no caller reads a member through it, so it declares none.
    /// </summary>
    public interface IConvertModel<T>
    {
    }
}
