/*
 * Declares a byte-order enum and a contract for objects that write and read themselves through
 * binary streams.
 */
using System.IO;

namespace Serializer
{
    public enum ByteOrder
    {
        LittleEndian = 0,
        BigEndian = 1
    }

    public interface ISerializable
    {
        void Serialize(BinaryWriter writer);
        void Deserialize(BinaryReader reader);
        void Detect(BinaryWriter writer);
    }
}
