/*
 * Adapts a native callback into a managed NetworkConnectionCallback: Callback asks the plugin for
 * the connection handle behind the given id and passes the delegate a
 * NimbleBridge_NetworkConnectionHandle wrapping it.
 */
using System;
using System.Runtime.InteropServices;

internal class NetworkCallbackConverter : NimbleBridge_Callback
{
    [DllImport("NimblePlugin")]
    private static extern void NimbleUnity_NetworkConnectionCallback_getData(IntPtr callback, out IntPtr connectionHandle);

    internal NetworkConnectionCallback m_callback;

    internal NetworkCallbackConverter(NetworkConnectionCallback callback) {
        m_callback = callback;
    }

    public void Callback(IntPtr id) {
        // With no delegate set, the native data is never fetched and the call does nothing.
        if (m_callback != null) {
            IntPtr connectionHandle;
            NimbleUnity_NetworkConnectionCallback_getData(id, out connectionHandle);
            m_callback(new NimbleBridge_NetworkConnectionHandle(connectionHandle));
        }
    }
}
