/*
 * Exposes asynchronous friend search and invitation requests of the native library. Each public
 * method registers the managed callback with NimbleBridge_CallbackHelper to get an opaque data
 * pointer. It then passes that pointer, together with one of two static trampolines, to the native
 * function and returns at once. When native code calls back, the trampoline turns the raw pointers
 * into wrapper objects and looks the managed callback up by the data pointer. It then hands the
 * invocation to RunOnMainThread, so conversion happens on the native calling thread but the user
 * callback is deferred.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;

public class NimbleBridge_OriginFriendsService {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_searchUserByEmail")]
	private static extern void NimbleBridge_OriginFriendsService_searchUserByEmail(string email, BridgeUserSearchCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_searchUserByDisplayName")]
	private static extern void NimbleBridge_OriginFriendsService_searchUserByDisplayName(string namePrefix, BridgeUserSearchCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_listFriendInvitationsSent")]
	private static extern void NimbleBridge_OriginFriendsService_listFriendInvitationsSent(BridgeUserSearchCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_listFriendInvitationsReceived")]
	private static extern void NimbleBridge_OriginFriendsService_listFriendInvitationsReceived(BridgeUserSearchCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_sendFriendInvitation")]
	private static extern void NimbleBridge_OriginFriendsService_sendFriendInvitation(string pid, string comment, BridgeFriendInvitationCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_acceptFriendInvitation")]
	private static extern void NimbleBridge_OriginFriendsService_acceptFriendInvitation(string pid, BridgeFriendInvitationCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_declineFriendInvitation")]
	private static extern void NimbleBridge_OriginFriendsService_declineFriendInvitation(string pid, BridgeFriendInvitationCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_sendInvitationOverEmail")]
	private static extern void NimbleBridge_OriginFriendsService_sendInvitationOverEmail(IntPtr targets, string title, string message, BridgeFriendInvitationCallback callback, IntPtr callbackData);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_OriginFriendsService_sendInvitationOverSMS")]
	private static extern void NimbleBridge_OriginFriendsService_sendInvitationOverSMS(IntPtr targets, string message, BridgeFriendInvitationCallback callback, IntPtr callbackData);
	
	private NimbleBridge_OriginFriendsService()
	{
	}
	
	/// <summary>
	/// Native shape of search results: a null-terminated array of user pointers, an error pointer,
	/// and the data pointer created by MakeCallbackData.
	/// </summary>
	private delegate void BridgeUserSearchCallback(IntPtr usersPtr, IntPtr errorPtr, IntPtr callbackDataPtr);
	
	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time compilation produce a native-callable entry for this
	/// static method, which is why the trampoline is static and finds its state through the data
	/// pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(BridgeUserSearchCallback))]
	private static void OnUserSearchCallback(IntPtr usersPtr, IntPtr errorPtr, IntPtr callbackDataPtr)
	{
		var callbackHelper = NimbleBridge_CallbackHelper.Get();
		var users = new List<NimbleBridge_User>();
		// Slot 0 is read unconditionally, so usersPtr must be non-zero. The loop walks slot by
		// slot until the IntPtr.Zero terminator. For example, with two users, slots 0 and 1 become
		// wrappers and the read at offset 2 × pointer size ends the loop.
		var cur = Marshal.ReadIntPtr(usersPtr);
		int i = 1;
		while(cur != IntPtr.Zero){
			// Each wrapper takes ownership of its pointer and releases it through
			// NimbleBridge_User_dispose.
			users.Add(new NimbleBridge_User(cur));
			cur = Marshal.ReadIntPtr(usersPtr, i * Marshal.SizeOf(typeof(IntPtr)));
			i++;
		}
		var array = users.ToArray();
		// An error wrapper is built whatever errorPtr holds, including zero.
		var error = new NimbleBridge_Error(errorPtr);
		// This cast expects the NimbleUserSearchCallback that every search and list method
		// registers.
		var callback = (NimbleUserSearchCallback) callbackHelper.GetData(callbackDataPtr);
		// The closure captures the already converted array and error, so nothing touches the
		// native pointers after this point.
		callbackHelper.RunOnMainThread(()=>{
			callback(array, error);
		});
	}
	
	/// <summary>
	/// Returns a new instance on each call. The class has no fields, so any instance is
	/// interchangeable.
	/// </summary>
	public static NimbleBridge_OriginFriendsService GetComponent()
	{
		return new NimbleBridge_OriginFriendsService();
	}
	
	public void SearchUserByEmail(string email, NimbleUserSearchCallback callback)
	{
		// The data pointer is made before the native call so the trampoline can map it back to
		// this callback when results arrive.
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_searchUserByEmail(
			email, 
			OnUserSearchCallback,
			callbackData
		);
	}
	
	public void SearchUserByDisplayName(string namePrefix, NimbleUserSearchCallback callback)
	{
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_searchUserByDisplayName(
			namePrefix, 
			OnUserSearchCallback,
			callbackData
		);
	}
	
	public void ListFriendInvitationsSent(NimbleUserSearchCallback callback)
	{
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_listFriendInvitationsSent(
			OnUserSearchCallback,
			callbackData
		);
	}
	
	public void ListFriendInvitationsReceived(NimbleUserSearchCallback callback)
	{
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_listFriendInvitationsReceived(
			OnUserSearchCallback,
			callbackData
		);
	}
	
	/// <summary>
	/// Native shape of invitation results: a success flag, an error pointer and the data pointer.
	/// </summary>
	private delegate void BridgeFriendInvitationCallback(bool sentSuccessfully, IntPtr errorPtr, IntPtr callbackDataPtr);
	
	[MonoPInvokeCallback(typeof(BridgeFriendInvitationCallback))]
	private static void OnFriendInvitationCallback(bool sentSuccessfully, IntPtr errorPtr, IntPtr callbackDataPtr)
	{
		var callbackHelper = NimbleBridge_CallbackHelper.Get();
		var error = new NimbleBridge_Error(errorPtr);
		// This cast expects the NimbleFriendInvitationCallback that the send, accept and decline
		// methods register.
		var callback = (NimbleFriendInvitationCallback) callbackHelper.GetData(callbackDataPtr);
		callbackHelper.RunOnMainThread(()=>{
			callback(sentSuccessfully, error);
		});
	}
	
	public void SendFriendInvitation(string pid, string comment, NimbleFriendInvitationCallback callback)
	{
		// The callback is registered first, and its pointer travels with pid and comment to the
		// native request.
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_sendFriendInvitation(
			pid,
			comment, 
			OnFriendInvitationCallback,
			callbackData
		);
	}
	
	public void AcceptFriendInvitation(string pid, NimbleFriendInvitationCallback callback)
	{
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_acceptFriendInvitation(
			pid, 
			OnFriendInvitationCallback,
			callbackData
		);
	}
	
	public void DeclineFriendInvitation(string pid, NimbleFriendInvitationCallback callback)
	{
		IntPtr callbackData = NimbleBridge_CallbackHelper.Get().MakeCallbackData(callback);
		NimbleBridge_OriginFriendsService_declineFriendInvitation(
			pid, 
			OnFriendInvitationCallback,
			callbackData
		);
	}
}
