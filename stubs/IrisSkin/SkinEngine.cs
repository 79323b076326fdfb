// 替身 (stand-in): 商业皮肤库 IrisSkin 的 SkinEngine。没有包源提供它；
// Form1 只调用它的构造函数，这里只有这一个成员，不做任何换肤，窗口保持系统默认外观。
namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
    }
}
