/*
 * Wraps the native Facebook connect, disconnect, state and parameter functions of NimbleCInterface
 * behind instance methods. Each method forwards straight to one native call, and the class
 * declares no fields, so every instance from GetComponent behaves the same.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class NimbleBridge_FacebookConnectorService : NimbleBridge_SocialConnectorBase {
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FacebookConnect")]
	private static extern void NimbleBridge_FacebookConnect(string fbToken, string registrationSource, string authenticationSource);
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FacebookDisconnect")]
	private static extern void NimbleBridge_FacebookDisconnect();
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FacebookGetState")]
	private static extern int NimbleBridge_FacebookGetState();
	[DllImport("NimbleCInterface", EntryPoint="NimbleBridge_FacebookGetParameters")]
	private static extern IntPtr NimbleBridge_FacebookGetParameters();
	
	
	/// <summary>
	/// Private, so callers obtain instances only through GetComponent, which builds a fresh one
	/// each time.
	/// </summary>
	private NimbleBridge_FacebookConnectorService()
	{
	}
	
	public static NimbleBridge_FacebookConnectorService GetComponent()
	{
		return new NimbleBridge_FacebookConnectorService();
	}
	
	public void Connect(string fbToken)
	{
		// Both sources go to the native call as null.
		Connect(fbToken, null, null);
	}
	
	public void Connect(string fbToken, string registrationSource, string authenticationSource)
	{
		NimbleBridge_FacebookConnect(fbToken, registrationSource, authenticationSource);
	}
	
	public void Disconnect()
	{
		NimbleBridge_FacebookDisconnect();
	}
	
	public State GetState()
	{
		// The cast from int to State is not checked, so a native value with no matching member
		// still comes back as that raw number.
		return (State)NimbleBridge_FacebookGetState();
	}
	
	public Dictionary<string,string> GetParameters()
	{
		return MarshalUtility.ConvertPtrToDictionary(NimbleBridge_FacebookGetParameters());
	}
}
