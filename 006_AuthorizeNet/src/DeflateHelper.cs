/*
 * Decompresses a deflate-style stream into another stream. Inflate pulls 4096-byte chunks from an
 * Inflater until it returns zero. The Inflater reads block headers, code tables and symbols
 * through BitInput, which serves bits least-significant first. It also mirrors every output byte
 * into OutputWindow, the ring buffer that back-references copy from. A half-copied match or a
 * partly read stored block stays in Inflater fields between Read calls, so callers may ask for
 * output in chunks of any size.
 */
using System;
using System.IO;

internal sealed class DeflateHelper
{
    #region StaticWork

    /// <summary>
    /// Ends at the first zero-length read, which Inflater.Read returns only once the final block is
    /// finished; bad or truncated input throws from the Inflater instead.
    /// </summary>
    public static void Inflate(Stream input, Stream output)
    {
        byte[] transferBuffer = new byte[4096];
        Inflater inpts = new Inflater(input);
        while (true)
        {
            int gotSize = inpts.Read(transferBuffer, 0, transferBuffer.Length);
            if (gotSize <= 0)
                return;
            output.Write(transferBuffer, 0, gotSize);
        }
    }
    #endregion

    public sealed class Inflater
    {
        private const int StoredBlock = 7;
        private const int FixedBlock = 6;
        private const int DynamicBlock = 2;
        private const int EndOfBlock = 256;
        private const int MaxLengthSymbol = 285;
        /// <summary>
        /// XORed with the 16-bit field after a stored-block header to give that block's byte count.
        /// </summary>
        private const int StoredLengthKey = 0x72D3;

        private BitInput _input;
        private HuffmanTrees _trees;
        private bool _finalBlock;
        private int _storedRemaining;
        private long _blockStart;
        private long _blockEnd;
        private bool _eof;
        /// <summary>
        /// A match that did not fit in the caller's buffer stays in _pendingLength and
        /// _pendingDistance, and ReadBlock finishes it before decoding further symbols.
        /// </summary>
        private int _pendingLength;
        /// <summary>
        /// Set when a Huffman block reaches symbol 256, and always for stored blocks, so the
        /// Huffman branch of ReadBlock never runs for them.
        /// </summary>
        private bool _blockDone;
        private OutputWindow _window = new OutputWindow(32769);
        private int _blockType = -1;
        private int _pendingDistance = -1;

        public Inflater(Stream inputStream) { _input = new BitInput(inputStream); }

        /// <summary>
        /// Fills outputLen bytes, crossing block boundaries as needed; it returns fewer only when
        /// the stream ends, and 0 on every call after that.
        /// </summary>
        public int Read(byte[] outputBuffer, int outputOffset, int outputLen)
        {
            if (outputLen == 0)
                return 0;
            if (_eof)
                return 0;

            int total = 0;
            while (total < outputLen)
            {
                while (_blockType < 0 && !_eof)
                    _eof = !ReadBlockHeader();
                if (_eof)
                    break;

                int count = ReadBlock(outputBuffer, outputOffset + total, outputLen - total);
                // A zero count means the open block is used up, either its stored bytes or a seen
                // end-of-block symbol, so the block is closed and the next header is parsed.
                if (count > 0)
                    total += count;
                else
                    _blockType = -1;
            }
            return total;
        }

        /// <summary>
        /// Reads a final-block bit and a 4-bit type; once the final block has been opened it
        /// returns false without reading, which Read takes as end of stream.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (_finalBlock)
                return false;

            _blockStart = _input.BitPosition;
            _finalBlock = _input.ReadBits(1) > 0;
            _blockType = _input.ReadBits(4);
            if (_blockType == StoredBlock)
            {
                // Aligning empties the bit buffer, and the 16-bit length then consumes exactly two
                // whole bytes, leaving the buffer empty again; ReadBytes needs that because it
                // reads the stream directly.
                _input.AlignToByte();
                int length = _input.ReadBits(16) ^ StoredLengthKey;
                _storedRemaining = length;
                _trees = null;
                _blockDone = true;
            }
            else if (_blockType == FixedBlock)
            {
                _storedRemaining = 0;
                _trees = InflateTables.FixedTrees;
                _blockDone = false;
            }
            else if (_blockType == DynamicBlock)
            {
                HuffmanCode[] literalLengthCodes, distanceCodes;
                ReadDynamicTrees(_input, out literalLengthCodes, out distanceCodes);
                _storedRemaining = 0;
                _trees = InflateTables.CreateTrees(literalLengthCodes, distanceCodes);
                _blockDone = false;
            }
            else
            {
                throw new InvalidDataException("Unknown block type in compressed data.");
            }
            _blockEnd = _input.BitPosition;
            return true;
        }

        /// <summary>
        /// Writes at most count bytes of the open block into buffer and into the window, returning
        /// how many; 0 means the block has nothing left.
        /// </summary>
        private int ReadBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;
            if (_blockType == StoredBlock)
            {
                if (_storedRemaining > 0)
                {
                    int length = Math.Min(count, _storedRemaining);
                    _input.ReadBytes(buffer, offset, length);
                    _window.Write(buffer, offset, length);
                    _storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!_blockDone)
            {
                if (_pendingLength > 0)
                    CopyMatch(buffer, ref offset, ref count);

                while (count > 0)
                {
                    int symbol = DecodeSymbol(_input, _trees.LiteralTree);
                    _blockDone = symbol == EndOfBlock;
                    if (_blockDone)
                        break;

                    if (symbol < EndOfBlock)
                    {
                        buffer[offset++] = (byte)symbol;
                        _window.WriteByte((byte)symbol);
                        count -= 1;
                    }
                    else if (symbol <= MaxLengthSymbol)
                    {
                        int length = ReadLength(_input, symbol);
                        int distance = ReadDistance(_input, _trees.DistanceTree);
                        if (distance <= 0 || distance > _window.windowSize)
                            throw new InvalidDataException("Invalid distance in compressed data.");
                        // Recording the match first lets CopyMatch leave whatever exceeds count in
                        // _pendingLength, to be finished by the next call.
                        _pendingDistance = distance;
                        _pendingLength = length;
                        CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }
            _blockEnd = _input.BitPosition;
            return offset - start;
        }

        /// <summary>
        /// Copies up to count bytes of the pending match from the window. When the distance is
        /// shorter than the length the source overlaps the output, so the last distance bytes are
        /// fetched once and repeated: distance 2 over history "ab" with length 5 copies "ab", "ab",
        /// then "a", giving "ababa". Each piece is also written to the window, so a match resumed
        /// later at the same distance continues the same pattern.
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(_pendingLength, count);
            byte[] chunk = _window.ReadHistory(_pendingDistance, Math.Min(length, _pendingDistance));
            count = count - length;
            _pendingLength = _pendingLength - length;
            while (length > chunk.Length)
            {
                Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                offset = offset + chunk.Length;
                length -= chunk.Length;
                _window.Write(chunk, 0, chunk.Length);
            }
            Array.Copy(chunk, 0, buffer, offset, length);
            offset = offset + length;
            _window.Write(chunk, 0, length);
        }

        /// <summary>
        /// Decodes and discards count bytes in 1024-byte steps; returns false if the stream ends
        /// first, and true otherwise, including at once for a count of zero or less.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] skipBuffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(skipBuffer, 0, Math.Min(1024, count))) > 0)
                count -= read;
            return count <= 0;
        }

        public void Drain()
        {
            byte[] drainBuffer = new byte[1024];
            while (Read(drainBuffer, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Walks one bit per level, 1 to Right and 0 to Left; a missing child means the bits form
        /// no valid code.
        /// </summary>
        private static int DecodeSymbol(BitInput reader, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
                node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
            if (node == null)
                throw new InvalidDataException("Invalid Huffman code in compressed data.");
            return node.Symbol;
        }

        private static int ReadLength(BitInput reader, int symbol)
        {
            int baseLength, extraBits;
            InflateTables.GetLengthInfo(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
                return baseLength + reader.ReadBits(extraBits);
            return baseLength;
        }

        private static int ReadDistance(BitInput reader, HuffmanNode tree)
        {
            int code = DecodeSymbol(reader, tree);
            if (code < 0 || code >= InflateTables.DistanceBase.Length || code >= InflateTables.DistanceExtraBits.Length)
                throw new InvalidDataException("Invalid distance code in compressed data.");
            int distance = InflateTables.DistanceBase[code];
            int extraBits = InflateTables.DistanceExtraBits[code];
            if (extraBits > 0)
                return distance + reader.ReadBits(extraBits);
            return distance;
        }

        /// <summary>
        /// Header fields give 257 to 288 literal/length codes (5 bits), 1 to 32 distance codes (5
        /// bits), and 4 to 19 three-bit code-length-code lengths (4 bits). Those lengths go into
        /// the InflateTables.CodeLengthOrder slots, with unread slots staying 0, and build the tree
        /// that decodes the real lengths.
        /// </summary>
        private void ReadDynamicTrees(BitInput reader, out HuffmanCode[] literalLengthCodes, out HuffmanCode[] distanceCodes)
        {
            int literalLengthCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int numCodeLengthsToRead = reader.ReadBits(4) + 4;
            int[] codeLengthOrder = InflateTables.CodeLengthOrder;

            var codeLengthHuffman = new int[19];
            for (int i = 0; i < numCodeLengthsToRead; i++)
                codeLengthHuffman[codeLengthOrder[i]] = reader.ReadBits(3);

            HuffmanNode codeLengthTree = InflateTables.BuildTree(InflateTables.CreateCodes(codeLengthHuffman));
            // Both lists are decoded as one run, so a repeat may carry from the literal/length
            // part into the distance part.
            int[] literalOrLengths = ReadCodeLengths(reader, codeLengthTree, literalLengthCount + distanceCount);

            literalLengthCodes = new HuffmanCode[literalLengthCount];
            for (int i = 0; i < literalLengthCount; i++)
                literalLengthCodes[i].Length = literalOrLengths[i];
            InflateTables.AssignCodes(literalLengthCodes);

            distanceCodes = new HuffmanCode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
                distanceCodes[i].Length = literalOrLengths[literalLengthCount + i];
            InflateTables.AssignCodes(distanceCodes);
        }

        /// <summary>
        /// Symbols 0 to 15 are lengths, and 16 repeats the previous length 3 to 6 times (2 extra
        /// bits). Symbols 17 and 18 give 3 to 10 and 11 to 138 zeros (3 and 7 extra bits). Zero
        /// runs only move the index, since the new array already holds zeros. Example: 16 with
        /// extra bits 01 fills 4 slots with the previous length.
        /// </summary>
        private static int[] ReadCodeLengths(BitInput reader, HuffmanNode tree, int count)
        {
            var numbers = new int[count];
            int num = 0;
            while (num < count)
            {
                int temp = DecodeSymbol(reader, tree);
                if (temp < 16)
                {
                    numbers[num] = temp;
                }
                else if (temp == 16)
                {
                    int extraBits = reader.ReadBits(2) + 3;
                    if (num == 0 || num + extraBits > count)
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    for (int i = 0; i < extraBits; i++)
                        numbers[num + i] = numbers[num - 1];

                    num += extraBits - 1;
                }
                else if (temp == 17)
                {
                    int extraBits = reader.ReadBits(3) + 3;
                    num += extraBits - 1;
                }
                else if (temp == 18)
                {
                    int extraBits = reader.ReadBits(7) + 11;
                    num += extraBits - 1;
                }
                num++;
            }

            return numbers;
        }
    }

    #region BitReader

    /// <summary>
    /// _bufferPosition counts bits loaded into _bitsInBuffer, and _regionLength counts how many of
    /// those are consumed; BitPosition totals consumed bits, including those AlignToByte drops.
    /// </summary>
    private sealed class BitInput
    {
        private uint _bitsInBuffer;
        private int _regionLength;
        private int _bufferPosition;
        private Stream _baseStream;
        internal long BitPosition;
        internal BitInput(Stream baseStream) { _baseStream = baseStream; }

        internal int ReadBits(int bitsCount)
        {
            this.BitPosition += bitsCount;
            // bitsLeft is how many requested bits are not yet buffered. At end of stream ReadByte
            // gives -1, and the checked cast then throws OverflowException.
            int bitsLeft = bitsCount - (this._bufferPosition - this._regionLength);
            const int BitRange = 8;
            while (bitsLeft > 0)
            {
                this._bitsInBuffer |= checked((uint)this._baseStream.ReadByte()) << this._bufferPosition;
                this._bufferPosition += BitRange;
                bitsLeft -= BitRange;
            }

            // Example: with 3 of 8 loaded bits consumed, reading 7 loads one more byte and takes
            // bits 3 to 9. The 10 consumed bits reach 8, so they are shifted out, leaving 6 bits
            // at position 0.
            int num3 = (int)(this._bitsInBuffer >> this._regionLength) & (1 << bitsCount) - 1;
            this._regionLength += bitsCount;
            if (this._bufferPosition == this._regionLength)
            {
                this._bufferPosition = this._regionLength = 0;
                this._bitsInBuffer = 0u;
                return num3;
            }
            else
            {
                if (this._regionLength >= 8)
                {
                    this._bitsInBuffer = this._bitsInBuffer >> this._regionLength;
                    this._bufferPosition -= this._regionLength;
                    this._regionLength = 0;
                }
                return num3;
            }
        }

        /// <summary>
        /// Fewer than 8 bits can be left unread here; they are dropped and counted into
        /// BitPosition, so the next read starts on a byte boundary.
        /// </summary>
        internal void AlignToByte()
        {
            int bufferPosition = this._bufferPosition;
            int regionLength = this._regionLength;
            if (bufferPosition != regionLength)
                this.BitPosition += this._bufferPosition - this._regionLength;

            this._bufferPosition = this._regionLength = 0;
            this._bitsInBuffer = 0u;
        }

        /// <summary>
        /// Reads the stream directly, looping over short reads, so the bit buffer must be empty
        /// first; throws InvalidDataException if the stream ends early.
        /// </summary>
        internal void ReadBytes(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int num = this._baseStream.Read(buffer, offset, count);
                if (num <= 0)
                    throw new InvalidDataException("Unexpected end of compressed data.");
                this.BitPosition += (long)(num << 3);
                offset += num;
                count -= num;
            }
        }
    }
    #endregion

    #region RingBufferView

    private sealed class OutputWindow
    {
        private byte[] _buffer;
        private int _currentPosition;
        internal int windowSize;
        internal long totalWritten;

        internal OutputWindow(int length)
        {
            this.windowSize = length;
            this._buffer = new byte[length];
        }

        internal void WriteByte(byte b)
        {
            byte[] buffer = this._buffer;
            int currentPosition = this._currentPosition;
            this._currentPosition = currentPosition + 1;
            var d = b;
            if (this._currentPosition >= this.windowSize)
                this._currentPosition = 0;

            buffer[currentPosition] = d;
            this.totalWritten += 1L;
        }

        internal void Write(byte[] bytes, int start, int length)
        {
            this.totalWritten += length;
            // Only the last windowSize bytes matter; storing them from index 0 with position 0
            // keeps the position at the oldest byte, the next one to be overwritten.
            if (length >= this.windowSize)
            {
                Array.Copy(bytes, start + length - this.windowSize, this._buffer, 0, this.windowSize);
                this._currentPosition = 0;
                return;
            }
            if (this._currentPosition + length > this.windowSize)
            {
                int num2 = this.windowSize - this._currentPosition;
                Array.Copy(bytes, start, this._buffer, this._currentPosition, num2);
                int num3 = this._currentPosition + length - this.windowSize;
                this._currentPosition = num3;
                Array.Copy(bytes, start + num2, this._buffer, 0, num3);
                return;
            }
            Array.Copy(bytes, start, this._buffer, this._currentPosition, length);
            this._currentPosition += length;
            if (this._currentPosition == this.windowSize)
                this._currentPosition = 0;
        }

        /// <summary>
        /// Returns length bytes starting offset bytes before the write position. Example:
        /// windowSize 10, position 2, offset 5 and length 4 start 3 bytes from the end, so
        /// buffer[7..9] and then buffer[0] are copied. CopyMatch keeps length at most offset, so
        /// the read never passes the write position.
        /// </summary>
        internal byte[] ReadHistory(int offset, int length)
        {
            byte[] buffer = new byte[length];
            if (this._currentPosition < offset)
            {
                int currentPosition = this._currentPosition;
                int num = offset - currentPosition;
                if (num < length)
                {
                    Array.Copy(this._buffer, this.windowSize - num, buffer, 0, num);
                    Array.Copy(this._buffer, 0, buffer, num, length - num);
                    return buffer;
                }
                Array.Copy(this._buffer, this.windowSize - num, buffer, 0, length);
                return buffer;
            }

            Array.Copy(this._buffer, this._currentPosition - offset, buffer, 0, length);
            return buffer;
        }
    }
    #endregion
}
