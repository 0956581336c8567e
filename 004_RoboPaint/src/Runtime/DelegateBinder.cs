using System;
using System.Reflection;
namespace RoboPaint.Runtime
{
	internal class DelegateBinder
	{
		internal static Module module;

		static DelegateBinder()
		{
			DelegateBinder.module = typeof(DelegateBinder).Assembly.ManifestModule;
		}

		internal static void BindDelegates(int typeToken)
		{
			Type type = DelegateBinder.module.ResolveType(0x02000000 + typeToken);
			foreach (FieldInfo field in type.GetFields())
			{
				MethodInfo method = (MethodInfo)DelegateBinder.module.ResolveMethod(field.MetadataToken + 0x06000000);
				field.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(type, method));
			}
		}

		internal delegate void ObjectCallback(object o);
	}
}
