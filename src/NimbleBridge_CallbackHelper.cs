using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;

/// <summary>
/// Carries managed objects through native code as opaque tokens, queues work for the main thread,
/// and is the one path by which the native plugin reaches a registered NimbleBridge_Callback.
/// </summary>
public class NimbleBridge_CallbackHelper {
	[DllImport("NimblePlugin", EntryPoint="NimbleUnity_setCallbackDispatcher")]
	private static extern void NimbleUnity_setCallbackDispatcher(BridgeCallback dispatcher);
	
	/// <summary>
	/// callbackData is the token of the registered NimbleBridge_Callback; id is handed to it as it is.
	/// </summary>
	private delegate void BridgeCallback(IntPtr callbackData, IntPtr id);
	
	// Kept in a static field so the delegate that native code holds is never collected.
	private static readonly BridgeCallback s_dispatcher = OnCallback;
	private static readonly NimbleBridge_CallbackHelper s_instance = new NimbleBridge_CallbackHelper();
	
	private readonly Queue<Action> m_mainThreadActions = new Queue<Action>();
	
	private NimbleBridge_CallbackHelper()
	{
		NimbleUnity_setCallbackDispatcher(s_dispatcher);
	}
	
	public static NimbleBridge_CallbackHelper Get()
	{
		return s_instance;
	}
	
	[MonoPInvokeCallback(typeof(BridgeCallback))]
	private static void OnCallback(IntPtr callbackData, IntPtr id)
	{
		var callback = (NimbleBridge_Callback) GCHandle.FromIntPtr(callbackData).Target;
		callback.Callback(id);
	}
	
	/// <summary>
	/// The token keeps data alive until GetData takes it back.
	/// </summary>
	public IntPtr MakeCallbackData(object data)
	{
		return GCHandle.ToIntPtr(GCHandle.Alloc(data));
	}
	
	/// <summary>
	/// Returns the data behind a token and frees the token, so each token is read once.
	/// </summary>
	public object GetData(IntPtr callbackData)
	{
		GCHandle handle = GCHandle.FromIntPtr(callbackData);
		object data = handle.Target;
		handle.Free();
		return data;
	}
	
	public void RunOnMainThread(Action action)
	{
		lock(m_mainThreadActions)
		{
			m_mainThreadActions.Enqueue(action);
		}
	}
	
	/// <summary>
	/// The game calls this once a frame on its main thread; it runs everything queued so far.
	/// </summary>
	public void Update()
	{
		while(true)
		{
			Action action;
			lock(m_mainThreadActions)
			{
				if(m_mainThreadActions.Count == 0)
				{
					return;
				}
				action = m_mainThreadActions.Dequeue();
			}
			action();
		}
	}
}
