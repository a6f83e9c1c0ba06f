/*
 * Wraps a native user object as a SafeHandle, so the runtime calls NimbleBridge_User_dispose once
 * the wrapper is disposed or finalized. Each getter passes the wrapper itself to a native
 * function. The interop layer marshals it as the handle and keeps it alive for the duration of the
 * call. String results come back through default string marshalling, and extra info goes through
 * MarshalUtility into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class NimbleBridge_User : SafeHandle {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_dispose")]
	private static extern void NimbleBridge_User_dispose(IntPtr wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getDisplayName")]
	private static extern string NimbleBridge_User_getDisplayName(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getAuthenticatorId")]
	private static extern string NimbleBridge_User_getAuthenticatorId(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getUserId")]
	private static extern string NimbleBridge_User_getUserId(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getPid")]
	private static extern string NimbleBridge_User_getPid(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getPersonaId")]
	private static extern string NimbleBridge_User_getPersonaId(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getPlayedCurrentGame")]
	private static extern PlayedCurrentGame NimbleBridge_User_getPlayedCurrentGame(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getImageUrl")]
	private static extern string NimbleBridge_User_getImageUrl(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getExtraInfo")]
	private static extern IntPtr NimbleBridge_User_getExtraInfo(NimbleBridge_User wrapper);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_User_getRefreshTimestamp")]
	private static extern double NimbleBridge_User_getRefreshTimestamp(NimbleBridge_User wrapper);
	/// <summary>
	/// These numbers are what the native getter returns as this enum, so renumbering them would
	/// mislabel results.
	/// </summary>
	public enum PlayedCurrentGame {
		NOT_AVAILABLE = 0,
		PLAYED = 1,
		NOT_PLAYED = 2,
	}
	
	private NimbleBridge_User() : base(IntPtr.Zero, true)
	{
	}
	/// <summary>
	/// With ownsHandle true, ReleaseHandle runs for the pointer adopted here.
	/// </summary>
	internal NimbleBridge_User(IntPtr handle) : base(IntPtr.Zero, true)
	{
		SetHandle(handle);
	}
	
	public override bool IsInvalid {
		get {
			// A zero pointer counts as invalid, so a wrapper around null never reaches dispose.
			return IsClosed || handle == IntPtr.Zero;
		}
	}
	protected override bool ReleaseHandle() {
		// The native dispose returns nothing, so release is always reported as successful.
		NimbleBridge_User_dispose(handle);
        return true;
	}
	
	public string GetDisplayName()
	{
		return NimbleBridge_User_getDisplayName(this);
	}
	
	public string GetAuthenticatorId()
	{
		return NimbleBridge_User_getAuthenticatorId(this);
	}
	
	public string GetUserId()
	{
		return NimbleBridge_User_getUserId(this);
	}
	
	public string GetPid()
	{
		return NimbleBridge_User_getPid(this);
	}
	
	public string GetPersonaId()
	{
		return NimbleBridge_User_getPersonaId(this);
	}
	
	public PlayedCurrentGame GetPlayedCurrentGame()
	{
		return NimbleBridge_User_getPlayedCurrentGame(this);
	}
	
	public string GetImageUrl()
	{
		return NimbleBridge_User_getImageUrl(this);
	}
	
	public Dictionary<string,string> GetExtraInfo()
	{
		// The native pointer is converted by MarshalUtility into a string-to-string dictionary.
		return MarshalUtility.ConvertPtrToDictionary(NimbleBridge_User_getExtraInfo(this));
	}
	
	public double GetRefreshTimestamp()
	{
		return NimbleBridge_User_getRefreshTimestamp(this);
	}
}
