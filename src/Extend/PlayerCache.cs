/*
 * Stores any value in PlayerPrefs as an invariant-culture string, saving on every write. Reads
 * convert back with Convert.ChangeType, so a stored float 1.5 is saved as "1.5" and parsed back
 * the same way on any locale.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 本地缓存（PlayerPrefs），值以字符串保存，读取时转换为所需类型
/// </summary>
public static class PlayerCache
{
    public static void StoreInUnity<T>(string key, T value)
    {
        PlayerPrefs.SetString(key, Convert.ToString(value, CultureInfo.InvariantCulture));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 读取缓存，不存在时返回默认值
    /// </summary>
    public static T RestoreInUnity<T>(string key)
    {
        // A missing key returns default(T), for example 0 or null, without touching PlayerPrefs
        // further.
        if (!PlayerPrefs.HasKey(key)) return default;
        return (T)Convert.ChangeType(PlayerPrefs.GetString(key), typeof(T), CultureInfo.InvariantCulture);
    }

    public static bool HasKey(string key) => PlayerPrefs.HasKey(key);
}
