/*
 * Holds an unmanaged IRemoteCommunicationCallback pointer handed in by the constructor and lets
 * callers drop it through Dispose. Disposal only clears the stored pointer; nothing here frees or
 * releases the native object it points to.
 */
using GarreRia.Core.Interface;
using GarreRia.Core.Structure;
using System;
using System.Runtime.ExceptionServices;

namespace RemoteCommunicationInteropEx
{
    public class CommunicationInterop : ICommunicationInterop, IDisposable
    {
        /// <summary>
        /// Null until the constructor stores the caller's pointer; each clearing method checks for
        /// null first, so a second Dispose finds it already cleared.
        /// </summary>
        unsafe IRemoteCommunicationCallback* m_pCallback = null;

        public unsafe CommunicationInterop(IRemoteCommunicationCallback* pCallback)
        {
            m_pCallback = pCallback;
        }
        private unsafe void OnClose()
        {
            if (m_pCallback != null)
                m_pCallback = null;
        }

        private unsafe void DisposeUnManagedResource()
        {
            if (m_pCallback != null)
                m_pCallback = null;
        }


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches do the same work, so disposing with true or false ends in the same
            // state: the pointer set to null.
            if (disposing)
            {
                DisposeUnManagedResource();
            }
            else
            {
                DisposeUnManagedResource();
            }
        }
        /// <summary>
        /// Passing true marks an explicit call; SuppressFinalize then stops the runtime from
        /// finalizing this object later.
        /// </summary>
        public void Dispose()
        {
            // Call the protected Dispose method with true.
            this.Dispose(true);
            // Tell the garbage collector that Finalize no longer needs to be called.
            System.GC.SuppressFinalize(this);
        }

    }
}
