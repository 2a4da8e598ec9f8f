/*
 * Encodes values into a growable byte buffer as a compact binary stream, with big- or
 * little-endian byte order for fixed-width numbers and a 7-bit variable-length form for lengths,
 * counts and flag words. All fixed-width output goes through PutUint8/16/32/64 into putByte, and
 * collections are written as a count followed by their elements or key-value pairs. Each public
 * Write method first consumes one presence bit from mFlag through isSerialize and writes nothing
 * when that bit is clear. writeStruct builds those bits by running a value's Detect, writes them
 * as a flag word, then runs its Serialize, saving and restoring mFlag and mOrder around each
 * nested value. The Lua-prefixed methods write directly without consuming a bit, and ToBytes
 * copies out what has been written so far.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Serializer
{
    /// <summary>
    /// A writer holds two independent sets of state: the byte buffer with its write position, and
    /// the presence-bit pair mFlag/mOrder. Reset(uint) clears only the first and Reset() only the
    /// second, so clearing everything takes both calls. On a newly built writer mFlag is 0, so a
    /// public call such as WriteInt32(5) writes nothing until SetFlag (for example SetFlag(1)) or
    /// an enclosing writeStruct supplies a set bit.
    /// </summary>
    public class BinaryWriter
    {
        /// <summary>
        /// Backing store, at least mPosition bytes long. Bytes past mPosition are unused space that
        /// ToBytes leaves out, and putByte replaces the array with one twice as long when it fills.
        /// </summary>
        byte[] mBuffer;
        /// <summary>
        /// Index of the next byte to write, and so also the number of bytes written since the last
        /// Reset(uint). ToBytes uses it as the output length.
        /// </summary>
        ulong mPosition;
        /// <summary>
        /// Set once in the constructor and read by PutUint16/32/64. BigEndian puts the most
        /// significant byte first, and any other value puts the least significant byte first.
        /// Single bytes, bools and the variable-length encoding do not depend on it.
        /// </summary>
        readonly ByteOrder mByteOrder;
        /// <summary>
        /// Presence bits for the value currently being written. Detect ORs bits into it, and each
        /// public Write call reads bit 0 through isSerialize and then shifts right, so the lowest
        /// remaining bit always belongs to the next field in order.
        /// </summary>
        ulong mFlag;
        /// <summary>
        /// A single-bit mask marking the position the next Detect call fills. It starts at 1 and
        /// doubles after every Detect, whether or not that field is present, so after three Detect
        /// calls it is 8.
        /// </summary>
        ulong mOrder;
        /// <summary>
        /// When the current bit is set, writes the element count as a variable-length number, then
        /// each double as its eight IEEE 754 bytes in the writer's byte order. When the bit is
        /// clear nothing at all is written, not even a zero count. The array must be non-null when
        /// its bit is set because its Length is read.
        /// </summary>
        public void WriteFloat64Array(double[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            // An empty array still writes a single 00 count byte here, which differs from the
            // clear-bit case that writes no bytes.
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeFloat64(n0);
            }
        }
        /// <summary>
        /// Each short takes exactly two bytes, so three values occupy one count byte plus six
        /// bytes. Negative values keep their two's complement bits, so -1 is written as FF FF.
        /// </summary>
        public void WriteInt16Array(short[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeInt16(n0);
            }
        }
        /// <summary>
        /// Four bytes per int follow the count. The value 1 is written as 01 00 00 00 in
        /// little-endian order and as 00 00 00 01 in big-endian order.
        /// </summary>
        public void WriteInt32Array(int[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeInt32(n0);
            }
        }
        /// <summary>
        /// Eight bytes per element. A count of 200 needs two prefix bytes: 200 &amp; 0x7F = 0x48
        /// with the continuation bit gives C8, then the remaining 1 gives 01.
        /// </summary>
        public void WriteInt64Array(long[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeInt64(n0);
            }
        }
        /// <summary>
        /// Each element goes through writeString. Null and empty strings both become a single 00
        /// byte and cannot be told apart once written, and any other string is a UTF-8 byte count
        /// followed by its bytes.
        /// </summary>
        public void WriteStringArray(string[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeString(n0);
            }
        }
        /// <summary>
        /// Same layout as WriteInt32Array, because an int and a uint with the same bit pattern give
        /// identical bytes: 0xFFFFFFFF here matches -1 there.
        /// </summary>
        public void WriteUInt32Array(uint[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeUInt32(n0);
            }
        }
        /// <summary>
        /// Each ulong is passed to PutUint64 unchanged, so the body is exactly eight bytes times
        /// the count.
        /// </summary>
        public void WriteUInt64Array(ulong[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeUInt64(n0);
            }
        }
        /// <summary>
        /// Consumes one bit of the enclosing value's flags for the array as a whole, then writes
        /// each element through writeStruct, which writes that element's own flag word and fields.
        /// writeStruct restores mFlag and mOrder after each element, so the enclosing value's
        /// remaining bits are intact after the loop. A null reference-type element is written as a
        /// lone 00.
        /// </summary>
        public void WriteStructArray<T>(T[] array) where T : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                this.writeStruct(n0);
            }
        }
        /// <summary>
        /// Bools take a whole byte each, 1 for true and 0 for false, with no bit packing. Eight
        /// bools therefore need one count byte plus eight bytes.
        /// </summary>
        public void WriteBoolArray(bool[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeBool(n0);
            }
        }
        /// <summary>
        /// The bytes are copied one at a time through putByte, so the buffer can grow partway
        /// through the loop. The result is a length-prefixed copy of the array.
        /// </summary>
        public void WriteByteArray(byte[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeByte(n0);
            }
        }
        /// <summary>
        /// Each float is written as the four bytes of its bit pattern from SingleToInt32Bits,
        /// ordered by mByteOrder like any 32-bit integer.
        /// </summary>
        public void WriteFloat32Array(float[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeFloat32(n0);
            }
        }
        public void WriteUInt16Array(ushort[] array)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                writeUInt16(n0);
            }
        }
        /// <summary>
        /// Each enum element takes four bytes whatever the enum's underlying type is, because
        /// writeEnum converts every value to uint.
        /// </summary>
        public void WriteEnumArray<T>(T[] array) where T : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)array.Length);
            foreach (var n0 in array)
            {
                this.writeEnum(n0);
            }
        }
        /// <summary>
        /// Single-value writers follow the same rule as the collection writers. One bit is consumed
        /// per call even when nothing is written, so leaving a call out of Serialize shifts every
        /// later field onto the wrong bit.
        /// </summary>
        public void WriteByte(byte value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeByte(value);
        }
        /// <summary>
        /// With the bit set, 1.0 is written as 3F F0 00 00 00 00 00 00 in big-endian order.
        /// </summary>
        public void WriteFloat64(double value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeFloat64(value);
        }
        /// <summary>
        /// Writes exactly two bytes when the bit is set; -2 becomes FF FE in big-endian order.
        /// </summary>
        public void WriteInt16(short value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeInt16(value);
        }
        public void WriteInt64(long value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeInt64(value);
        }
        public void WriteUInt64(ulong value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeUInt64(value);
        }
        /// <summary>
        /// The enum is written as its numeric value in four bytes, not by name, so renaming a
        /// member leaves the output unchanged but renumbering it does not.
        /// </summary>
        public void WriteEnum<T>(T value) where T : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            this.writeEnum(value);
        }
        /// <summary>
        /// Writes one byte, 01 or 00, when the bit is set.
        /// </summary>
        public void WriteBool(bool value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeBool(value);
        }
        public void WriteFloat32(float value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeFloat32(value);
        }
        public void WriteInt32(int value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeInt32(value);
        }
        /// <summary>
        /// With the bit set, "abc" is written as 03 61 62 63: one count byte, then its three UTF-8
        /// bytes.
        /// </summary>
        public void WriteString(string value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeString(value);
        }
        public void WriteUInt16(ushort value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeUInt16(value);
        }
        public void WriteUInt32(uint value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeUInt32(value);
        }
        /// <summary>
        /// Consumes a bit of the current flags, then hands the value to writeStruct. Because that
        /// bit is read first, a top-level struct on a new writer is written only after SetFlag has
        /// set bit 0.
        /// </summary>
        public void WriteStruct<T>(T value) where T : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            this.writeStruct(value);
        }
        /// <summary>
        /// Starts with a 256-byte buffer and mOrder at 1, while mFlag keeps its default of 0.
        /// </summary>
        public BinaryWriter(ByteOrder byteOrder)
        {
            mByteOrder = byteOrder;
            mOrder = 1;
            // Reset(uint) only allocates the buffer and sets the position. It does not touch the
            // presence bits, which is why mOrder is set separately above.
            Reset(256);
        }
        /// <summary>
        /// Discards any written bytes by allocating a new array of the given size and setting the
        /// position to 0. The size must be greater than 0 for putByte to grow the buffer, since
        /// growth doubles the current length.
        /// </summary>
        public void Reset(uint size)
        {
            mBuffer = new byte[size];
            mPosition = 0;
        }
        /// <summary>
        /// Clears only the presence state: mFlag becomes 0 and mOrder goes back to the first bit.
        /// writeStruct calls this before Detect so that a value's bits start at bit 0, whatever the
        /// enclosing value had accumulated.
        /// </summary>
        public void Reset()
        {
            mFlag = 0;
            mOrder = 1;
        }
        /// <summary>
        /// Every byte the writer produces passes through here. When the position reaches the
        /// array's length, the contents are copied into an array twice as long before the store. A
        /// 256-byte buffer therefore grows to 512 on the 257th byte and to 1024 on the 513th.
        /// </summary>
        void putByte(byte value)
        {
            if ((long)mPosition == mBuffer.Length)
            {
                byte[] buffer = new byte[mBuffer.Length * 2];
                Array.Copy(mBuffer, 0, buffer, 0, mBuffer.Length);
                mBuffer = buffer;
            }
            mBuffer[mPosition] = value;
            ++mPosition;
        }
        /// <summary>
        /// Public entry for one raw byte. Like all the Put methods, it ignores the presence bits.
        /// </summary>
        public void PutUint8(byte value)
        {
            putByte(value);
        }
        /// <summary>
        /// The loop index i selects a byte by shifting right i*8-8 bits, so i=2 gives a shift of 8
        /// and i=1 a shift of 0. Counting down writes the high byte first for BigEndian, and
        /// counting up writes the low byte first otherwise, so 0x1234 becomes 12 34 or 34 12. The
        /// (byte) cast keeps the low eight bits of each shift.
        /// </summary>
        public void PutUint16(ushort value)
        {
            if (mByteOrder == ByteOrder.BigEndian)
            {
                for (int i = 2; i >= 1; --i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
            else
            {
                for (int i = 1; i <= 2; ++i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
        }
        /// <summary>
        /// Same scheme with four bytes and shifts of 24, 16, 8 and 0 in big-endian order.
        /// 0x0A0B0C0D is written as 0A 0B 0C 0D for BigEndian and as 0D 0C 0B 0A otherwise.
        /// </summary>
        public void PutUint32(uint value)
        {
            if (mByteOrder == ByteOrder.BigEndian)
            {
                for (int i = 4; i >= 1; --i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
            else
            {
                for (int i = 1; i <= 4; ++i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
        }
        /// <summary>
        /// Eight bytes, with shifts from 56 down to 0 for BigEndian or from 0 up to 56 otherwise.
        /// The value 1 is seven zero bytes then 01 in big-endian order, or 01 followed by seven
        /// zeros.
        /// </summary>
        public void PutUint64(ulong value)
        {
            if (mByteOrder == ByteOrder.BigEndian)
            {
                for (int i = 8; i >= 1; --i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
            else
            {
                for (int i = 1; i <= 8; ++i)
                {
                    putByte((byte)(value >> (i * 8 - 8)));
                }
            }
        }
        /// <summary>
        /// Returns a new array holding exactly the mPosition bytes written since the last
        /// Reset(uint), without the unused tail of mBuffer. The writer keeps its state, so further
        /// writes append after the same position and a later ToBytes includes both parts.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] buffer = new byte[mPosition];
            Array.Copy(mBuffer, 0, buffer, 0, buffer.Length);
            return buffer;
        }
        /// <summary>
        /// The List overloads write exactly the same bytes as the array overloads for the same
        /// elements: the count from list.Count, then each element in list order.
        /// </summary>
        public void WriteUInt16List(List<ushort> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeUInt16(n0);
            }
        }
        /// <summary>
        /// Body length is four bytes per element, so a list of 10 uints is one count byte plus 40
        /// bytes.
        /// </summary>
        public void WriteUInt32List(List<uint> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeUInt32(n0);
            }
        }
        public void WriteUInt64List(List<ulong> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeUInt64(n0);
            }
        }
        public void WriteBoolList(List<bool> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeBool(n0);
            }
        }
        /// <summary>
        /// Doubles keep their exact bit pattern through BitConverter.DoubleToInt64Bits, so NaN and
        /// negative zero are written as they are rather than normalized.
        /// </summary>
        public void WriteFloat64List(List<double> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeFloat64(n0);
            }
        }
        public void WriteInt16List(List<short> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeInt16(n0);
            }
        }
        public void WriteInt32List(List<int> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeInt32(n0);
            }
        }
        public void WriteInt64List(List<long> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeInt64(n0);
            }
        }
        /// <summary>
        /// Same four-bytes-per-element layout as WriteEnumArray; only the count source differs.
        /// </summary>
        public void WriteEnumList<T>(List<T> list) where T : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                this.writeEnum(n0);
            }
        }
        public void WriteByteList(List<byte> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeByte(n0);
            }
        }
        public void WriteFloat32List(List<float> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeFloat32(n0);
            }
        }
        public void WriteStringList(List<string> list)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                writeString(n0);
            }
        }
        /// <summary>
        /// Each element is a complete nested value with its own flag word. writeStruct writes a
        /// lone 00 for a null element, and a present element's word has bit 0 set.
        /// </summary>
        public void WriteStructList<T>(List<T> list) where T : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)list.Count);
            foreach (var n0 in list)
            {
                this.writeStruct(n0);
            }
        }
        /// <summary>
        /// Exposes the same mOrder state that writeStruct saves before calling Reset(), so code
        /// outside the class can save and restore it the same way.
        /// </summary>
        public ulong GetOrder()
        {
            return mOrder;
        }
        /// <summary>
        /// Replaces mOrder directly. A value with more than one bit set would make the next Detect
        /// OR several bits into mFlag at once; 3, for example, sets bits 0 and 1.
        /// </summary>
        public void SetOrder(ulong order)
        {
            this.mOrder = order;
        }
        public ulong GetFlag()
        {
            return mFlag;
        }
        /// <summary>
        /// Setting 1 makes the next public Write call emit its value. Each later call reads the
        /// next higher bit, so SetFlag(5) lets the first and third calls write and makes the second
        /// skip.
        /// </summary>
        public void SetFlag(ulong flag)
        {
            this.mFlag = flag;
        }
        /// <summary>
        /// Performs the same bit read as the public Write methods, including the shift, so calling
        /// it twice for one field consumes two bits. The LuaWrite methods read no bits, so matching
        /// the Write methods' layout takes one LuaIsSerialize call per field and a write only when
        /// it returns true.
        /// </summary>
        public bool LuaIsSerialize()
        {
            return isSerialize();
        }
        /// <summary>
        /// Writes a count in the same variable-length form used before every collection; values
        /// below 128 take one byte.
        /// </summary>
        public void LuaWriteLength(uint length)
        {
            writeLength((ulong)length);
        }
        /// <summary>
        /// Writes a flag word with the encoding writeStruct uses. To match writeStruct's output,
        /// bit 0 of the word is the non-null marker and the field bits start at bit 1.
        /// </summary>
        public void LuaWriteFlag(ulong flag)
        {
            writeLength(flag);
        }
        /// <summary>
        /// The LuaWrite methods from here on forward straight to the private writers and never read
        /// or change mFlag or mOrder.
        /// </summary>
        public void LuaWriteBool(bool value)
        {
            writeBool(value);
        }
        public void LuaWriteByte(byte value)
        {
            writeByte(value);
        }
        public void LuaWriteFloat32(float value)
        {
            writeFloat32(value);
        }
        public void LuaWriteFloat64(double value)
        {
            writeFloat64(value);
        }
        public void LuaWriteInt16(short value)
        {
            writeInt16(value);
        }
        public void LuaWriteInt32(int value)
        {
            writeInt32(value);
        }
        public void LuaWriteInt64(long value)
        {
            writeInt64(value);
        }
        /// <summary>
        /// Same encoding as writeString: a null or empty value writes only 00.
        /// </summary>
        public void LuaWriteString(string value)
        {
            writeString(value);
        }
        public void LuaWriteUInt16(ushort value)
        {
            writeUInt16(value);
        }
        public void LuaWriteUInt32(uint value)
        {
            writeUInt32(value);
        }
        public void LuaWriteUInt64(ulong value)
        {
            writeUInt64(value);
        }
        /// <summary>
        /// Dictionary writers emit the pair count, then for each entry the key immediately followed
        /// by its value, in the dictionary's enumeration order. A bool-keyed dictionary holds at
        /// most two entries, so its count is 0, 1 or 2 and always fits in one byte.
        /// </summary>
        public void WriteBoolBool(Dictionary<bool, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteBoolByte(Dictionary<bool, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteBoolFloat32(Dictionary<bool, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteBoolInt16(Dictionary<bool, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteBoolInt64(Dictionary<bool, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteBoolUInt16(Dictionary<bool, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteBoolFloat64(Dictionary<bool, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteBoolInt32(Dictionary<bool, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeInt32(n0.Value);
            }
        }
        /// <summary>
        /// Each entry is one key byte followed by a length-prefixed string, so the entry size
        /// varies with the string's UTF-8 length.
        /// </summary>
        public void WriteBoolString(Dictionary<bool, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteBoolUInt32(Dictionary<bool, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteBoolUInt64(Dictionary<bool, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// Struct values are nested: after each key byte come that value's flag word and fields.
        /// The outer flag state is restored before the next pair, so the enclosing value's later
        /// fields still line up with their bits.
        /// </summary>
        public void WriteBoolStruct<TV>(Dictionary<bool, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteBoolEnum<TV>(Dictionary<bool, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeBool(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        /// <summary>
        /// With byte keys each entry starts with exactly one key byte. After the count, the entry
        /// {7: "ok"} is written as 07 02 6F 6B.
        /// </summary>
        public void WriteByteString(Dictionary<byte, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteByteUInt32(Dictionary<byte, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteByteUInt64(Dictionary<byte, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteByteStruct<TV>(Dictionary<byte, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteByteEnum<TV>(Dictionary<byte, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        /// <summary>
        /// Entries are a fixed nine bytes each: one key byte and eight value bytes.
        /// </summary>
        public void WriteByteFloat64(Dictionary<byte, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteByteInt32(Dictionary<byte, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteByteFloat32(Dictionary<byte, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteByteInt16(Dictionary<byte, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteByteInt64(Dictionary<byte, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteByteUInt16(Dictionary<byte, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteByteBool(Dictionary<byte, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteByteByte(Dictionary<byte, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeByte(n0.Key);
                writeByte(n0.Value);
            }
        }
        /// <summary>
        /// Float keys are written as their four-byte bit pattern, so 1.5f appears as 3F C0 00 00 in
        /// big-endian order, followed by one bool byte.
        /// </summary>
        public void WriteFloat32Bool(Dictionary<float, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteFloat32Byte(Dictionary<float, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteFloat32Float32(Dictionary<float, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteFloat32Int16(Dictionary<float, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteFloat32Int64(Dictionary<float, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteFloat32UInt16(Dictionary<float, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        /// <summary>
        /// Every entry is eight bytes: four for the float key and four for the enum value.
        /// </summary>
        public void WriteFloat32Enum<TV>(Dictionary<float, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteFloat32Float64(Dictionary<float, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteFloat32Int32(Dictionary<float, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteFloat32String(Dictionary<float, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteFloat32UInt32(Dictionary<float, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteFloat32UInt64(Dictionary<float, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteFloat32Struct<TV>(Dictionary<float, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat32(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        /// <summary>
        /// Each entry is two key bytes plus four enum bytes, so three entries take 18 bytes after
        /// the 03 count byte.
        /// </summary>
        public void WriteInt16Enum<TV>(Dictionary<short, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteInt16Float64(Dictionary<short, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteInt16Int32(Dictionary<short, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteInt16String(Dictionary<short, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteInt16UInt32(Dictionary<short, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteInt16UInt64(Dictionary<short, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// Short keys are written before each nested value, so the reader sees two fixed bytes and
        /// then a flag word for every entry.
        /// </summary>
        public void WriteInt16Struct<TV>(Dictionary<short, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteInt16Bool(Dictionary<short, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteInt16Byte(Dictionary<short, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteInt16Float32(Dictionary<short, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteInt16Int16(Dictionary<short, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteInt16Int64(Dictionary<short, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteInt16UInt16(Dictionary<short, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt16(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        /// <summary>
        /// Entries are a fixed twelve bytes each (eight for the key, four for the value), so the
        /// body size is twelve times the count.
        /// </summary>
        public void WriteInt64Int32(Dictionary<long, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteInt64String(Dictionary<long, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteInt64UInt32(Dictionary<long, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteInt64UInt64(Dictionary<long, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// A long key followed by a nested value. As with every struct write, the outer mFlag and
        /// mOrder are restored after each value, so the next key is not affected.
        /// </summary>
        public void WriteInt64Struct<TV>(Dictionary<long, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteInt64Enum<TV>(Dictionary<long, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteInt64Float64(Dictionary<long, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteInt64Byte(Dictionary<long, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteInt64Float32(Dictionary<long, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteInt64Int16(Dictionary<long, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteInt64Int64(Dictionary<long, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteInt64UInt16(Dictionary<long, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteInt64Bool(Dictionary<long, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt64(n0.Key);
                writeBool(n0.Value);
            }
        }
        /// <summary>
        /// Three bytes per entry: a two-byte key and a one-byte value.
        /// </summary>
        public void WriteUInt16Byte(Dictionary<ushort, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteUInt16Float32(Dictionary<ushort, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteUInt16Int16(Dictionary<ushort, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteUInt16Int64(Dictionary<ushort, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteUInt16UInt16(Dictionary<ushort, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteUInt16Bool(Dictionary<ushort, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteUInt16Int32(Dictionary<ushort, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeInt32(n0.Value);
            }
        }
        /// <summary>
        /// Key bytes are fixed, but each value adds a variable-length prefix and its UTF-8 bytes; a
        /// null value adds only 00.
        /// </summary>
        public void WriteUInt16String(Dictionary<ushort, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteUInt16UInt32(Dictionary<ushort, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteUInt16UInt64(Dictionary<ushort, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteUInt16Struct<TV>(Dictionary<ushort, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteUInt16Enum<TV>(Dictionary<ushort, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteUInt16Float64(Dictionary<ushort, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt16(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        /// <summary>
        /// Double keys use BitConverter.DoubleToInt64Bits, so the key 1.0 is written as 3F F0 00 00
        /// 00 00 00 00 in big-endian order, followed by eight value bytes.
        /// </summary>
        public void WriteFloat64Float64(Dictionary<double, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteFloat64Int32(Dictionary<double, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteFloat64String(Dictionary<double, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteFloat64UInt32(Dictionary<double, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteFloat64UInt64(Dictionary<double, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteFloat64Struct<TV>(Dictionary<double, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteFloat64Enum<TV>(Dictionary<double, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteFloat64Bool(Dictionary<double, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteFloat64Byte(Dictionary<double, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteFloat64Float32(Dictionary<double, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteFloat64Int16(Dictionary<double, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteFloat64Int64(Dictionary<double, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteFloat64UInt16(Dictionary<double, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeFloat64(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteInt32Float64(Dictionary<int, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteInt32Int32(Dictionary<int, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteInt32String(Dictionary<int, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteInt32UInt32(Dictionary<int, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteInt32UInt64(Dictionary<int, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// Int keys take four bytes, then each nested value's flag word and fields follow.
        /// </summary>
        public void WriteInt32Struct<TV>(Dictionary<int, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteInt32Enum<TV>(Dictionary<int, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteInt32Bool(Dictionary<int, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteInt32Byte(Dictionary<int, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteInt32Float32(Dictionary<int, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteInt32Int16(Dictionary<int, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteInt32Int64(Dictionary<int, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteInt32UInt16(Dictionary<int, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeInt32(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        /// <summary>
        /// Both key and value are length-prefixed UTF-8. Dictionary rejects null keys, so only
        /// values can reach the null path, which writes the same 00 as an empty string.
        /// </summary>
        public void WriteStringString(Dictionary<string, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteStringUInt32(Dictionary<string, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteStringUInt64(Dictionary<string, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteStringStruct<TV>(Dictionary<string, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteStringEnum<TV>(Dictionary<string, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteStringFloat64(Dictionary<string, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteStringInt32(Dictionary<string, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteStringFloat32(Dictionary<string, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteStringInt16(Dictionary<string, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteStringInt64(Dictionary<string, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteStringUInt16(Dictionary<string, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        /// <summary>
        /// A variable-length string key is followed by one byte, 01 or 00, for the value.
        /// </summary>
        public void WriteStringBool(Dictionary<string, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteStringByte(Dictionary<string, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeString(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteUInt32Byte(Dictionary<uint, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteUInt32Float32(Dictionary<uint, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteUInt32Int16(Dictionary<uint, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteUInt32Int64(Dictionary<uint, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteUInt32UInt16(Dictionary<uint, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteUInt32Bool(Dictionary<uint, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteUInt32Int32(Dictionary<uint, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeInt32(n0.Value);
            }
        }
        /// <summary>
        /// Four key bytes come first, then the string value's length prefix and bytes.
        /// </summary>
        public void WriteUInt32String(Dictionary<uint, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteUInt32UInt32(Dictionary<uint, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteUInt32UInt64(Dictionary<uint, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteUInt32Struct<TV>(Dictionary<uint, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteUInt32Enum<TV>(Dictionary<uint, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteUInt32Float64(Dictionary<uint, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt32(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        /// <summary>
        /// Eight key bytes precede each nested value's flag word.
        /// </summary>
        public void WriteUInt64Struct<TV>(Dictionary<ulong, TV> value) where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteUInt64Enum<TV>(Dictionary<ulong, TV> value) where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteUInt64Float64(Dictionary<ulong, double> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteUInt64Int32(Dictionary<ulong, int> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeInt32(n0.Value);
            }
        }
        public void WriteUInt64String(Dictionary<ulong, string> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteUInt64UInt32(Dictionary<ulong, uint> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        /// <summary>
        /// Sixteen bytes per entry, both halves ordered by mByteOrder.
        /// </summary>
        public void WriteUInt64UInt64(Dictionary<ulong, ulong> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        public void WriteUInt64UInt16(Dictionary<ulong, ushort> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteUInt64Bool(Dictionary<ulong, bool> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteUInt64Byte(Dictionary<ulong, byte> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteUInt64Float32(Dictionary<ulong, float> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteUInt64Int16(Dictionary<ulong, short> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteUInt64Int64(Dictionary<ulong, long> value)
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                writeUInt64(n0.Key);
                writeInt64(n0.Value);
            }
        }
        /// <summary>
        /// Struct keys are written the same way as struct values: a flag word and fields for each
        /// key, with the outer presence state saved and restored around each one. Dictionary keys
        /// are never null, so every key's flag word has bit 0 set.
        /// </summary>
        public void WriteStructFloat32<TK>(Dictionary<TK, float> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteStructInt16<TK>(Dictionary<TK, short> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteStructInt64<TK>(Dictionary<TK, long> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteStructUInt16<TK>(Dictionary<TK, ushort> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteStructBool<TK>(Dictionary<TK, bool> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteStructByte<TK>(Dictionary<TK, byte> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteStructString<TK>(Dictionary<TK, string> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteStructUInt32<TK>(Dictionary<TK, uint> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteStructUInt64<TK>(Dictionary<TK, ulong> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// Key and value each go through their own writeStruct with its own Reset and Detect, so
        /// the value's presence bits never mix with the key's.
        /// </summary>
        public void WriteStructStruct<TK, TV>(Dictionary<TK, TV> value) where TK : ISerializable where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        public void WriteStructEnum<TK, TV>(Dictionary<TK, TV> value) where TK : ISerializable where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteStructFloat64<TK>(Dictionary<TK, double> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteStructInt32<TK>(Dictionary<TK, int> value) where TK : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeStruct(n0.Key);
                writeInt32(n0.Value);
            }
        }
        /// <summary>
        /// Enum keys always take four bytes, whatever the enum's underlying type; a key of 3 is
        /// written as 00 00 00 03 in big-endian order.
        /// </summary>
        public void WriteEnumUInt16<TK>(Dictionary<TK, ushort> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeUInt16(n0.Value);
            }
        }
        public void WriteEnumBool<TK>(Dictionary<TK, bool> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeBool(n0.Value);
            }
        }
        public void WriteEnumByte<TK>(Dictionary<TK, byte> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeByte(n0.Value);
            }
        }
        public void WriteEnumFloat32<TK>(Dictionary<TK, float> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeFloat32(n0.Value);
            }
        }
        public void WriteEnumInt16<TK>(Dictionary<TK, short> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeInt16(n0.Value);
            }
        }
        public void WriteEnumInt64<TK>(Dictionary<TK, long> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeInt64(n0.Value);
            }
        }
        public void WriteEnumStruct<TK, TV>(Dictionary<TK, TV> value) where TK : Enum where TV : ISerializable
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                this.writeStruct(n0.Value);
            }
        }
        /// <summary>
        /// Eight bytes per entry: four for the enum key and four for the enum value.
        /// </summary>
        public void WriteEnumEnum<TK, TV>(Dictionary<TK, TV> value) where TK : Enum where TV : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                this.writeEnum(n0.Value);
            }
        }
        public void WriteEnumFloat64<TK>(Dictionary<TK, double> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeFloat64(n0.Value);
            }
        }
        public void WriteEnumInt32<TK>(Dictionary<TK, int> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeInt32(n0.Value);
            }
        }
        /// <summary>
        /// Four enum bytes come first, then the string value's length prefix and bytes.
        /// </summary>
        public void WriteEnumString<TK>(Dictionary<TK, string> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeString(n0.Value);
            }
        }
        public void WriteEnumUInt32<TK>(Dictionary<TK, uint> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeUInt32(n0.Value);
            }
        }
        public void WriteEnumUInt64<TK>(Dictionary<TK, ulong> value) where TK : Enum
        {
            if(!isSerialize())
            {
                return;
            }
            writeLength((ulong)value.Count);
            foreach (var n0 in value)
            {
                this.writeEnum(n0.Key);
                writeUInt64(n0.Value);
            }
        }
        /// <summary>
        /// Called once per field, in field order, from a value's Detect to build the presence bits.
        /// The bit for the current field is mOrder: it is ORed into mFlag when ignore is false, and
        /// in both cases mOrder doubles so the next call lands on the next bit. Starting from
        /// Reset(), calls with false, true, false leave mFlag at 1 | 4 = 5 and mOrder at 8.
        /// </summary>
        public void Detect(bool ignore)
        {
            // A skipped field still uses up its bit position, which keeps every field on a fixed
            // bit no matter which others are present.
            if(ignore)
            {
                mOrder <<= 1;
                return;
            }
            mFlag |= mOrder;
            mOrder <<= 1;
        }
        /// <summary>
        /// Reads and consumes the lowest remaining presence bit. With mFlag 5 (binary 101), three
        /// calls return true, false, true and leave mFlag at 0. Any later call returns false, so
        /// Write calls beyond those declared through Detect write nothing.
        /// </summary>
        bool isSerialize()
        {
            var isSerialize = (mFlag & 1) != 0;
            mFlag >>= 1;
            return isSerialize;
        }
        /// <summary>
        /// Variable-length unsigned encoding. Each byte carries the next 7 low bits, and bit 7
        /// (value 128) is set when more bytes follow. For 300, 300 &amp; 0x7F = 44 and the
        /// remainder 2 is nonzero, so 44 | 128 = 0xAC is written, then 02 without a continuation
        /// bit, giving AC 02. Values below 128, including 0, take one byte, and the loop runs at
        /// most eight times.
        /// </summary>
        void writeLength(ulong length)
        {
            for(var i = 0;i < sizeof(ulong);++i)
            {
                var bt = (byte)(length & 0x7F);
                length >>= 7;
                // The zero test comes after the shift, so the byte just formed is the last one
                // exactly when no higher bits remain.
                if(length == 0)
                {
                    writeByte(bt);
                    return;
                }
                bt |= 128;
                writeByte(bt);
            }
        }
        /// <summary>
        /// Reinterprets the float's four bytes as an int without numeric conversion, so 1.0f yields
        /// 0x3F800000 and NaN bit patterns pass through unchanged. The pointer cast requires the
        /// project to allow unsafe code.
        /// </summary>
        public static unsafe int SingleToInt32Bits(float value)
        {
            return *(int*)&value;
        }
        /// <summary>
        /// true is the byte 01 and false the byte 00.
        /// </summary>
        void writeBool(bool value)
        {
            PutUint8((byte)(value ? 1 : 0));
        }
        void writeByte(byte value)
        {
            PutUint8(value);
        }
        /// <summary>
        /// The int bit pattern is cast to uint unchanged, then ordered like any 32-bit integer, so
        /// floats follow mByteOrder too.
        /// </summary>
        void writeFloat32(float value)
        {
            PutUint32((uint)SingleToInt32Bits(value));
        }
        /// <summary>
        /// Same path for doubles: the 64-bit pattern is written through PutUint64 in mByteOrder.
        /// </summary>
        void writeFloat64(double value)
        {
            PutUint64((ulong)BitConverter.DoubleToInt64Bits(value));
        }
        /// <summary>
        /// Casting to the unsigned type keeps the two's complement bits, so -2 becomes 0xFFFE and
        /// is written as FF FE in big-endian order.
        /// </summary>
        void writeInt16(short value)
        {
            PutUint16((ushort)value);
        }
        void writeInt32(int value)
        {
            PutUint32((uint)value);
        }
        void writeInt64(long value)
        {
            PutUint64((ulong)value);
        }
        /// <summary>
        /// Strings are a variable-length UTF-8 byte count followed by the bytes. The count is in
        /// bytes, not characters: "é" counts 2, and a character outside the Basic Multilingual
        /// Plane counts 4.
        /// </summary>
        void writeString(string value)
        {
            if(string.IsNullOrEmpty(value))
            {
                writeLength(0);
                return;
            }
            var buffer = Encoding.UTF8.GetBytes(value);
            // Prefixes of 127 bytes or fewer take one byte, and those up to 16383 take two.
            writeLength((uint)buffer.Length);
            foreach (var item in buffer)
            {
                writeByte(item);
            }
        }
        void writeUInt16(ushort value)
        {
            PutUint16(value);
        }
        void writeUInt32(uint value)
        {
            PutUint32(value);
        }
        void writeUInt64(ulong value)
        {
            PutUint64(value);
        }
        /// <summary>
        /// Enum values are widened to long by Convert.ToInt64, then cast to uint, keeping only the
        /// low 32 bits. A value of -1 becomes 0xFFFFFFFF, and the result is always four bytes in
        /// mByteOrder.
        /// </summary>
        void writeEnum<T>(T value) where T : Enum
        {
            PutUint32((uint)Convert.ToInt64(value));
        }
        /// <summary>
        /// Writes one nested value as a flag word followed by its fields, or as a single 00 when
        /// the value is null. It saves the enclosing mOrder and mFlag and calls Reset() so the
        /// value's Detect starts at bit 0. It then shifts the detected bits left by one and sets
        /// bit 0 as a non-null marker, so detected bits 5 give 5 &lt;&lt; 1 | 1 = 11, written as
        /// the byte 0B.
        /// </summary>
        internal void writeStruct<T>(T value) where T : ISerializable
        {
            // For a value-type T this comparison is always true, so only reference types can take
            // the null path.
            if (value != null)
            {
                var curOrder = mOrder;
                var curFlag = mFlag;
                Reset();
                // Detect must run before Serialize and must declare fields in the same order
                // Serialize writes them, because isSerialize hands out bits strictly from the
                // lowest upward.
                value.Detect(this);
                // Shifting into a local leaves mFlag itself unshifted, so the first Write inside
                // Serialize still reads the first field's bit.
                var flag = mFlag << 1;
                flag |= 1;
                writeLength(flag);
                value.Serialize(this);
                // Restoring lets the outer value's later fields follow this one, since the nested
                // Reset, Detect and isSerialize calls all changed the shared mFlag and mOrder.
                mOrder = curOrder;
                mFlag = curFlag;
                return;
            }
            // A null value is a single zero word, and its Detect and Serialize are never called. A
            // reader can tell it from a present value because a present value's word always has
            // bit 0 set.
            writeLength(0);
        }
    }
}
