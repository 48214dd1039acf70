/*
 * The request and signature that DelegateEmitter reads: the request keeps the signature key
 * once built, the signature gives the return (vx) and parameter (vy) types.
 */
using System;

internal sealed class DelegateRequest
{
    internal string ie;
}

internal sealed class DelegateSignature
{
    internal Type vx;
    internal Type[] vy;
}
