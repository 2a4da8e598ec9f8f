using System.Security.Cryptography;

public static partial class Extend
{
    /// <summary>
    /// 4 字节大端（包长、消息 id）
    /// </summary>
    public static byte[] IntoBytesBigEnd(this int value)
    {
        return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
    }
    /// <summary>
    /// DES-CBC 加密（PKCS7 填充），key 与 iv 各 8 字节
    /// </summary>
    public static byte[] EncryptFromBytes(this byte[] data, byte[] key, byte[] iv)
    {
        using (var des = DES.Create())
        {
            return des.CreateEncryptor(key, iv).TransformFinalBlock(data, 0, data.Length);
        }
    }
}
