//*****************************************************************************
//
// Interop externals
//

using System;

using RenroTia.Interface1;

namespace ChannelControlInteropEx
{
/////////////////////////////////////////////////////////////////
// ChannelControlInterop

public class ChannelControlInterop : IChannelControlInterop, IDisposable
{

/// <summary>
/// Unmanaged proxy pointer taken from the constructor; every clearing path in this class only
/// resets it to null.
/// </summary>
unsafe IChannelInfoProxy* m_pProxy;

public unsafe ChannelControlInterop(IChannelInfoProxy* pProxy)
{
    m_pProxy = pProxy;
}

unsafe void ReleaseProxy()
{
    if(m_pProxy != null)
    {
        m_pProxy = null;
    }
}

unsafe void FinalDispose()
{
    if(m_pProxy != null)
    {
        m_pProxy = null;
    }
}

~ChannelControlInterop()
{
    Dispose(false);
}

[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
{
    // The true path comes from the public Dispose and the false path from the finalizer, which
    // goes through FinalDispose; both end with the pointer null.
    if(disposing)
    {
        if(m_pProxy != null)
        {
            m_pProxy = null;
        }
    }
	else
	{
        FinalDispose();
	}
}

public void Dispose()
{
    Dispose(true);
    // After an explicit dispose, this stops the finalizer from running the false path later.
    GC.SuppressFinalize(this);
}


}  // ChannelControlInterop

}
