/// <summary>
/// Shared by the social connectors; State matches the integers the native library returns.
/// </summary>
public abstract class NimbleBridge_SocialConnectorBase {
	public enum State {
		DISCONNECTED = 0,
		CONNECTED = 1,
	}
}
