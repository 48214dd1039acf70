/*
 * Builds delegate types at runtime inside a private in-memory assembly and caches them by a string
 * key made from the return and parameter types. GetDelegateType builds that key once per entry,
 * keeps it on the entry, and defines a new MulticastDelegate subclass only when the cache has no
 * type for the key. CreateInvoker emits a small class that holds a DynamicMethod and a delegate
 * type, and whose one method binds that method to a given target. Both rely on the single
 * ModuleBuilder made in the constructor.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;

internal sealed class DelegateFactory
{
	private ModuleBuilder moduleBuilder;

	/// <summary>
	/// Maps a key from BuildSignatureKey to the delegate Type generated for it.
	/// </summary>
	private Hashtable delegateTypes;

	public Module DynamicModule;

	public DelegateFactory()
	{
		this.delegateTypes = new Hashtable();
		Guid guid = Guid.NewGuid();
		string text = guid.ToString();
		AssemblyName assemblyName = new AssemblyName(text);
		assemblyName.Version = new Version(1, 0, 0, 0);
		Type[] array = new Type[]
		{
			typeof(AssemblyName),
			typeof(AssemblyBuilderAccess)
		};
		// Looks up DefineDynamicAssembly by reflection: first the static method on
		// AssemblyBuilder, then the instance method on AppDomain. AppDomain.CurrentDomain serves
		// as the target of the AppDomain method and is ignored for the static one.
		MethodInfo methodInfo = typeof(AssemblyBuilder).GetMethod("DefineDynamicAssembly", array);
		if (methodInfo == null)
		{
			methodInfo = typeof(AppDomain).GetMethod("DefineDynamicAssembly", array);
		}
		AssemblyBuilder assemblyBuilder = (AssemblyBuilder)methodInfo.Invoke(AppDomain.CurrentDomain, new object[]
		{
			assemblyName,
			AssemblyBuilderAccess.Run
		});
		// The module reuses the assembly's GUID name, so it is the assembly's only module.
		this.moduleBuilder = assemblyBuilder.DefineDynamicModule(text);
		Module[] modules = this.moduleBuilder.Assembly.GetModules();
		this.DynamicModule = modules[0];
	}

	internal Type GetDelegateType(DelegateEntry entry, DelegateSignature signature)
	{
		// The key is stored on the entry the first time, and later calls read the stored key and
		// ignore the signature passed in.
		bool flag = entry.SignatureKey == null;
		if (flag)
		{
			entry.SignatureKey = DelegateFactory.BuildSignatureKey(signature.ReturnType, signature.ParameterTypes);
		}
		Type type = (Type)this.delegateTypes[entry.SignatureKey];
		bool flag2 = type != null;
		checked
		{
			Type result;
			if (flag2)
			{
				result = type;
			}
			else
			{
				// Cache miss: the new type is named after the key, and it is stored so the same
				// signature never defines a second type.
				type = this.DefineDelegateType(entry.SignatureKey, signature.ReturnType, signature.ParameterTypes);
				this.delegateTypes[entry.SignatureKey] = type;
				result = type;
			}
			return result;
		}
	}

	internal object CreateInvoker(DynamicMethod dynamicMethod, Type type)
	{
		Guid guid = Guid.NewGuid();
		checked
		{
			string text = guid.ToString();
			// A fresh GUID names each invoker class, so every call emits a new type. The two
			// private fields take their names from characters 0–3 and 4–7 of that GUID.
			TypeBuilder typeBuilder = this.moduleBuilder.DefineType(text, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object));
			Type typeFromHandle = typeof(DynamicMethod);
			Type typeFromHandle2 = typeof(Type);
			FieldBuilder fieldBuilder = typeBuilder.DefineField(text.Substring(0, 4), typeFromHandle, FieldAttributes.Private);
			FieldBuilder fieldBuilder2 = typeBuilder.DefineField(text.Substring(4, 4), typeFromHandle2, FieldAttributes.Private);
			ConstructorBuilder constructorBuilder = typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard, new Type[]
			{
				typeof(DynamicMethod),
				typeof(Type)
			});
			ConstructorInfo constructor = typeof(object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null);
			ILGenerator iLGenerator = constructorBuilder.GetILGenerator();
			// The constructor calls object's constructor, then stores argument 1 (the
			// DynamicMethod) and argument 2 (the delegate Type) in the two fields.
			iLGenerator.Emit(OpCodes.Ldarg_0);
			iLGenerator.Emit(OpCodes.Call, constructor);
			iLGenerator.Emit(OpCodes.Ldarg_0);
			iLGenerator.Emit(OpCodes.Ldarg_1);
			iLGenerator.Emit(OpCodes.Stfld, fieldBuilder);
			iLGenerator.Emit(OpCodes.Ldarg_0);
			iLGenerator.Emit(OpCodes.Ldarg_2);
			iLGenerator.Emit(OpCodes.Stfld, fieldBuilder2);
			iLGenerator.Emit(OpCodes.Ret);
			iLGenerator = typeBuilder.DefineMethod(dynamicMethod.Name, MethodAttributes.Public | MethodAttributes.HideBySig, typeof(Delegate), new Type[]
			{
				typeof(object)
			}).GetILGenerator();
			// Pushes the stored method, the stored type and then the target argument, which
			// matches the instance call CreateDelegate(Type, object).
			iLGenerator.Emit(OpCodes.Ldarg_0);
			iLGenerator.Emit(OpCodes.Ldfld, fieldBuilder);
			iLGenerator.Emit(OpCodes.Ldarg_0);
			iLGenerator.Emit(OpCodes.Ldfld, fieldBuilder2);
			MethodInfo method = typeof(DynamicMethod).GetMethod("CreateDelegate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
			{
				typeof(Type),
				typeof(object)
			}, null);
			iLGenerator.Emit(OpCodes.Ldarg_1);
			iLGenerator.Emit(OpCodes.Callvirt, method);
			iLGenerator.Emit(OpCodes.Ret);
			Type type2 = typeBuilder.CreateType();
			return Activator.CreateInstance(type2, new object[]
			{
				dynamicMethod,
				type
			});
		}
	}

	private Type DefineDelegateType(string text, Type type, Type[] typeArray)
	{
		TypeBuilder typeBuilder = this.moduleBuilder.DefineType(text, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(MulticastDelegate));
		// CodeTypeMask has the same value as MethodImplAttributes.Runtime, so the runtime supplies
		// the bodies of the constructor and Invoke, as for any delegate.
		typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName, CallingConventions.Standard, new Type[]
		{
			typeof(object),
			typeof(IntPtr)
		}).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
		typeBuilder.DefineMethod("Invoke", MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual, type, typeArray).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
		return typeBuilder.CreateType();
	}

	private static string BuildSignatureKey(Type type, Type[] typeArray)
	{
		bool flag = typeArray.Length == 0;
		checked
		{
			string result;
			if (flag)
			{
				bool flag2 = type == null;
				if (flag2)
				{
					result = "@";
				}
				else
				{
					result = type.FullName + "@";
				}
			}
			else
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append((type == null) ? "" : type.FullName);
				stringBuilder.Append("@");
				int num = 0;
				Type[] array = typeArray;
				while (num < array.Length)
				{
					Type type2 = array[num];
					stringBuilder.Append(type2.FullName);
					num++;
				}
				result = stringBuilder.ToString();
			}
			return result;
		}
	}
}
