// 命名空间 MyScripts：SrcBean、AchievementPage、RewardTakePage 引用了它（using MyScripts;），其中没有被调用的类型
namespace MyScripts
{
    internal static class NamespaceMark { }
}
