using System;

/// <summary>
/// Wraps the native connection handle that SynergyNetworkCallbackConverter hands to
/// SynergyNetworkConnectionCallback.
/// </summary>
public class NimbleBridge_SynergyNetworkConnectionHandle {
	internal IntPtr m_handle;
	
	internal NimbleBridge_SynergyNetworkConnectionHandle(IntPtr handle)
	{
		m_handle = handle;
	}
}
