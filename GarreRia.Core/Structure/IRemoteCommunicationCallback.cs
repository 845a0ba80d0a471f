// The native remote-communication callback. The native side is not in these files: the struct only
// stands for the native type that a pointer is held to.
namespace GarreRia.Core.Structure
{
    public struct IRemoteCommunicationCallback
    {
    }
}
