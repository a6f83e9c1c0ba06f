/*
 * Builds a native image-URL refresh scope for the given user ids. The ids are copied into
 * unmanaged strings inside a null-terminated pointer array and handed to the native constructor,
 * whose returned pointer is stored with SetHandle. All of those buffers are released in the
 * finally block right after the call, so they live only for that call. GetTargetedFriendIds
 * queries the stored handle.
 */
using System;
using System.Runtime.InteropServices;

public class NimbleBridge_FriendsRefreshImageUrl : NimbleBridge_FriendsRefreshScope {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsRefreshImageUrl_FriendsRefreshImageUrl")]
	private static extern IntPtr NimbleBridge_FriendsRefreshImageUrl_FriendsRefreshImageUrl(IntPtr userIds);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FriendsRefreshImageUrl_getTargetedFriendIds")]
	private static extern IntPtr NimbleBridge_FriendsRefreshImageUrl_getTargetedFriendIds(NimbleBridge_FriendsRefreshImageUrl wrapper);
	
	public NimbleBridge_FriendsRefreshImageUrl(string[] userIds) : base(IntPtr.Zero)
	{
		if(userIds == null)
		{
			// Null input becomes an empty list, so the native side receives just the terminator.
			userIds = new string[0];
		}
		IntPtr[] ptrs = null;
		IntPtr arrayPtr = IntPtr.Zero;
		try
		{
			// Size is count plus one for the terminating IntPtr.Zero. For example, 2 ids give 3
			// slots and 3 × pointer size bytes.
			ptrs = new IntPtr[userIds.Length + 1];
			arrayPtr = Marshal.AllocHGlobal(ptrs.Length * Marshal.SizeOf(typeof(IntPtr)));
			for(int i = 0; i < userIds.Length; i ++)
			{
				ptrs[i] = Marshal.StringToHGlobalAuto(userIds[i]);
			}
			ptrs[userIds.Length] = IntPtr.Zero;
			Marshal.Copy(ptrs, 0, arrayPtr, ptrs.Length);
			SetHandle(NimbleBridge_FriendsRefreshImageUrl_FriendsRefreshImageUrl(arrayPtr));
		}
		finally
		{
			if(ptrs != null){
				// Slots left at zero after a failed allocation are skipped, so each string is
				// freed at most once.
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
	internal NimbleBridge_FriendsRefreshImageUrl(IntPtr handle) : base(handle)
	{
	}
	
	public string[] GetTargetedFriendIds()
	{
		return MarshalUtility.ConvertPtrToArray(NimbleBridge_FriendsRefreshImageUrl_getTargetedFriendIds(this));
	}
}
