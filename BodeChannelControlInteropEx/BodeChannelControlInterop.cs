/*
 * Holds a raw native proxy pointer supplied by the caller, and its disposal only clears that
 * pointer. No method here dereferences or frees the proxy, so the native object's lifetime is
 * managed elsewhere.
 */
using InoBodeChannelControl.Interface1;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Interop;
 
namespace BodeChannelControlInteropEx
{
    public unsafe class BodeChannelControlInterop : IBodeChannelControlInterop, System.IDisposable
    {
        // member variables
        private IBodeChannelInfoProxy* m_pProxy;

        /// <summary>
        /// The pointer is stored exactly as given, including null, with no validation or reference
        /// counting.
        /// </summary>
        public BodeChannelControlInterop(IBodeChannelInfoProxy* pProxy)
        {
            m_pProxy = pProxy;
        }

        private void ReleaseProxy()
        {
            if (m_pProxy != null)
            {
                m_pProxy = null;
            }
        }

        private void FinalizeProxy()
        {
            if (m_pProxy != null)
            {
                m_pProxy = null;
            }
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            
            // Both branches leave the pointer null, so a repeated Dispose is harmless because the
            // null checks skip the clear.
            if (disposing)
            {
                // dispose managed resources
                if (m_pProxy != null)
                {
                    // unmanaged objects
                    m_pProxy = null;
                }
            }
            else
            {
                // finalize unmanaged objects.
                // - Do not access any managed objects.
                FinalizeProxy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // This stops the runtime from finalizing the instance after explicit disposal.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
