using System;
using System.Runtime.InteropServices;

/// <summary>
/// SafeHandle around a native friends refresh scope; the subclasses say which friends it targets.
/// </summary>
public class NimbleBridge_FriendsRefreshScope : SafeHandle {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsRefreshScope_dispose")]
	private static extern void NimbleBridge_FriendsRefreshScope_dispose(IntPtr wrapper);
	
	internal NimbleBridge_FriendsRefreshScope(IntPtr handle) : base(IntPtr.Zero, true)
	{
		SetHandle(handle);
	}
	
	public override bool IsInvalid {
		get {
			return IsClosed || handle == IntPtr.Zero;
		}
	}
	protected override bool ReleaseHandle() {
		NimbleBridge_FriendsRefreshScope_dispose(handle);
		return true;
	}
}
