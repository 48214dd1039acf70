/*
 * Holds small supporting types for the decoder: IntList, a growable int array, and the node and
 * tree-pair classes that DeflateHelper walks when decoding symbols, where each inner node branches
 * on one input bit.
 */
using System;

internal class IntList
{
    int[] _data;
    int _dataLength;

    public int Count
    {
        get { return _dataLength; }
    }

    public IntList()
    {
        _data = new int[16];
    }

    public int this[int index]
    {
        get { return _data[index]; }
    }

    /// <summary>
    /// Doubles capacity when full, starting from 16, and returns the index the item was stored at.
    /// </summary>
    public int Add(int item)
    {
        if(_dataLength == _data.Length)
        {
            var newData = new int[_dataLength * 2];
            Array.Copy(_data, newData, _dataLength);
            _data = newData;
        }
        _data[_dataLength] = item;
        return _dataLength++;
    }

    public int[] ToArray()
    {
        var result = new int[_dataLength];
        Array.Copy(_data, result, _dataLength);

        return result;
    }
}

internal sealed class HuffmanNode
{
    internal bool IsLeaf = false;
    internal ushort Symbol;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
}

internal sealed class HuffmanTrees
{
    internal HuffmanNode LiteralTree;
    internal HuffmanNode DistanceTree;
}
