using System;
using System.Runtime.InteropServices;

/// <summary>
/// SafeHandle around a native error; no error is a zero pointer, which reads as IsInvalid.
/// </summary>
public class NimbleBridge_Error : SafeHandle {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_Error_dispose")]
	private static extern void NimbleBridge_Error_dispose(IntPtr wrapper);
	
	internal NimbleBridge_Error(IntPtr handle) : base(IntPtr.Zero, true)
	{
		SetHandle(handle);
	}
	
	public override bool IsInvalid {
		get {
			return IsClosed || handle == IntPtr.Zero;
		}
	}
	protected override bool ReleaseHandle() {
		NimbleBridge_Error_dispose(handle);
		return true;
	}
}
