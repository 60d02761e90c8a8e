namespace wMOFqeK0KhAobouu4x
{
    using System.Runtime.CompilerServices;

    internal partial class StringValue
    {

        #region Resource property helper

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message01()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88562), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message02()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88578), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message03()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88594), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message042()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88610), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message052()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88626), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message062()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88642), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message07()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88658), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message08()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88674), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message092()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88690), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message102()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88706), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message113()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88722), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message123()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88738), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message133()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88754), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message143()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88770), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message15()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88786), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message163()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88802), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message173()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88818), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message18()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88834), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message19()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88850), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message203()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88866), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message212()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88882), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message222()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88898), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message23()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88914), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message24()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88930), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message253()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88946), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message26()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88962), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message27()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88978), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message283()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(88994), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message292()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89010), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message30()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89026), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message31()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89042), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message323()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89058), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message33()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89074), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message34()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89090), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message353()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89106), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message362()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89122), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message37()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89138), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message38()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89154), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message392()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89170), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message40()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89186), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message412()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89202), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message422()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89218), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message43()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89234), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message442()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89250), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89266), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89282), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message473()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89298), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message48()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89314), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message49()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89330), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message50()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89346), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message51()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89362), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message52()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89378), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message532()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89394), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message54()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89410), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message55()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89426), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message562()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89442), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message573()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89458), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message58()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89474), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message593()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89490), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message603()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89506), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message612()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89522), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message62()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89538), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message63()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89554), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message642()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89570), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message65()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89586), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message66()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89602), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message67()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89618), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message68()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89634), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message692()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89650), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message70()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89666), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message71()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89682), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message72()
                    => ResourceManager.GetString(ResourceKeys.KeyTable.Decode(89698), resourceCulture);
        #endregion
    }
}
