using System;
using System.Linq;
using Xunit;

public class FriendsServiceTests
{
	private readonly NimbleBridge_OriginFriendsService m_friends = NimbleBridge_OriginFriendsService.GetComponent();

	/// <summary>
	/// The lambda picks the overload by its callback type; a list method passed as a method group
	/// matches this user-search one.
	/// </summary>
	private static (NimbleBridge_User[] Users, NimbleBridge_Error Error) Answer(Action<NimbleUserSearchCallback> request)
	{
		(NimbleBridge_User[], NimbleBridge_Error) answer = default;
		// If the callback never runs, the default tuple with null users and error comes back.
		request((users, error) => answer = (users, error));
		NimbleBridge_CallbackHelper.Get().Update();
		return answer;
	}

	private static (bool Success, NimbleBridge_Error Error) Answer(Action<NimbleFriendInvitationCallback> request)
	{
		(bool, NimbleBridge_Error) answer = default;
		request((success, error) => answer = (success, error));
		NimbleBridge_CallbackHelper.Get().Update();
		return answer;
	}

	private static string[] Pids(NimbleBridge_User[] users) => users.Select(user => user.GetPid()).ToArray();

	[Fact]
	public void SearchFindsUsersByWholeEmailAndByNamePrefixIgnoringCase()
	{
		NimbleBridge_User[] found = null;
		m_friends.SearchUserByEmail("Alice@Example.com", (users, error) => found = users);
		// Still null after the call, which shows the answer waits in the queue until Update.
		Assert.Null(found);
		NimbleBridge_CallbackHelper.Get().Update();
		Assert.Equal(new[] { "1001" }, Pids(found));

		// Email must match the whole address: a prefix of alice's address finds nobody.
		Assert.Empty(Answer(callback => m_friends.SearchUserByEmail("alice@example", callback)).Users);
		// "AL" matches both display names ignoring case, and the array comparison also fixes the
		// order 1001, 1002.
		var byName = Answer(callback => m_friends.SearchUserByDisplayName("AL", callback));
		Assert.True(byName.Error.IsInvalid);
		Assert.Equal(new[] { "1001", "1002" }, Pids(byName.Users));
	}

	[Fact]
	public void EmptySearchIsAnsweredWithAnErrorAndNoUsers()
	{
		// The callback receives the error, so the test disposes it.
		var answer = Answer(callback => m_friends.SearchUserByDisplayName("", callback));
		Assert.False(answer.Error.IsInvalid);
		Assert.Empty(answer.Users);
		answer.Error.Dispose();
	}

	[Fact]
	public void UserHandsOutItsDetailsAndDisposesWithoutAThrow()
	{
		var user = Answer(callback => m_friends.SearchUserByEmail("albert@example.com", callback)).Users.Single();
		Assert.Equal("u-1002", user.GetUserId());
		Assert.Equal("p-1002", user.GetPersonaId());
		Assert.Equal("Albert", user.GetDisplayName());
		Assert.Equal("gc-1002", user.GetAuthenticatorId());
		Assert.Equal("https://img.example.com/1002.png", user.GetImageUrl());
		Assert.Equal(NimbleBridge_User.PlayedCurrentGame.NOT_PLAYED, user.GetPlayedCurrentGame());
		Assert.Equal("albert@example.com", user.GetExtraInfo()["email"]);
		// The timestamp must lie after 1e9 seconds since the epoch and not in the future.
		Assert.InRange(user.GetRefreshTimestamp(), 1e9, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		user.Dispose();
		Assert.True(user.IsClosed);
	}

	[Fact]
	public void SentInvitationIsListedOnce()
	{
		Assert.True(Answer(callback => m_friends.SendFriendInvitation("1004", "hi", callback)).Success);
		// Inviting the same user again still succeeds with no error, yet 1004 is listed only once.
		var again = Answer(callback => m_friends.SendFriendInvitation("1004", "hi again", callback));
		Assert.True(again.Success);
		Assert.True(again.Error.IsInvalid);
		Assert.Equal(new[] { "1004" }, Pids(Answer(m_friends.ListFriendInvitationsSent).Users));
	}

	[Fact]
	public void InvitationCallsWithoutAMatchingUserOrInvitationFail()
	{
		// Each must fail with an error: 9999 matches no user or invitation, and no received
		// invitation comes from 1001.
		foreach (Action<NimbleFriendInvitationCallback> request in new Action<NimbleFriendInvitationCallback>[] {
			callback => m_friends.SendFriendInvitation("9999", "hi", callback),
			callback => m_friends.AcceptFriendInvitation("9999", callback),
			callback => m_friends.DeclineFriendInvitation("1001", callback) })
		{
			var answer = Answer(request);
			Assert.False(answer.Success);
			Assert.False(answer.Error.IsInvalid);
		}
	}

	[Fact]
	public void AcceptedAndDeclinedInvitationsLeaveTheReceivedList()
	{
		// Accepting 1002 and declining 1003 each remove that invitation from the received list,
		// leaving 1004.
		Assert.Equal(new[] { "1002", "1003", "1004" }, Pids(Answer(m_friends.ListFriendInvitationsReceived).Users));
		Assert.True(Answer(callback => m_friends.AcceptFriendInvitation("1002", callback)).Success);
		Assert.True(Answer(callback => m_friends.DeclineFriendInvitation("1003", callback)).Success);
		Assert.Equal(new[] { "1004" }, Pids(Answer(m_friends.ListFriendInvitationsReceived).Users));
		// Once accepted, 1002's invitation is gone, so a second accept fails.
		Assert.False(Answer(callback => m_friends.AcceptFriendInvitation("1002", callback)).Success);
	}
}
