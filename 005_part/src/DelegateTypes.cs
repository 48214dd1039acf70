/*
 * The cache entry and signature that DelegateFactory reads: the entry keeps the signature key
 * once built, the signature gives the return (qo) and parameter (qp) types.
 */
using System;

internal sealed class DelegateEntry
{
    internal string cv;
}

internal sealed class DelegateSignature
{
    internal Type qo;
    internal Type[] qp;
}
