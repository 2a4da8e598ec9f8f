/*
 * Client platforms, numbered implicitly: PC 0, Android 1, IOS 2.
 */
namespace Common
{
    public enum PlatForm
    {
        PC,
        Android,
        IOS
    }
}
