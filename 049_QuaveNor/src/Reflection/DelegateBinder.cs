using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Reflection
{
	internal class DelegateBinder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateBinder()
		{
			RuntimeInitializer.gPoI376zaeDmA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateBinder()
		{
			RuntimeInitializer.gPoI376zaeDmA();
			DelegateBinder.TargetModule = Type.GetTypeFromHandle(TokenResolver.IkZI37lEfdUa7(33554700)).Assembly.ManifestModule;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindDelegateFields(int typemdt)
		{
			// Row in the TypeDef table: 5 gives token 0x02000005.
			Type type = DelegateBinder.TargetModule.ResolveType(33554432 + typemdt);
			FieldInfo[] fields = type.GetFields();
			
			for (int i = 0; i < fields.Length; i++)
			{
				FieldInfo fieldInfo = fields[i];
				// Field token 0x04000007 plus 0x06000000 gives MemberRef token 0x0A000007.
				MethodInfo methodInfo = (MethodInfo)DelegateBinder.TargetModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				// The type itself serves as the delegate type; its public fields must be static.
				Delegate value = Delegate.CreateDelegate(type, methodInfo);
				fieldInfo.SetValue(null, value);
			}
		}

		internal static Module TargetModule;

		internal delegate void ObjectCallback(object o);
	}
}
