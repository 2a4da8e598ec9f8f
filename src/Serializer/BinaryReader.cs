/*
 * Reads values from a byte array by advancing mPosition, with no length checks of its own, so a
 * read past the end throws from the array or the decoder. Fixed-size numbers go through getUint in
 * the configured byte order, and lengths use 7-bit varints. A struct read puts a presence-bit mask
 * into mFlag, which the struct's Deserialize uses up through IsSerialize. Read(Type) builds one
 * reader per type by reflection and caches it in a static dictionary shared by all instances.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace Serializer
{
    /// <summary>
    /// BinaryWriter 的读取端：同样的字节序、变长长度、存在位、字符串、枚举、结构体与容器
    /// </summary>
    public class BinaryReader
    {
        readonly byte[] mBuffer;
        int mPosition;
        readonly ByteOrder mByteOrder;
        /// <summary>
        /// Holds the presence bits of the struct being read, lowest bit first. It is zero outside
        /// any struct, so IsSerialize there returns false.
        /// </summary>
        ulong mFlag;
        /// <summary>
        /// Shared across all readers and threads. GetOrAdd creates a reader the first time a type
        /// is seen and reuses it afterwards.
        /// </summary>
        static readonly ConcurrentDictionary<Type, Func<BinaryReader, object>> readers = new ConcurrentDictionary<Type, Func<BinaryReader, object>>();

        public BinaryReader(byte[] buffer, ByteOrder byteOrder)
        {
            mBuffer = buffer;
            mByteOrder = byteOrder;
        }
        /// <summary>
        /// 取出当前字段的存在位（对应 BinaryWriter.isSerialize），为 false 时该字段未写入
        /// </summary>
        public bool IsSerialize()
        {
            // Each call uses up one bit, so the calls must follow the field order the writer used.
            var isSerialize = (mFlag & 1) != 0;
            mFlag >>= 1;
            return isSerialize;
        }
        public ulong ReadLength()
        {
            ulong length = 0;
            // At most 8 bytes of 7 value bits each are read, so lengths are limited to 56 bits.
            // Example: bytes 0xAC 0x02 give 0x2C | (0x02 << 7) = 300.
            for (var i = 0; i < sizeof(ulong); ++i)
            {
                var bt = ReadByte();
                length |= (ulong)(bt & 0x7F) << (7 * i);
                if ((bt & 128) == 0)
                {
                    break;
                }
            }
            return length;
        }
        ulong getUint(int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; ++i)
            {
                ulong bt = mBuffer[mPosition++];
                // Example for size 2 with bytes 0x01 0x02: big-endian gives 0x0102 = 258, and any
                // other order gives 0x0201 = 513.
                value |= mByteOrder == ByteOrder.BigEndian ? bt << ((size - 1 - i) * 8) : bt << (i * 8);
            }
            return value;
        }
        public byte ReadByte() => mBuffer[mPosition++];
        public bool ReadBool() => ReadByte() != 0;
        /// <summary>
        /// Casting the ulong keeps only the low bits, so 0xFFFF read as Int16 gives -1.
        /// </summary>
        public short ReadInt16() => (short)getUint(2);
        public ushort ReadUInt16() => (ushort)getUint(2);
        public int ReadInt32() => (int)getUint(4);
        public uint ReadUInt32() => (uint)getUint(4);
        public long ReadInt64() => (long)getUint(8);
        public ulong ReadUInt64() => getUint(8);
        /// <summary>
        /// Floats are read as their raw IEEE 754 bits, in the same byte order as integers.
        /// </summary>
        public float ReadFloat32() => BitConverter.Int32BitsToSingle(ReadInt32());
        public double ReadFloat64() => BitConverter.Int64BitsToDouble(ReadInt64());
        public string ReadString()
        {
            var length = (int)ReadLength();
            // The length counts UTF-8 bytes, not characters; a length of zero gives an empty
            // string.
            var value = Encoding.UTF8.GetString(mBuffer, mPosition, length);
            mPosition += length;
            return value;
        }
        /// <summary>
        /// Enums take 4 bytes. A number with no matching member still converts, giving an unnamed
        /// enum value.
        /// </summary>
        public T ReadEnum<T>() where T : Enum => (T)Enum.ToObject(typeof(T), ReadUInt32());
        public T ReadStruct<T>() where T : ISerializable, new() => ReadStruct(() => new T());
        /// <summary>
        /// 读结构体：长度位为 0 表示 null，否则其余位是各字段的存在位；make 提供要填充的对象
        /// </summary>
        public T ReadStruct<T>(Func<T> make) where T : ISerializable
        {
            var head = ReadLength();
            if (head == 0)
            {
                return default;
            }
            // The outer mask is saved and restored, so a nested struct read inside Deserialize
            // does not use up the parent's bits.
            var curFlag = mFlag;
            // Bit 0 is dropped; it only marks the struct as non-null. Example: head 11 (binary
            // 1011) leaves the mask 101, meaning the first field is present, the second absent and
            // the third present.
            mFlag = head >> 1;
            var value = make();
            value.Deserialize(this);
            mFlag = curFlag;
            return value;
        }
        /// <summary>
        /// 按类型读一个值（不带存在位）：基本类型、字符串、枚举、结构体、List、数组、Dictionary
        /// </summary>
        public object Read(Type type) => readers.GetOrAdd(type, makeReader)(this);

        static Func<BinaryReader, object> makeReader(Type type)
        {
            if (type.IsEnum)
            {
                return r => Enum.ToObject(type, r.ReadUInt32());
            }
            // Structs go through ReadStruct, so a list element, array element or dictionary value
            // of struct type can come back null when its head is 0.
            if (typeof(ISerializable).IsAssignableFrom(type))
            {
                return r => r.ReadStruct(() => (ISerializable)Activator.CreateInstance(type));
            }
            if (type.IsArray)
            {
                var element = type.GetElementType();
                return r =>
                {
                    // The array length comes from one varint prefix, and each element is read with
                    // Read, which uses no presence bits.
                    var array = Array.CreateInstance(element, (int)r.ReadLength());
                    for (int i = 0; i < array.Length; ++i)
                    {
                        array.SetValue(r.Read(element), i);
                    }
                    return array;
                };
            }
            // Any other generic type must have a parameterless constructor and implement
            // IDictionary or IList, or the reader throws.
            if (type.IsGenericType)
            {
                var args = type.GetGenericArguments();
                return r =>
                {
                    var length = r.ReadLength();
                    var value = Activator.CreateInstance(type);
                    for (ulong i = 0; i < length; ++i)
                    {
                        if (value is IDictionary dict)
                        {
                            var key = r.Read(args[0]);
                            // The key is read before the value. A repeated key overwrites the
                            // earlier value instead of throwing.
                            dict[key] = r.Read(args[1]);
                        }
                        else
                        {
                            ((IList)value).Add(r.Read(args[0]));
                        }
                    }
                    return value;
                };
            }
            // The method name is built from what Message.Kind returns. If no parameterless method
            // has that name, read is null and the first read of that type throws.
            var read = typeof(BinaryReader).GetMethod("Read" + Message.Kind(type), Type.EmptyTypes);
            return r => read.Invoke(r, null);
        }
    }
}
