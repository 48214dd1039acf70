/*
 * The request and signature that DelegateEmitter reads: the request keeps the signature key
 * once built, the signature gives the return (ReturnType) and parameter (ParameterTypes) types.
 */
using System;

internal sealed class DelegateRequest
{
    internal string SignatureKey;
}

internal sealed class DelegateSignature
{
    internal Type ReturnType;
    internal Type[] ParameterTypes;
}
