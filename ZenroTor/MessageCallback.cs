/*
 * Holds an unmanaged ICallback pointer supplied by the constructor and drops it on disposal.
 * Dispose(true) and Dispose(false) both set the pointer to null without calling through it, so a
 * second Dispose finds null and does nothing.
 */
using System;
using ZenroTor.Interface1;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZenroTor
{
    public unsafe class MessageCallback : IMessageCallback, IDisposable
    {
        unsafe ICallback* m_pCallback;
        public unsafe MessageCallback(ICallback* pCallback)
        {
            m_pCallback = pCallback;
        }
        private void ReleaseCallback()
        {
            if (m_pCallback != null)
            {
                m_pCallback = null;
            }
        }
        private void FinalizeCallback()
        {
            if (m_pCallback != null)
            {
                m_pCallback = null;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                ReleaseCallback();
            }
            else
            {
                FinalizeCallback();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization after explicit disposal, since Dispose(false) would only
            // repeat clearing a pointer that is already null.
            GC.SuppressFinalize(this);
        }
    }
}
