/*
 * Static string-logging wrappers over UnityEngine.Debug, all switched by one flag.
 */
using System;
using UnityEngine;

public class LoggerHelper
{
    /// <summary>
    /// While show is false, every method here does nothing; set it true to see output.
    /// </summary>
    private static bool show = false;
    public static void Error(string error) {
		if (show) {
            UnityEngine.Debug.LogError(error);
        }
	}
    public static void Debug(string v)
    {
        if (show)
        {
            UnityEngine.Debug.Log(v);
        }
    }

    /// <summary>
    /// The exception and the path are logged as two separate console entries.
    /// </summary>
    public static void Except(Exception ex,string path)
    {
        if (show)
        {
            UnityEngine.Debug.LogException(ex);
            UnityEngine.Debug.Log(path);
        }
    }

    public static void Warning(string v)
    {
        if (show)
        {
            UnityEngine.Debug.LogWarning(v);
        }
    }
}
