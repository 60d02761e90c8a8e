namespace QuaveNor
{
    /// <summary>
    /// A report record kept per device by MStatisBuild (its records-by-device table, keyed by the
    /// device 0 all, 1 PC, 2 mobile). Written from MStatisBuild, its only user, which reads no member of it.
    /// </summary>
    public class DeviceRecord
    {
    }
}
