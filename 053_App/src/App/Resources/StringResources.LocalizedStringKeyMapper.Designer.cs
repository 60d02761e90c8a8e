namespace App.Resources
{
    internal partial class StringResources
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString01()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87284), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString022()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87302), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString032()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87320), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString042()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87340), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString05()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87358), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString06()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87378), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString072()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(72326), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString082()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87396), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString092()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87414), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString10()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87432), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString11()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87450), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString122()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87468), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString132()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87486), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString142()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87504), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString152()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87522), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString16()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87540), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString172()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87558), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString182()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87576), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString19()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87594), svmCwirmleg);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedString202()
        {
            return StringManager.GetString(ResourceKeys.KeyMapper.GetKey(87612), svmCwirmleg);
        }
    }
}
