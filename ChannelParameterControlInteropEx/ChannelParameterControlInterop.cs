/*
 * Wraps a raw pointer to a native channel-parameter proxy that the caller supplies, and implements
 * the dispose pattern around it. Explicit Dispose and the finalizer both end by setting the
 * pointer to null, and nothing is called through it.
 */
using System;


using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices; // HandleProcessCorruptedStateExceptions
using System.Security; // SecurityCritical

using EvbevioOscChannelParameterControl;
using EvbevioOscChannelParameterControl.Interface1;

namespace ChannelParameterControlInteropEx
{
	public unsafe class ChannelParameterControlInterop : IChannelParameterControlInterop, IDisposable
	{
		/// <summary>
		/// Disposal only clears this address, and no code here frees the memory it points to.
		/// </summary>
		private IChannelParameterInfoProxy* m_pProxy;
		public ChannelParameterControlInterop( IChannelParameterInfoProxy* pProxy )
		{
			m_pProxy = pProxy;
		}

		[HandleProcessCorruptedStateExceptions, SecurityCritical]
		~ChannelParameterControlInterop()
		{
			Dispose( false );
		}
		private void RemoveReferences()
		{
			if ( m_pProxy != null )
			{
				m_pProxy = null;
			}
		}

		private void DisposeCompletely()
		{
			if ( m_pProxy != null )
			{
				m_pProxy = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing == true )
			{
				if ( m_pProxy != null )
				{
					m_pProxy = null;
				}
			}
			else
			{
				DisposeCompletely();
			}
		}

		public void Dispose()
		{
			Dispose( true );
			// Skips the finalizer, since the explicit call has already cleared the pointer.
			GC.SuppressFinalize( this );
		}
	}
}
