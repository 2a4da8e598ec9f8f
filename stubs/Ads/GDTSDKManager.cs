// 替身：腾讯广点通（优量汇）SDK 的 GDTSDKManager（stand-in for the Tencent GDT ad SDK）。
// 没有 SDK：初始化只记下 appId。
namespace Tencent.GDT
{
    public static class GDTSDKManager
    {
        public static string AppId;

        public static void Init(string appId)
        {
            AppId = appId;
        }
    }
}
