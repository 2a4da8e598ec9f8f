/*
 * Encodes messages big-endian through BinaryWriter, decodes them through BinaryReader, and
 * combines both into a deep copy.
 */
using System;

namespace Serializer
{
    /// <summary>
    /// 消息的编码与解码：根消息按结构体写（存在位头 + 各字段），大端字节序
    /// </summary>
    public static class Proto
    {
        public const ByteOrder Order = ByteOrder.BigEndian;

        public static byte[] Marshal<T>(T msg) where T : ISerializable
        {
            var writer = new BinaryWriter(Order);
            writer.writeStruct(msg);
            return writer.ToBytes();
        }
        /// <summary>
        /// 解码到 msg：msg 为 null 时新建一个 T；数据为空或消息为 null 时 msg 不变
        /// </summary>
        public static void Unmarshal<T>(byte[] data, ref T msg) where T : ISerializable
        {
            // data must not be null; an empty array returns before any reader is built.
            if (data.Length == 0)
            {
                return;
            }
            // Copied to a local because a ref parameter cannot be captured by the lambda.
            var cur = msg;
            var value = new BinaryReader(data, Order).ReadStruct(() => cur != null ? cur : (T)Activator.CreateInstance(typeof(T)));
            if (value != null)
            {
                msg = value;
            }
        }
        /// <summary>
        /// 深拷贝（编码再解码）
        /// </summary>
        public static T CloneObject<T>(T value) where T : ISerializable
        {
            // Created from the runtime type so a subclass passed as T stays that subclass;
            // Unmarshal reuses this non-null instance.
            var clone = (T)Activator.CreateInstance(value.GetType());
            Unmarshal(Marshal(value), ref clone);
            return clone;
        }
    }
}
