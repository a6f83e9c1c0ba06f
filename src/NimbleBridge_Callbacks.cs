public delegate void NimbleFriendInvitationCallback(bool sentSuccessfully, NimbleBridge_Error error);

public delegate void NimbleUserSearchCallback(NimbleBridge_User[] users, NimbleBridge_Error error);

public delegate void ShowCompletedDelegate(bool wasClicked);
