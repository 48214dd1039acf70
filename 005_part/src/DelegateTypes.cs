/*
 * The cache entry and signature that DelegateFactory reads: the entry keeps the signature key
 * once built, the signature gives the return (ReturnType) and parameter (ParameterTypes) types.
 */
using System;

internal sealed class DelegateEntry
{
    internal string SignatureKey;
}

internal sealed class DelegateSignature
{
    internal Type ReturnType;
    internal Type[] ParameterTypes;
}
