using System;
using System.Runtime.InteropServices;

/// <summary>
/// Made by the game with its callback; every notification the native plugin posts reaches that
/// callback until the listener is disposed.
/// </summary>
public class NimbleBridge_NotificationListener : SafeHandle {
	[DllImport("NimblePlugin", EntryPoint="NimbleUnity_NotificationListener_create")]
	private static extern IntPtr NimbleUnity_NotificationListener_create(IntPtr callbackData);
	[DllImport("NimblePlugin", EntryPoint="NimbleUnity_NotificationListener_dispose")]
	private static extern void NimbleUnity_NotificationListener_dispose(IntPtr wrapper);
	
	private IntPtr m_callbackData;
	
	public NimbleBridge_NotificationListener(NotificationCallback callback) : base(IntPtr.Zero, true)
	{
		var converter = new NotificationCallbackConverter(callback, this);
		m_callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(converter);
		SetHandle(NimbleUnity_NotificationListener_create(m_callbackData));
	}
	
	public override bool IsInvalid {
		get {
			return IsClosed || handle == IntPtr.Zero;
		}
	}
	/// <summary>
	/// Unregisters from the native plugin, then takes the converter's token back from the helper,
	/// which frees it.
	/// </summary>
	protected override bool ReleaseHandle() {
		NimbleUnity_NotificationListener_dispose(handle);
		NimbleBridge_CallbackHelper.Get().GetData(m_callbackData);
		return true;
	}
}
