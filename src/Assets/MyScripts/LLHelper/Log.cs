/*
 * Extension methods that send any object, plus any extra values, to the Unity console as errors,
 * plain logs or warnings, one console entry per value.
 */
using System.Linq;
public static class Log
{
    /// <summary>
    /// Nothing in this class changes show, so output stays on.
    /// </summary>
    private static bool show = true;
    public static void Error(this object val,params object[] error){
        // The receiver is put first, so x.Error(a, b) logs x, a and b as three separate entries in
        // that order.
        if (error.Length > 0)
            Errors(new[] { val }.Concat(error).ToArray());
        else
            Errors(val);
    }
    public static void Errors(params object[] error)
    {
        if (show)
        {
            // Each value gets its own LogError call rather than being joined into one message.
            for (int i = 0; i < error.Length; i++)
            {

                UnityEngine.Debug.LogError(error[i]);
            }
        }
    }
    public static void Debug(this object val, params object[] more)
    {
        if (more.Length>0)
            Debugs(new[] { val }.Concat(more).ToArray());
        else
            Debugs(val);
    }
    public static void Debugs(params object[] v)
    {
        if (show)
        {
            for (int i = 0; i < v.Length; i++)
            {
                UnityEngine.Debug.Log(v[i]);
            }
        }
    }
    public static void Warning(this object val, params object[] more)
    {
        if (more.Length > 0)
            Warnings(new[] { val }.Concat(more).ToArray());
        else
            Warnings(val);
    }
    public static void Warnings(params object[] v)
    {
        if (show)
        {
            for (int i = 0; i < v.Length; i++)
            {
                UnityEngine.Debug.LogWarning(v[i]);
            }
        }
    }
}
