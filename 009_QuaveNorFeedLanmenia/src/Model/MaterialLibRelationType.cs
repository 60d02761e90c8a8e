namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 素材库类型: the LibType of a MaterialLibRelationVo, as the HuiChuan data methods (021) write it for
    /// the app components. The numbers are the ones the HuiChuan client's editors read back: 2 the
    /// Android app library, 3 the iOS app library.
    /// </summary>
    public enum MaterialLibRelationType
    {
        AdvApp = 2,
        AdvIosApp = 3
    }

    /// <summary>
    /// The same library types under the name MaterialLibRelationVo.LibRelationType reads them (021
    /// DataMethods looks up the App relation of a senior Android creative): App is the Android app library.
    /// </summary>
    public enum EMaterialLibType
    {
        App = MaterialLibRelationType.AdvApp
    }

    /// <summary>
    /// The same library types under the name 033 SEMSeniorIosDetailControl reads the iOS app relation of a senior
    /// iOS creative by: IOS is the iOS app library.
    /// </summary>
    public enum MaterialLibExternalType
    {
        IOS = MaterialLibRelationType.AdvIosApp
    }
}
