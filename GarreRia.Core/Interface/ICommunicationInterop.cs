namespace GarreRia.Core.Interface
{
    /// <summary>
    /// The managed side of the native remote-communication callback (RemoteCommunicationInteropEx).
    /// </summary>
    public interface ICommunicationInterop
    {
    }
}
