/*
 * Checks seven interop wrappers the same way. Each one is built over the address of a local native
 * struct, must hold that pointer in a private field, must set the field to null on Dispose and
 * must leave it null on a second Dispose. The class is unsafe because it takes addresses of locals
 * and reads pointer fields back as void*.
 */
using System;
using System.Reflection;
using Xunit;

namespace ServoDriveClient.Tests
{
    public unsafe class InteropTests
    {
        /// <summary>
        /// Every wrapper made over a pointer to its native type drops that pointer on Dispose, and a
        /// second Dispose is harmless.
        /// </summary>
        [Fact]
        public void DisposeClearsThePointerAndMayRepeat()
        {
            // These are value-type locals, so taking their addresses needs no pinning; the
            // pointers stay valid only while this method runs, which covers every use.
            var callback = new ZenroTor.Interface1.ICallback();
            var downLoadCallback = new ZenroTor.Interface1.IDownLoadCallback();
            var bode = new InoBodeChannelControl.Interface1.IBodeChannelInfoProxy();
            var fft = new EvbevioFFTChannelControl.Interface1.IFFTChannelInfoProxy();
            var channel = new RenroTia.Interface1.IChannelInfoProxy();
            var parameter = new EvbevioOscChannelParameterControl.Interface1.IChannelParameterInfoProxy();
            var remote = new GarreRia.Core.Structure.IRemoteCommunicationCallback();

            var wrappers = new Tuple<IDisposable, string>[]
            {
                Tuple.Create<IDisposable, string>(new ZenroTor.MessageCallback(&callback), "m_pCallback"),
                Tuple.Create<IDisposable, string>(new ZenroTor.DownLoadMessageCallback(&downLoadCallback), "m_pCallback"),
                Tuple.Create<IDisposable, string>(new BodeChannelControlInteropEx.BodeChannelControlInterop(&bode), "m_pProxy"),
                Tuple.Create<IDisposable, string>(new FFTChannelControlInteropEx.FFTChannelControlInterop(&fft), "m_pProxy"),
                Tuple.Create<IDisposable, string>(new ChannelControlInteropEx.ChannelControlInterop(&channel), "m_pProxy"),
                Tuple.Create<IDisposable, string>(new ChannelParameterControlInteropEx.ChannelParameterControlInterop(&parameter), "m_pProxy"),
                Tuple.Create<IDisposable, string>(new RemoteCommunicationInteropEx.CommunicationInterop(&remote), "m_pCallback"),
            };

            foreach (var wrapper in wrappers)
            {
                // The wrapper's type name is the assertion message, so a failure tells which
                // wrapper broke.
                Assert.True(PointerOf(wrapper.Item1, wrapper.Item2) != null, wrapper.Item1.GetType().Name);
                wrapper.Item1.Dispose();
                Assert.True(PointerOf(wrapper.Item1, wrapper.Item2) == null, wrapper.Item1.GetType().Name);
                wrapper.Item1.Dispose();
                Assert.True(PointerOf(wrapper.Item1, wrapper.Item2) == null, wrapper.Item1.GetType().Name);
            }
        }

        /// <summary>
        /// GetField with Instance and NonPublic doesn't find private fields declared on a base
        /// class, and a missing field leaves null, so the call below throws. GetValue boxes a
        /// pointer field as a System.Reflection.Pointer, which Pointer.Unbox turns back into void*.
        /// </summary>
        private static void* PointerOf(object wrapper, string fieldName)
        {
            var field = wrapper.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
            return Pointer.Unbox(field.GetValue(wrapper));
        }
    }
}
