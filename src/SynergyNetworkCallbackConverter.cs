/*
 * Adapts a native callback into a managed SynergyNetworkConnectionCallback: Callback fetches the
 * connection handle for the given id from the plugin and passes the delegate a
 * NimbleBridge_SynergyNetworkConnectionHandle wrapping it.
 */
using System;
using System.Runtime.InteropServices;

internal class SynergyNetworkCallbackConverter : NimbleBridge_Callback
{
    [DllImport("NimblePlugin")]
    private static extern void NimbleUnity_SynergyNetworkConnectionCallback_getData(IntPtr callback, out IntPtr connectionHandle);

    internal SynergyNetworkConnectionCallback m_callback;

    internal SynergyNetworkCallbackConverter(SynergyNetworkConnectionCallback callback) {
        m_callback = callback;
    }

    public void Callback(IntPtr id) {
        // A null delegate skips the native lookup entirely, so nothing is fetched or wrapped.
        if (m_callback != null) {
            IntPtr connectionHandle;
            NimbleUnity_SynergyNetworkConnectionCallback_getData(id, out connectionHandle);
            m_callback(new NimbleBridge_SynergyNetworkConnectionHandle(connectionHandle));
        }
    }
}
