/*
 * Checks that the Facebook and Game Center connectors report CONNECTED with their sign-in values
 * after Connect, and DISCONNECTED with no values after Disconnect. Null optional arguments are
 * left out of the parameters. An empty token leaves the state DISCONNECTED, and a null token keeps
 * an existing connection's values.
 */
using System.Collections.Generic;
using Xunit;

// The native stand-ins keep their state for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SocialConnectorTests
{
	[Fact]
	public void FacebookConnectKeepsItsValuesUntilDisconnect()
	{
		var facebook = NimbleBridge_FacebookConnectorService.GetComponent();
		facebook.Connect("fb-token", "signup", null);
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.CONNECTED, facebook.GetState());
		// The null third argument does not appear among the parameters.
		Assert.Equal(new Dictionary<string, string> { ["fbToken"] = "fb-token", ["registrationSource"] = "signup" }, facebook.GetParameters());
		facebook.Disconnect();
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.DISCONNECTED, facebook.GetState());
		Assert.Empty(facebook.GetParameters());
	}

	[Fact]
	public void GameCenterConnectKeepsItsValuesUntilDisconnect()
	{
		var gameCenter = NimbleBridge_GameCenterConnectorService.GetComponent();
		// The sixth argument is null and is missing from the expected keys; the seventh appears as
		// authenticationSource.
		gameCenter.Connect("G:1", "salt", "signature", "100", "https://key", null, "login");
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.CONNECTED, gameCenter.GetState());
		Assert.Equal(new Dictionary<string, string> {
			["gcPid"] = "G:1", ["salt"] = "salt", ["signature"] = "signature", ["timestamp"] = "100",
			["publicKeyUrl"] = "https://key", ["authenticationSource"] = "login" }, gameCenter.GetParameters());
		gameCenter.Disconnect();
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.DISCONNECTED, gameCenter.GetState());
		Assert.Empty(gameCenter.GetParameters());
	}

	[Fact]
	public void EmptyTokenIsRefusedAndLeavesTheConnectionAsItWas()
	{
		var facebook = NimbleBridge_FacebookConnectorService.GetComponent();
		// Connect takes a single token here, so its other arguments are optional.
		facebook.Connect("");
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.DISCONNECTED, facebook.GetState());
		facebook.Connect("fb-token");
		// A null token is refused too, so fb-token stays connected; the final Disconnect leaves
		// the shared state clean.
		facebook.Connect(null);
		Assert.Equal(NimbleBridge_SocialConnectorBase.State.CONNECTED, facebook.GetState());
		Assert.Equal("fb-token", facebook.GetParameters()["fbToken"]);
		facebook.Disconnect();
	}
}
