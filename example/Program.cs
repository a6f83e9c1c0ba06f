// Does the game's part against the plug-in and the native stand-ins: each request, then the
// helper's Update() as the game's frame would call it, then what came back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

// Getting the helper creates its single instance, whose constructor registers the managed
// dispatcher with the native plugin; each answer below waits in its queue until Update.
var helper = NimbleBridge_CallbackHelper.Get();

// Formats a parameter dictionary as {key=value, ...} in enumeration order; an empty dictionary
// prints {}.
string Show(Dictionary<string, string> parameters) =>
	"{" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}";

// The callback owns the users and the error it is handed, so each user is disposed after printing
// and the error after the loop.
void PrintUsers(string title, NimbleBridge_User[] users, NimbleBridge_Error error)
{
	// No error is a zero handle, which reads as IsInvalid, so IsInvalid here means success.
	Console.WriteLine($"{title}: {users.Length} user(s), error: {(error.IsInvalid ? "none" : "yes")}");
	foreach (var user in users)
	{
		// The refresh timestamp is seconds since the Unix epoch; it is cast to long and printed in
		// universal sortable form.
		Console.WriteLine($"  pid={user.GetPid()} userId={user.GetUserId()} personaId={user.GetPersonaId()} " +
			$"displayName={user.GetDisplayName()} authenticatorId={user.GetAuthenticatorId()} " +
			$"played={user.GetPlayedCurrentGame()} imageUrl={user.GetImageUrl()} " +
			$"extraInfo={Show(user.GetExtraInfo())} refreshed={DateTimeOffset.FromUnixTimeSeconds((long)user.GetRefreshTimestamp()):u}");
		user.Dispose();
	}
	error.Dispose();
}

// Builds a fresh invitation callback that keeps its title, so each request below prints under its
// own label.
NimbleFriendInvitationCallback PrintInvitation(string title) => (success, error) =>
{
	Console.WriteLine($"{title}: success={success}, error: {(error.IsInvalid ? "none" : "yes")}");
	error.Dispose();
};

Console.WriteLine("== Facebook sign-in");
var facebook = NimbleBridge_FacebookConnectorService.GetComponent();
// The null third argument is left out of the parameters, which hold fbToken and
// registrationSource.
facebook.Connect("fb-token-123", "example", null);
Console.WriteLine($"connected: {facebook.GetState()} {Show(facebook.GetParameters())}");
facebook.Disconnect();
Console.WriteLine($"after disconnect: {facebook.GetState()} {Show(facebook.GetParameters())}");

Console.WriteLine("== Game Center sign-in");
var gameCenter = NimbleBridge_GameCenterConnectorService.GetComponent();
gameCenter.Connect("G:1234", "c2FsdA==", "c2lnbmF0dXJl", "1765700000", "https://gc.example.com/key.cer");
Console.WriteLine($"connected: {gameCenter.GetState()} {Show(gameCenter.GetParameters())}");
gameCenter.Disconnect();
Console.WriteLine($"after disconnect: {gameCenter.GetState()} {Show(gameCenter.GetParameters())}");

Console.WriteLine("== user search and user details");
var friends = NimbleBridge_OriginFriendsService.GetComponent();
// The answer is queued rather than delivered, so it prints only when the following Update runs.
friends.SearchUserByEmail("ALICE@example.com", (users, error) => PrintUsers("by email ALICE@example.com", users, error));
helper.Update();
friends.SearchUserByDisplayName("al", (users, error) => PrintUsers("by name prefix \"al\"", users, error));
helper.Update();
// An empty name is answered with an error and no users, so this prints 0 user(s) and error: yes.
friends.SearchUserByDisplayName("", (users, error) => PrintUsers("by empty name (a harmless mistake)", users, error));
helper.Update();

Console.WriteLine("== friend invitations");
friends.SendFriendInvitation("1005", "Fancy a game?", PrintInvitation("send to 1005"));
helper.Update();
// The lists are printed before and after accepting 1002 and declining 1003, so the second received
// list no longer has them.
friends.ListFriendInvitationsSent((users, error) => PrintUsers("sent before", users, error));
helper.Update();
friends.ListFriendInvitationsReceived((users, error) => PrintUsers("received before", users, error));
helper.Update();
friends.AcceptFriendInvitation("1002", PrintInvitation("accept 1002"));
helper.Update();
friends.DeclineFriendInvitation("1003", PrintInvitation("decline 1003"));
helper.Update();
friends.ListFriendInvitationsSent((users, error) => PrintUsers("sent after", users, error));
helper.Update();
friends.ListFriendInvitationsReceived((users, error) => PrintUsers("received after", users, error));
helper.Update();

Console.WriteLine("== friend refresh scopes");
// Disposing each scope at the end of its using frees its native handle; the ids read back are
// those passed in.
using (var identity = new NimbleBridge_FriendsRefreshIdentityInfo(new[] { "1001", "1004" }))
	Console.WriteLine("identity info targets: " + string.Join(", ", identity.GetTargetedFriendIds()));
using (var images = new NimbleBridge_FriendsRefreshImageUrl(new[] { "1002" }))
	Console.WriteLine("image url targets: " + string.Join(", ", images.GetTargetedFriendIds()));

Console.WriteLine("== notifications");
// Follows the shapes the user data is converted into: nested dictionaries, List<object> arrays,
// strings, and doubles or booleans through ToString.
string Describe(object value) => value switch
{
	null => "null",
	string s => "\"" + s + "\"",
	Dictionary<string, object> d => "{" + string.Join(", ", d.Select(p => p.Key + ": " + Describe(p.Value))) + "}",
	List<object> l => "[" + string.Join(", ", l.Select(Describe)) + "]",
	_ => value.ToString(),
};
// The callback runs inside PostNotification itself, with no Update; disposing the listener
// unregisters it.
using (var listener = new NimbleBridge_NotificationListener((name, userData, source) =>
	Console.WriteLine($"notification {name}: {Describe(userData)}")))
{
	// The 3 arrives as the double 3.0, and board as its own nested dictionary.
	PostNotification("game.invite", "{\"from\":\"Albert\",\"round\":3,\"ranked\":true,\"words\":[\"QUIZ\",\"JAM\"],\"board\":{\"size\":15}}");
	// Without user data the callback gets an empty dictionary, so this prints {}.
	PostNotification("session.expired", null);
}

// The host's part: the native SDK posts notifications; its stand-in takes them here.
[DllImport("NimblePlugin", EntryPoint = "NimbleStub_postNotification")]
static extern void PostNotification(string name, string userData);
