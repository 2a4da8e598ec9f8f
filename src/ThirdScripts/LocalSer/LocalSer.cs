// 本地服协议：代码只 using 此命名空间，不用其中任何类型
namespace LocalSer
{
}
