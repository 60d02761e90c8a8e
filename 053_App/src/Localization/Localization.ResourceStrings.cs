namespace Localization
{
    /// <summary>
    ///   表示强类型资源的类，用于查找本地化字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResourceStrings
    {
        /// <summary>
        /// Every accessor here has the same shape. The integer is passed to
        /// ResourceKeys.TextSource.Decode to get the resource name, and that name is looked up
        /// through Manager under resourceCulture. The name never appears as a literal, so the
        /// integer alone ties a method to its entry. Changing the integer points the method at
        /// another entry or at none.
        /// </summary>
        internal static string LocalizedText012()
        {
            // Decoding runs on every call and nothing is cached in this class. Each result
            // therefore follows resourceCulture as it stands at the moment of the call, and a
            // culture change applies to the next call without any reset.
            return Manager.GetString(ResourceKeys.TextSource.Decode(49002), resourceCulture);
        }

        /// <summary>
        /// The arguments fall into two interleaved groups, one from 49002 to 50570 and one from
        /// 71722 to 72186. Neighbouring methods may come from either group, so a new accessor
        /// cannot take its number from its neighbours.
        /// </summary>
        internal static string LocalizedText022()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71722), resourceCulture);
        }

        /// <summary>
        /// The digits in a method's name have no arithmetic relation to its argument.
        /// LocalizedText035 passes 49040 while LocalizedText04 passes 49060. Renaming a method
        /// leaves its lookup unchanged, and a name is no guide for choosing a new argument.
        /// </summary>
        internal static string LocalizedText035()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49040), resourceCulture);
        }

        internal static string LocalizedText04()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49060), resourceCulture);
        }

        internal static string LocalizedText05()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49080), resourceCulture);
        }

        internal static string LocalizedText065()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71740), resourceCulture);
        }

        internal static string LocalizedText07()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71762), resourceCulture);
        }

        internal static string LocalizedText082()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49100), resourceCulture);
        }

        internal static string LocalizedText092()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49120), resourceCulture);
        }

        internal static string LocalizedText105()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71784), resourceCulture);
        }

        /// <summary>
        /// The name suffixes do not follow the order the methods are laid out in. LocalizedText0711
        /// and LocalizedText0712 sit after LocalizedText105, and LocalizedText0723 sits after
        /// LocalizedText223. Callers bind by exact name, so these names have to be kept as they
        /// stand and cannot be renumbered to fit the sequence.
        /// </summary>
        internal static string LocalizedText0711()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49140), resourceCulture);
        }

        internal static string LocalizedText0712()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49160), resourceCulture);
        }

        internal static string LocalizedText13()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49180), resourceCulture);
        }

        internal static string LocalizedText142()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49394), resourceCulture);
        }

        internal static string LocalizedText155()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49416), resourceCulture);
        }

        internal static string LocalizedText162()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49438), resourceCulture);
        }

        internal static string LocalizedText172()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49460), resourceCulture);
        }

        internal static string LocalizedText184()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49482), resourceCulture);
        }

        internal static string LocalizedText19()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49504), resourceCulture);
        }

        internal static string LocalizedText205()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49526), resourceCulture);
        }

        internal static string LocalizedText213()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49548), resourceCulture);
        }

        internal static string LocalizedText223()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49570), resourceCulture);
        }

        /// <summary>
        /// This method sits between LocalizedText223 and LocalizedText242, but its argument, 49608,
        /// is also the next value in the first group after 49570. Moving the method elsewhere in
        /// the file does not change which entry it reads.
        /// </summary>
        internal static string LocalizedText0723()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49608), resourceCulture);
        }

        internal static string LocalizedText242()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49906), resourceCulture);
        }

        internal static string LocalizedText252()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49928), resourceCulture);
        }

        internal static string LocalizedText262()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(49994), resourceCulture);
        }

        internal static string LocalizedText275()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50016), resourceCulture);
        }

        internal static string LocalizedText285()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50038), resourceCulture);
        }

        internal static string LocalizedText29()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50060), resourceCulture);
        }

        internal static string LocalizedText30()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50082), resourceCulture);
        }

        internal static string LocalizedText314()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50104), resourceCulture);
        }

        internal static string LocalizedText323()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50126), resourceCulture);
        }

        internal static string LocalizedText33()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50148), resourceCulture);
        }

        internal static string LocalizedText345()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50170), resourceCulture);
        }

        internal static string LocalizedText35()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50192), resourceCulture);
        }

        internal static string LocalizedText364()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50214), resourceCulture);
        }

        internal static string LocalizedText37()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50236), resourceCulture);
        }

        internal static string LocalizedText384()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50258), resourceCulture);
        }

        internal static string LocalizedText393()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50280), resourceCulture);
        }

        internal static string LocalizedText402()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50302), resourceCulture);
        }

        internal static string LocalizedText414()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50324), resourceCulture);
        }

        internal static string LocalizedText425()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50346), resourceCulture);
        }

        internal static string LocalizedText433()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71804), resourceCulture);
        }

        internal static string LocalizedText442()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71824), resourceCulture);
        }

        internal static string LocalizedText0745()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71844), resourceCulture);
        }

        internal static string LocalizedText464()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71864), resourceCulture);
        }

        internal static string LocalizedText475()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71884), resourceCulture);
        }

        internal static string LocalizedText484()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71904), resourceCulture);
        }

        internal static string LocalizedText495()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71924), resourceCulture);
        }

        internal static string LocalizedText0750()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71944), resourceCulture);
        }

        internal static string LocalizedText513()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71964), resourceCulture);
        }

        internal static string LocalizedText524()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(71984), resourceCulture);
        }

        /// <summary>
        /// No two accessors here pass the same argument. A copied method keeps the old number until
        /// it is edited, and until then it returns the same text as the method it came from.
        /// </summary>
        internal static string LocalizedText535()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50362), resourceCulture);
        }

        internal static string LocalizedText543()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72004), resourceCulture);
        }

        internal static string LocalizedText554()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50380), resourceCulture);
        }

        /// <summary>
        /// LocalizedText56 passes 72046, which belongs to the second group, while its neighbour
        /// LocalizedText554 passes 50380 from the first. Both resolve through the same Decode call
        /// and the same culture, so either group is read in exactly the same way.
        /// </summary>
        internal static string LocalizedText56()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72046), resourceCulture);
        }

        internal static string LocalizedText573()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72066), resourceCulture);
        }

        internal static string LocalizedText585()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72086), resourceCulture);
        }

        internal static string LocalizedText59()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72106), resourceCulture);
        }

        internal static string LocalizedText603()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72126), resourceCulture);
        }

        internal static string LocalizedText613()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72146), resourceCulture);
        }

        internal static string LocalizedText625()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72166), resourceCulture);
        }

        internal static string LocalizedText634()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50400), resourceCulture);
        }

        internal static string LocalizedText645()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50420), resourceCulture);
        }

        internal static string LocalizedText653()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50438), resourceCulture);
        }

        internal static string LocalizedText66()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(72186), resourceCulture);
        }

        internal static string LocalizedText673()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50458), resourceCulture);
        }

        internal static string LocalizedText685()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50476), resourceCulture);
        }

        internal static string LocalizedText69()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50514), resourceCulture);
        }

        internal static string LocalizedText702()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50534), resourceCulture);
        }

        internal static string LocalizedText714()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50552), resourceCulture);
        }

        internal static string LocalizedText722()
        {
            return Manager.GetString(ResourceKeys.TextSource.Decode(50570), resourceCulture);
        }
    }
}
