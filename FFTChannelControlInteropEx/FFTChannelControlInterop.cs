/*
 * Holds an unmanaged pointer to an IFFTChannelInfoProxy that the caller supplies, and clears it on
 * disposal. Both disposal paths end with the field set to null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using EvbevioFFTChannelControl.Interface1;
using System.Security;

namespace FFTChannelControlInteropEx
{
    public class FFTChannelControlInterop : IFFTChannelControlInterop, IDisposable
    {
        private unsafe IFFTChannelInfoProxy* m_pProxy;

        /// <summary>
        /// The pointer is stored exactly as given, with no null check.
        /// </summary>
        public unsafe FFTChannelControlInterop(IFFTChannelInfoProxy* pProxy)
        {

            m_pProxy = pProxy;

        }

        private unsafe void ReleaseProxy()
        {
            if(m_pProxy != null)
            {
                m_pProxy = null;
            }
        }

        private unsafe void FinalizeProxy()
        {
            if (m_pProxy != null)
            {
                m_pProxy = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                if (m_pProxy != null)
                {
                    m_pProxy = null;
                }
            }
            else
            {
                FinalizeProxy();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Skips finalization once the pointer has been cleared.
            GC.SuppressFinalize(this);
        }
    }
}
