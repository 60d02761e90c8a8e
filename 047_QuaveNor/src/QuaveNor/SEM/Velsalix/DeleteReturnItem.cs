namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// An item that a delete removed (Component.Delete answers one per component id that the platform did
    /// not list as failed), in the form the Kuaishou feed client's DeleteReturnItem has.
    /// </summary>
    public class DeleteReturnItem
    {
        public long Id { get; set; }
    }
}
