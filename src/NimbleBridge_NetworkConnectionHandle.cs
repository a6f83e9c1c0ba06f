using System;

/// <summary>
/// Wraps the native connection handle that NetworkCallbackConverter hands to NetworkConnectionCallback.
/// </summary>
public class NimbleBridge_NetworkConnectionHandle {
	internal IntPtr m_handle;
	
	internal NimbleBridge_NetworkConnectionHandle(IntPtr handle)
	{
		m_handle = handle;
	}
}
