using System;
using System.Reflection;
using System.Reflection.Emit;

namespace App
{
    internal sealed class DelegateBinder
    {
		private static readonly System.ModuleHandle moduleHandle;

		static DelegateBinder()
        {
			if ((object)typeof(MulticastDelegate) != null)
			{
				moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
        }

		public DelegateBinder()
        {
        }

		/// <summary>
		/// Resolves the tokens against this assembly's first module, then stores a delegate to the
		/// method in every non-public static field of the resolved type. A field whose delegate
		/// cannot be built stays unset.
		/// </summary>
		public static void BindDelegates(int typeToken, int methodToken, int declaringTypeToken)
		{
			Type type;
			MethodInfo methodInfo;
			try
			{
				type = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(typeToken));
				// 16777215 means no declaring type; otherwise its handle supplies the generic
				// context.
				methodInfo = (MethodInfo)((declaringTypeToken != 16777215) ? MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken), moduleHandle.ResolveTypeHandle(declaringTypeToken)) : MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(methodToken)));
			}
			catch (Exception)
			{
				throw;
			}
			FieldInfo[] fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField);
			foreach (FieldInfo fieldInfo in fields)
			{
				try
				{
					Delegate value;
					if (methodInfo.IsStatic)
					{
						value = Delegate.CreateDelegate(fieldInfo.FieldType, methodInfo);
					}
					else
					{
						ParameterInfo[] parameters = methodInfo.GetParameters();
						int num = parameters.Length + 1;
						Type[] array = new Type[num];
						// Value types need the receiver passed by reference, so the call acts on
						// the caller's storage.
						if (methodInfo.DeclaringType.IsValueType)
						{
							array[0] = methodInfo.DeclaringType.MakeByRefType();
						}
						else
						{
							array[0] = typeof(object);
						}
						for (int j = 1; j < num; j++)
						{
							array[j] = parameters[j - 1].ParameterType;
						}
						// Owning the method by the resolved type, with visibility checks skipped,
						// allows calls to non-public members.
						DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, methodInfo.ReturnType, array, type, true);
						ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
						iLGenerator.Emit(OpCodes.Ldarg_0);
						if (num > 1)
						{
							iLGenerator.Emit(OpCodes.Ldarg_1);
						}
						if (num > 2)
						{
							iLGenerator.Emit(OpCodes.Ldarg_2);
						}
						if (num > 3)
						{
							iLGenerator.Emit(OpCodes.Ldarg_3);
						}
						if (num > 4)
						{
							checked
							{
								for (int k = 4; k < num; k++)
								{
									// With more than 255 arguments the checked cast throws, and
									// that field is skipped.
									iLGenerator.Emit(OpCodes.Ldarg_S, (byte)k);
								}
							}
						}
						// Only family-or-assembly fields use a virtual call.
						iLGenerator.Emit(fieldInfo.IsFamilyOrAssembly ? OpCodes.Callvirt : OpCodes.Call, methodInfo);
						iLGenerator.Emit(OpCodes.Ret);
						value = dynamicMethod.CreateDelegate(fieldInfo.FieldType);
					}
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
