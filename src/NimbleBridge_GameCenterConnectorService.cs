/*
 * Wraps the native Game Center connect, disconnect, state and parameter functions. The sign-in
 * material (player id, salt, signature, timestamp, public key URL) and two optional source strings
 * are passed through unchanged to a single native call. The class declares no fields, and each
 * instance from GetComponent simply forwards to the same native functions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class NimbleBridge_GameCenterConnectorService : NimbleBridge_SocialConnectorBase {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_GameCenterConnect")]
	private static extern void NimbleBridge_GameCenterConnect(string gcPid, string salt, string signature, string timestamp, string publicKeyUrl, string registrationSource, string authenticationSource);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_GameCenterDisconnect")]
	private static extern void NimbleBridge_GameCenterDisconnect();
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_GameCenterGetState")]
	private static extern int NimbleBridge_GameCenterGetState();
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_GameCenterGetParameters")]
	private static extern IntPtr NimbleBridge_GameCenterGetParameters();
	
	
	/// <summary>
	/// Private, so GetComponent is the only way to create an instance.
	/// </summary>
	private NimbleBridge_GameCenterConnectorService()
	{
	}
	
	public static NimbleBridge_GameCenterConnectorService GetComponent()
	{
		return new NimbleBridge_GameCenterConnectorService();
	}
	
	public void Connect(string gcPid, string salt, string signature, string timestamp, string publicKeyUrl)
	{
		// The five-argument form fills both source strings with null.
		Connect(gcPid, salt, signature, timestamp, publicKeyUrl, null, null);
	}
	
	public void Connect(string gcPid, string salt, string signature, string timestamp, string publicKeyUrl, string registrationSource, string authenticationSource)
	{
		NimbleBridge_GameCenterConnect(gcPid, salt, signature, timestamp, publicKeyUrl, registrationSource, authenticationSource);
	}
	
	public void Disconnect()
	{
		NimbleBridge_GameCenterDisconnect();
	}
	
	public State GetState()
	{
		// The native int is cast unchecked to State, so an unknown code is kept as its raw number.
		return (State)NimbleBridge_GameCenterGetState();
	}
	
	public Dictionary<string,string> GetParameters()
	{
		// The native pointer is handed to MarshalUtility, which turns it into the returned
		// dictionary.
		return MarshalUtility.ConvertPtrToDictionary(NimbleBridge_GameCenterGetParameters());
	}
}
