// The managed interface and the native proxy type that the wrapper holds. The native side is not in
// these files: the struct only stands for the native type that a pointer is held to.
namespace EvbevioOscChannelParameterControl
{
    public interface IChannelParameterControlInterop
    {
    }
}

namespace EvbevioOscChannelParameterControl.Interface1
{
    public struct IChannelParameterInfoProxy
    {
    }
}
