// The managed interface and the native proxy type that the wrapper holds. The native side is not in
// these files: the struct only stands for the native type that a pointer is held to.
namespace RenroTia.Interface1
{
    public interface IChannelControlInterop
    {
    }

    public struct IChannelInfoProxy
    {
    }
}
