// The messaging types that the listener interfaces name; this version of the plug-in has no
// messaging service that hands them out.
public class NimbleBridge_MessagingChannel {
}

public class NimbleBridge_MessagingMessage {
}

public class NimbleBridge_MessagingService {
	public enum DisconnectionReason {
	}
}
