/*
 * Detect, Serialize and Deserialize walk the same per-type field array, so the presence flags, the
 * written values and the values read back line up by position. That array and each field's writer
 * method are built once per type by reflection and cached. A field type with no matching
 * BinaryWriter method fails on that first lookup. Deserialize sets only fields flagged present and
 * leaves the others as they were.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Serializer
{
    /// <summary>
    /// 协议类（请求/回应/通知/结构体）的公共实现：按声明顺序取各公有字段（反射，按类型缓存），
    /// Detect 为每个字段报一次是否为默认值（默认值不写），Serialize 逐字段调用 BinaryWriter 的公有 Write*，
    /// Deserialize 逐字段取存在位并用 BinaryReader 读回
    /// </summary>
    public abstract class Message : ISerializable
    {
        class Field
        {
            public FieldInfo Info;
            public MethodInfo Write;
        }
        static readonly ConcurrentDictionary<Type, Field[]> fields = new ConcurrentDictionary<Type, Field[]>();

        public void Detect(BinaryWriter writer)
        {
            foreach (var f in Fields(GetType()))
            {
                writer.Detect(IsDefault(f.Info.GetValue(this)));
            }
        }
        public void Serialize(BinaryWriter writer)
        {
            foreach (var f in Fields(GetType()))
            {
                f.Write.Invoke(writer, new[] { f.Info.GetValue(this) });
            }
        }
        public void Deserialize(BinaryReader reader)
        {
            foreach (var f in Fields(GetType()))
            {
                // Each call consumes one presence flag, so the reader advances once per field even
                // when the field is skipped.
                if (reader.IsSerialize())
                {
                    f.Info.SetValue(this, reader.Read(f.Info.FieldType));
                }
            }
        }

        /// <summary>
        /// null, an empty string, an empty list or dictionary, and a zero or false value are
        /// default; a nested message never is, even if all its fields are default.
        /// </summary>
        static bool IsDefault(object value)
        {
            switch (value)
            {
                case null: return true;
                case string s: return s.Length == 0;
                case ICollection c: return c.Count == 0;
                case ISerializable _: return false;
                // A boxed value is compared with a new instance of its type, e.g. int 0 equals the
                // boxed 0 from CreateInstance, and an enum whose value is 0 is default.
                default: return value.Equals(Activator.CreateInstance(value.GetType()));
            }
        }
        /// <summary>
        /// BinaryWriter/BinaryReader 方法名中的类型名：Bool、Byte、Int16…UInt64、Float32、Float64、String、Enum、Struct
        /// </summary>
        internal static string Kind(Type t)
        {
            // Enum is checked first so an enum type is never named by its own type name.
            if (t.IsEnum) return "Enum";
            if (typeof(ISerializable).IsAssignableFrom(t)) return "Struct";
            if (t == typeof(bool)) return "Bool";
            if (t == typeof(float)) return "Float32";
            if (t == typeof(double)) return "Float64";
            return t.Name;
        }
        /// <summary>
        /// Sorted by metadata token because GetFields does not promise any order.
        /// </summary>
        static Field[] Fields(Type type) => fields.GetOrAdd(type, t => t.GetFields(BindingFlags.Public | BindingFlags.Instance)
            .OrderBy(f => f.MetadataToken)
            .Select(f => new Field { Info = f, Write = WriteMethod(f.FieldType) }).ToArray());

        // WriteInt32 / WriteInt32List / WriteInt32Array / WriteInt64Struct<T> …，泛型参数为其中的枚举和结构体类型
        static MethodInfo WriteMethod(Type t)
        {
            // List<int> gives WriteInt32List, int[] gives WriteInt32Array, Dictionary<string,int>
            // gives WriteStringInt32 with no suffix since it has two arguments, and for a message
            // type T, List<T> gives WriteStructList<T>.
            Type[] parts = t.IsArray ? new[] { t.GetElementType() } : t.IsGenericType ? t.GetGenericArguments() : new[] { t };
            var name = "Write" + string.Concat(parts.Select(Kind)) + (t.IsArray ? "Array" : t.IsGenericType && parts.Length == 1 ? "List" : "");
            var method = typeof(BinaryWriter).GetMethods().First(m => m.Name == name);
            var generic = parts.Where(p => Kind(p) == "Enum" || Kind(p) == "Struct").ToArray();
            return generic.Length > 0 ? method.MakeGenericMethod(generic) : method;
        }
    }
}
