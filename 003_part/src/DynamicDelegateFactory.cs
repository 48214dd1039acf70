/*
 * Builds delegate types at run time in one in-memory dynamic assembly, caches them by a signature
 * name, and wraps dynamic methods in generated invoker objects. The constructor creates the module
 * that every other method defines types in. GetDelegateType builds a type only when the name is
 * not yet in the table. CreateInvokerInstance emits a type that holds a dynamic method and a
 * delegate type, and returns an instance of it that binds the method to a target.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;

/// <summary>Creates dynamic delegate types and invoker objects for dynamic methods
///             inside an in-memory dynamic assembly.</summary>
internal sealed class DynamicDelegateFactory
{
    /// <summary>
    /// The single module that receives every generated delegate and invoker type.
    /// </summary>
    private ModuleBuilder mb;
    /// <summary>
    /// Maps a BuildSignatureKey signature name to its delegate type; only GetDelegateType fills it.
    /// </summary>
    private Hashtable ht;
    
    public Module PrimaryModule;

    public DynamicDelegateFactory()
    {
        ht = new Hashtable();
        // A new GUID name gives each factory its own assembly, so type names only need to be
        // unique within one factory.
        AssemblyName aname = new AssemblyName(Guid.NewGuid().ToString());
        aname.Version = new Version(1, 0, 0, 0);
        AssemblyBuilder ab;
        Type[] args = new Type[] { typeof(AssemblyName), typeof(AssemblyBuilderAccess) };
        // Tries the static AssemblyBuilder method first and falls back to the AppDomain one; the
        // CurrentDomain target serves the instance case and is ignored by the static one.
        MethodInfo mi = typeof(AssemblyBuilder).GetMethod("DefineDynamicAssembly", args);
        if (mi == null)
            mi = typeof(AppDomain).GetMethod("DefineDynamicAssembly", args);
        // Run access keeps the assembly in memory only.
        ab = ((AssemblyBuilder)(mi.Invoke(AppDomain.CurrentDomain, new object[] { aname, AssemblyBuilderAccess.Run })));
        mb = ab.DefineDynamicModule(aname.Name);
        PrimaryModule = mb.Assembly.GetModules()[0];

    }

    /// <summary>Returns the delegate type matching the signature, creating and caching it when needed.</summary>
    /// <returns>The delegate type for the signature.</returns>

    internal Type GetDelegateType(DelegateCacheEntry entry, DelegateSignature signature)
    {
        object cachedType;
        // The name is stored on the entry, so later calls with that entry skip BuildSignatureKey.
        if (entry.sigid == null)
            entry.sigid = BuildSignatureKey(signature.ReturnType, signature.ParameterTypes);
        cachedType = ht[entry.sigid];
        if (cachedType == null)
        {
            // On a miss the type is built and cached, so each signature is created once per
            // factory.
            Type t; t = CreateDelegateType(entry.sigid, signature.ReturnType, signature.ParameterTypes); ht[entry.sigid] = t; return t;
        }
        return (Type)cachedType;
    }

    private Type CreateDelegateType(string name, Type return_type, Type[] params_types)
    {
        TypeBuilder tb; tb = mb.DefineType(name, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(MulticastDelegate));
        // The constructor takes a target and a method pointer, and Invoke carries the signature;
        // the Runtime and Managed flags leave both bodies to the runtime.
        tb.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName, CallingConventions.Standard, new Type[] { typeof(object), typeof(IntPtr) }).SetImplementationFlags(MethodImplAttributes.Runtime | MethodImplAttributes.Managed);
        tb.DefineMethod("Invoke", MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual, return_type, params_types).SetImplementationFlags(MethodImplAttributes.Runtime | MethodImplAttributes.Managed);
        return tb.CreateType();
    }

    private static string BuildSignatureKey(Type ret, Type[] constructor_params)
    {
        Type[] t;
        if (constructor_params.Length == 0)
        {
            if ((ret) == null) return "@"; else return ret.FullName + "@";
        }
        else
        {
            int i; System.Text.StringBuilder sb; sb = new StringBuilder();
            sb.Append((ret) == null ? "" : ret.FullName);
            sb.Append("@");
            t = constructor_params;
            for (i = 0; i < t.Length; i++)
            {
                sb.Append(t[i].FullName);
            }
            return sb.ToString();
        }
    }

    internal object CreateInvokerInstance(DynamicMethod method, Type return_type)
    {
        Guid id = Guid.NewGuid();
        // A new GUID name makes each call define a distinct type.
        TypeBuilder tb; tb = mb.DefineType(id.ToString(), TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object));

        Type dm, ty;
        dm = typeof(DynamicMethod);
        ty = typeof(Type);
        // The first and next four GUID characters name the fields that hold the method and the
        // delegate type.
        FieldBuilder f1 = tb.DefineField(id.ToString().Substring(0, 4), dm, FieldAttributes.Private);
        FieldBuilder f2 = tb.DefineField(id.ToString().Substring(4, 4), ty, FieldAttributes.Private);
        ILGenerator il, it;
        MethodBuilder cm = tb.DefineMethod(method.Name, MethodAttributes.Public | MethodAttributes.HideBySig, typeof(Delegate), new Type[] { typeof(object) });
        it = cm.GetILGenerator();
        MethodInfo cd = typeof(DynamicMethod).GetMethod("CreateDelegate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Type), typeof(object) }, null);
        ConstructorBuilder cb = tb.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard, new Type[] { typeof(DynamicMethod), typeof(Type) });
        ConstructorInfo eci = typeof(object).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, new Type[] { }, null);
        il = cb.GetILGenerator();
        // Calls object's constructor, then stores the first argument in f1 and the second in f2.
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Call, eci);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Stfld, f1);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_2);
        il.Emit(OpCodes.Stfld, f2);
        il.Emit(OpCodes.Ret);

        il = it;
        // Calls CreateDelegate on the stored method, passing the stored type and the target
        // argument.
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, f1);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, f2);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Callvirt, cd);
        il.Emit(OpCodes.Ret);


        // return_type must be a delegate type, or the later CreateDelegate call fails.
        return Activator.CreateInstance(tb.CreateType(), new object[] { method, return_type });
    }
}
