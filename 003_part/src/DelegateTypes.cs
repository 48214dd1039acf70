/*
 * The cache entry and signature that DynamicDelegateFactory reads: the entry keeps the signature
 * name once built, the signature gives the return and parameter types.
 */
using System;

internal sealed class DelegateCacheEntry
{
    internal string sigid;
}

internal sealed class DelegateSignature
{
    internal Type ReturnType;
    internal Type[] ParameterTypes;
}
