/*
 * Declares HuffmanCode, the code and bit-length pair that DeflateHelper fills when reading dynamic
 * block tables, along with several small enums and a kind-tagged value holder.
 */
using System;

internal struct HuffmanCode
{
    public int Code;
    public int Length;
}

internal enum ValueKind : int
{
    None = 0,
    Primitive = 1,
    Reference = 2,
    Boxed = 3,
}

internal struct TaggedValue
{
    public ValueKind Kind;
    public object Payload;
}

internal enum AccessState
{
    Reading = 1,
    Writing = 2,
}

[Flags]
internal enum OptionFlags : int
{
    /// <summary>
    /// Mask 7 selects the low three bits, which hold one value from 1 to 6 rather than independent
    /// flags, since Option3 equals Option1 plus Option2; values 16 to 128 are separate bits.
    /// </summary>
    Mask = 7,
    None = 0,
    Option1 = 1,
    Option2 = 2,
    Option3 = 3,
    Option4 = 4,
    Option5 = 5,
    Option6 = 6,
    Flag16 = 16,
    Flag32 = 32,
    Flag64 = 64,
    Flag128 = 128,
}

internal enum ByteCode : byte
{
    Code0 = 0,
    Code1 = 1,
    Code2 = 2,
    Code3 = 3,
    Code4 = 4,
    Code5 = 5,
    Code6 = 6,
    Code7 = 7,
    Code8 = 8,
    Code9 = 9,
    Code10 = 10,
    Code11 = 11,
    Code12 = 12,
    Code13 = 13,
    Code14 = 14,
    Code15 = 15,
    Code16 = 16,
}

internal enum AccessMode : int
{
    None = 0,
    Read = 1,
    Write = 2,
    Append = 4,
}

internal enum Phase : int
{
    Start = 0,
    Header = 1,
    Data = 2,
    Trailer = 3,
    End = 4,
}
