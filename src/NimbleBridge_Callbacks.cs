/// <summary>
/// Callback signatures: invitation and user search results arrive with an error object, ad display
/// with a click flag, notifications with a name, user data and listener, and connections with their
/// handle.
/// </summary>
public delegate void NimbleFriendInvitationCallback(bool sentSuccessfully, NimbleBridge_Error error);

public delegate void NimbleUserSearchCallback(NimbleBridge_User[] users, NimbleBridge_Error error);

public delegate void ShowCompletedDelegate(bool wasClicked);

public delegate void NotificationCallback(string name, System.Collections.Generic.Dictionary<string, object> userData, NimbleBridge_NotificationListener listener);

public delegate void NetworkConnectionCallback(NimbleBridge_NetworkConnectionHandle connectionHandle);

public delegate void SynergyNetworkConnectionCallback(NimbleBridge_SynergyNetworkConnectionHandle connectionHandle);
