/*
 * Creates one dynamic in-memory assembly per instance. Into it, it emits two kinds of type:
 * delegate types keyed by their signature, and one-off invoker classes. GetDelegateType checks a
 * Hashtable cache first and only calls DefineDelegateType on a miss, so each signature key is
 * defined once per instance. CreateForwardingInvoker emits a new class on every call. That class
 * holds a DynamicMethod and a delegate type, and turns them into a delegate bound to whatever
 * target is passed to its single method.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Collections;

internal sealed class DelegateEmitter
{
    /// <summary>
    /// Owns every type this instance emits; both the delegate types and the invoker classes are
    /// defined here.
    /// </summary>
    private ModuleBuilder moduleBuilder;
    /// <summary>
    /// Maps a signature key string to the delegate Type already built for it.
    /// </summary>
    private Hashtable delegateTypes;
    public Module EmittedModule;

    public DelegateEmitter()
    {
        delegateTypes = new Hashtable();
        string assemblyId;
        AssemblyName assemblyName;
        Type[] defineParameterTypes;
        MethodInfo defineMethod;
        Module[] modules;
        Guid guid;
        var assemblyBuilderType = typeof(AssemblyBuilder);
        // The GUID string names both the assembly and its module, so several emitters in one
        // process never share names.
        guid = System.Guid.NewGuid();
        assemblyId = guid.ToString();
        assemblyName = new AssemblyName(assemblyId);
        assemblyName.Version = new Version(1,0,0,0);
        defineParameterTypes = new Type[]{typeof(AssemblyName), typeof(AssemblyBuilderAccess)};
        // Looks for the static DefineDynamicAssembly on AssemblyBuilder first; if that overload is
        // not found, it falls back to the AppDomain instance method with the same parameters.
        defineMethod = assemblyBuilderType.GetMethod("DefineDynamicAssembly", defineParameterTypes);
        if (defineMethod == null)
        {
        	defineMethod = typeof(System.AppDomain).GetMethod("DefineDynamicAssembly", defineParameterTypes);
        }
        // The same call serves both lookups: the AppDomain instance is used as the target by the
        // fallback and ignored by the static method. Run access means the assembly lives only in
        // memory.
        var assemblyBuilder = (AssemblyBuilder)defineMethod.Invoke(System.AppDomain.CurrentDomain, new object[]{assemblyName, AssemblyBuilderAccess.Run});
        moduleBuilder = assemblyBuilder.DefineDynamicModule(assemblyId);
        modules = moduleBuilder.Assembly.GetModules();
        // Exposes the single module of the dynamic assembly to callers.
        EmittedModule = modules[0];
    }

    internal Type GetDelegateType(DelegateRequest request, DelegateSignature signature)
    {
        // The key is built once and stored on the request, so later calls with the same request
        // skip rebuilding it.
        if (request.SignatureKey == null)
        {
            request.SignatureKey = BuildSignatureKey(signature.ReturnType, signature.ParameterTypes);
        }
        Type delegateType = (Type)delegateTypes[request.SignatureKey];
        if (delegateType != null)
        {
            return(delegateType);
        }
        // Reached only on a cache miss, so DefineType never sees the same key twice from this
        // instance.
        delegateType = DefineDelegateType(request.SignatureKey, signature.ReturnType, signature.ParameterTypes);
        delegateTypes[request.SignatureKey] = delegateType;
        return delegateType;
    }

    internal object CreateForwardingInvoker(System.Reflection.Emit.DynamicMethod method, Type delegateType)
    {
        // The GUID string gives each invoker class a unique name, because this method emits a new
        // class on every call and caches nothing.
        string typeName = System.Guid.NewGuid().ToString();
        TypeBuilder typeBuilder = moduleBuilder.DefineType(typeName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object));

        Type methodFieldType = typeof(DynamicMethod);
        Type delegateFieldType = typeof(Type);
        // The two field names are taken from non-overlapping four-character slices of that type
        // name.
        FieldBuilder methodField = typeBuilder.DefineField(typeName.Substring(0, 4), methodFieldType, FieldAttributes.Private);
        FieldBuilder delegateTypeField = typeBuilder.DefineField(typeName.Substring(4, 4), delegateFieldType, FieldAttributes.Private);

        ConstructorBuilder constructor = typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard, new Type[] { typeof(DynamicMethod), typeof(Type) });

        System.Reflection.Emit.ILGenerator il;
        ConstructorInfo objectConstructor = typeof(object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { }, null);

        il = constructor.GetILGenerator();
        // The base object constructor must run before the fields are stored.
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Call, objectConstructor);

        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
        il.Emit(System.Reflection.Emit.OpCodes.Stfld, methodField);

        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_2);
        il.Emit(System.Reflection.Emit.OpCodes.Stfld, delegateTypeField);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);

        // The invoker method takes the method's name, accepts one object argument (the delegate
        // target) and returns a Delegate.
        MethodBuilder invokerMethod = typeBuilder.DefineMethod(method.Name, MethodAttributes.Public | MethodAttributes.HideBySig, typeof(System.Delegate), new Type[] { typeof(object) });
        il = invokerMethod.GetILGenerator();

        var createDelegate = typeof(DynamicMethod).GetMethod("CreateDelegate", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Type), typeof(object) }, null);

        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Ldfld, methodField);
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Ldfld, delegateTypeField);
        // The stack now holds the stored DynamicMethod, the stored delegate type and the target
        // argument, matching the instance call CreateDelegate(Type, object).
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);

        il.Emit(System.Reflection.Emit.OpCodes.Callvirt, createDelegate);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);

        // Building the type finishes it; the instance is then made with the method and delegate
        // type that the emitted constructor stores.
        return System.Activator.CreateInstance(typeBuilder.CreateType(), new object[]{method, delegateType});
    }

    private Type DefineDelegateType(string typeName, Type returnType, Type[] parameterTypes)
    {
        // The signature key is used as the type name. Deriving from MulticastDelegate makes the
        // result a delegate type.
        TypeBuilder typeBuilder = moduleBuilder.DefineType(typeName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(System.MulticastDelegate));

        ConstructorBuilder constructor;
        MethodBuilder invokeMethod;
        constructor = typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName,
            System.Reflection.CallingConventions.Standard, new Type[] { typeof(object), typeof(System.IntPtr) });
        // The constructor and Invoke get no IL body; these implementation flags leave their code
        // to the runtime, as delegate types require.
        constructor.SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
        invokeMethod = typeBuilder.DefineMethod("Invoke", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, returnType, parameterTypes);
        invokeMethod.SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
        return typeBuilder.CreateType();
    }
    
    private static string BuildSignatureKey(Type returnType, Type[] parameterTypes)
    {
        // With no parameters, the key is the return type's full name plus "@", or just "@" when
        // the return type is null.
        if (parameterTypes.Length == 0)
        {
            return returnType == null ? "@" : returnType.FullName + "@";
        }
        StringBuilder key = new StringBuilder();
        key.Append(returnType == null ? "" : returnType.FullName);
        key.Append("@");
        var types = parameterTypes;
        for (var index = 0; index < types.Length; index++)
        {
            var parameterType = types[index];
            key.Append(parameterType.FullName);
        }
        return key.ToString();
    }
}
