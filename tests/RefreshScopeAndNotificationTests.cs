/*
 * Checks that refresh scopes hand back the friend ids they were built with, and that a posted
 * notification reaches a live listener at once with its JSON user data as a dictionary. A
 * notification posted after the listener is disposed reaches no one.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

public class RefreshScopeAndNotificationTests
{
	// The host's part: the native SDK posts notifications; its stand-in takes them here.
	[DllImport("NimblePlugin", EntryPoint = "NimbleStub_postNotification")]
	private static extern void PostNotification(string name, string userData);

	[Fact]
	public void RefreshScopesHandBackTheirIds()
	{
		using (var identity = new NimbleBridge_FriendsRefreshIdentityInfo(new[] { "1001", "1004" }))
		using (var images = new NimbleBridge_FriendsRefreshImageUrl(new[] { "1002" }))
		{
			Assert.Equal(new[] { "1001", "1004" }, identity.GetTargetedFriendIds());
			Assert.Equal(new[] { "1002" }, images.GetTargetedFriendIds());
			// A second read returns the same ids, so reading leaves the scope unchanged.
			Assert.Equal(new[] { "1002" }, images.GetTargetedFriendIds());
		}
	}

	/// <summary>
	/// Posts once while the listener lives, checking it is passed as the source, then once after
	/// disposing it; callers' Assert.Single shows the second post went unheard.
	/// </summary>
	private static List<(string, Dictionary<string, object>, NimbleBridge_NotificationListener)> Receive(string name, string userData)
	{
		var received = new List<(string, Dictionary<string, object>, NimbleBridge_NotificationListener)>();
		using (var listener = new NimbleBridge_NotificationListener((n, data, source) => received.Add((n, data, source))))
		{
			PostNotification(name, userData);
			Assert.Same(listener, Assert.Single(received).Item3);
		}
		PostNotification(name, userData);
		return received;
	}

	[Fact]
	public void NotificationReachesTheCallbackWithItsUserDataAsADictionary()
	{
		var (name, userData, _) = Assert.Single(Receive("game.invite",
			"{\"from\":\"Albert\",\"round\":3,\"ranked\":true,\"gone\":null,\"words\":[\"QUIZ\",2],\"board\":{\"size\":15}}"));
		Assert.Equal("game.invite", name);
		// JSON numbers arrive as doubles, null as null and arrays as List<object>, so the expected
		// values are written that way.
		Assert.Equal(new Dictionary<string, object> {
			["from"] = "Albert", ["round"] = 3.0, ["ranked"] = true, ["gone"] = null,
			["words"] = new List<object> { "QUIZ", 2.0 },
			["board"] = new Dictionary<string, object> { ["size"] = 15.0 } }, userData);
	}

	[Fact]
	public void NotificationWithoutUserDataArrivesWithAnEmptyDictionary()
	{
		var (name, userData, _) = Assert.Single(Receive("session.expired", null));
		Assert.Equal("session.expired", name);
		// Null user data is converted to an empty dictionary, not null.
		Assert.Empty(userData);
	}
}
