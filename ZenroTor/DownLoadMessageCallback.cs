/*
 * Wraps an unmanaged IDownLoadCallback pointer passed to the constructor and forgets it on
 * disposal. Dispose(true) and Dispose(false) both end by setting the stored pointer to null, and
 * nothing is ever called through it.
 */
using System;
using System.Runtime.InteropServices;
using ZenroTor.Interface1;
using System.Runtime.ExceptionServices;

namespace ZenroTor
{
    public unsafe class DownLoadMessageCallback : IDownLoadMessageCallback, IDisposable
    {
        /// <summary>
        /// Stored as given; no member dereferences it, and it is null after Dispose.
        /// </summary>
        unsafe IDownLoadCallback* m_pCallback;
        public unsafe DownLoadMessageCallback(IDownLoadCallback* pCallback)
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
        public virtual void PostMessageString(string message)
        {
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches have the same effect of clearing the pointer, so a second Dispose
            // finds null and does nothing.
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
            GC.SuppressFinalize(this);
        }
    }
}
