// The managed interfaces and the native callback types that the callbacks wrap. The native side is
// not in these files: the structs only stand for the native types that a pointer is held to.
namespace ZenroTor.Interface1
{
    public interface IMessageCallback
    {
    }

    public interface IDownLoadMessageCallback
    {
    }

    public struct ICallback
    {
    }

    public struct IDownLoadCallback
    {
    }
}
