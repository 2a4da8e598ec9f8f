// 替身：LitJson 命名空间。四个文件 using 它，却不调用其中任何成员；
// 空命名空间只在同一编译中存在，所以本文件编入 Game。
namespace LitJson
{
    internal static class LitJsonStandIn { }
}
