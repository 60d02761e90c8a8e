namespace LfrNmFjitQt1KxqrXkY
{
    /// <summary>
    /// Written from its implementers: no caller reads a member through it, so it declares none.
    /// </summary>
    public interface lyw4vBjoVZnx5IH7YmB
    {
    }
}
