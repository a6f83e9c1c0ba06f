using System;
using System.Runtime.InteropServices;

public static class NimbleBridge_FriendsList {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsList_deleteStringArray")]
	private static extern void NimbleBridge_FriendsList_deleteStringArray(IntPtr array);
	
	/// <summary>
	/// Frees a null-terminated native string array and each string in it; a zero pointer is allowed.
	/// </summary>
	public static void DeleteStringArray(IntPtr array)
	{
		NimbleBridge_FriendsList_deleteStringArray(array);
	}
}
