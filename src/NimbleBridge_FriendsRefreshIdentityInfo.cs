/*
 * Builds a native friends-refresh scope from user ids. The ids are marshalled into a
 * null-terminated array of unmanaged strings and passed to the native constructor, whose result
 * becomes this wrapper's handle. GetTargetedFriendIds later reads ids back through that handle.
 * The strings and the array are freed as soon as the constructor returns, so they exist only for
 * the duration of that call.
 */
using System;
using System.Runtime.InteropServices;

public class NimbleBridge_FriendsRefreshIdentityInfo : NimbleBridge_FriendsRefreshScope {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsRefreshIdentityInfo_FriendsRefreshIdentityInfo")]
	private static extern IntPtr NimbleBridge_FriendsRefreshIdentityInfo_FriendsRefreshIdentityInfo(IntPtr userIds);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsRefreshIdentityInfo_getTargetedFriendIds")]
	private static extern IntPtr NimbleBridge_FriendsRefreshIdentityInfo_getTargetedFriendIds(NimbleBridge_FriendsRefreshIdentityInfo wrapper);
	
	public NimbleBridge_FriendsRefreshIdentityInfo(string[] userIds) : base(IntPtr.Zero)
	{
		// A null list is treated as empty, which still produces a one-slot array holding only the
		// terminator.
		if(userIds == null)
		{
			userIds = new string[0];
		}
		IntPtr[] ptrs = null;
		IntPtr arrayPtr = IntPtr.Zero;
		try
		{
			// One extra slot holds the IntPtr.Zero terminator. For example, 3 ids give 4 slots,
			// and with 8-byte pointers that is 32 bytes.
			ptrs = new IntPtr[userIds.Length + 1];
			arrayPtr = Marshal.AllocHGlobal(ptrs.Length * Marshal.SizeOf(typeof(IntPtr)));
			for(int i = 0; i < userIds.Length; i ++)
			{
				ptrs[i] = Marshal.StringToHGlobalAuto(userIds[i]);
			}
			ptrs[userIds.Length] = IntPtr.Zero;
			Marshal.Copy(ptrs, 0, arrayPtr, ptrs.Length);
			SetHandle(NimbleBridge_FriendsRefreshIdentityInfo_FriendsRefreshIdentityInfo(arrayPtr));
		}
		finally
		{
			if(ptrs != null){
				// New IntPtr arrays start zeroed, so if a string allocation throws partway, only
				// the strings actually allocated are freed.
				for(int i = 0; i < userIds.Length; i ++)
				{
					IntPtr ptr = ptrs[i];
					if(ptr != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(ptr);
					}
				}
			}
			if(arrayPtr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(arrayPtr);
			}
		}
	}
	/// <summary>
	/// Wraps a handle that already exists, without building anything natively.
	/// </summary>
	internal NimbleBridge_FriendsRefreshIdentityInfo(IntPtr handle) : base(handle)
	{
	}
	
	public string[] GetTargetedFriendIds()
	{
		return MarshalUtility.ConvertPtrToArray(NimbleBridge_FriendsRefreshIdentityInfo_getTargetedFriendIds(this));
	}
}
