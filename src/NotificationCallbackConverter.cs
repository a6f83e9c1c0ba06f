/*
 * Turns a native notification callback into a managed call. Callback reads the notification's name
 * and user-data string pointers from the plugin and converts them to managed strings. It parses
 * the user data as JSON into a dictionary, then passes name, dictionary and the stored listener to
 * the delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SimpleJSON;

internal class NotificationCallbackConverter : NimbleBridge_Callback
{
    [DllImport("NimblePlugin")]
    private static extern void NimbleUnity_NotificationCallback_getData(IntPtr callback, out IntPtr name, out IntPtr userData);

    private NotificationCallback m_callback;
    private NimbleBridge_NotificationListener m_listener;
    
    internal NotificationCallbackConverter(NotificationCallback callback, NimbleBridge_NotificationListener listener) {
        m_callback = callback;
        m_listener = listener;
    }

    public void Callback(IntPtr id) {
        if (m_callback != null) {
            IntPtr namePtr, userDataPtr;
            NimbleUnity_NotificationCallback_getData(id, out namePtr, out userDataPtr);
            
            // A null pointer leaves the matching string empty instead of being marshalled.
            string name = string.Empty;
            string userData = string.Empty;
            if (namePtr != IntPtr.Zero)
            {
                name = Marshal.PtrToStringAuto(namePtr);
            }
            if (userDataPtr != IntPtr.Zero)
            {
                userData = Marshal.PtrToStringAuto(userDataPtr);
            }

            JSONNode userDataJSONNode = JSON.Parse(userData);
            // The parsed root is cast to JSONClass, so the user data is expected to be a JSON
            // object.
            Dictionary<string, object> userDataDictionary = MarshalUtility.ConvertJsonToDictionary((JSONClass)userDataJSONNode);

            m_callback(name, userDataDictionary, m_listener);
        }
    }
}
