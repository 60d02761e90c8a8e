/*
 * Fills every public field of a type with a delegate. The type and each target method are resolved
 * by metadata token in the module that the static constructor stores.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Runtime
{
	internal class DelegateFieldInitializer
	{
		internal delegate void ObjectHandler(object o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDelegateFields(int typemdt)
		{
			// Adding 33554432 (0x02000000) makes typemdt a TypeDef token, so the caller passes
			// only the row number.
			Type type = DelegateFieldInitializer.module.ResolveType(33554432 + typemdt);
			FieldInfo[] fields = type.GetFields();
			foreach (FieldInfo fieldInfo in fields)
			{
				MethodInfo method = (MethodInfo)DelegateFieldInitializer.module.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				// Passing null as the target sets the field as a static field. The resolved type
				// itself serves as the delegate type for every field.
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateFieldInitializer()
		{
			bOt2mc68pDElKhdwut.UilRCMJzis6jv();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateFieldInitializer()
		{
			bOt2mc68pDElKhdwut.UilRCMJzis6jv();
			DelegateFieldInitializer.module = Type.GetTypeFromHandle(kbGG0eAxvabaEvgg3N.qxaRCMgZeN73B(33554894)).Assembly.ManifestModule;
		}

		internal static Module module;
	}
}
