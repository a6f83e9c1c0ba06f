using UnityEngine;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;


// Mark: swift structures

public struct NimbleBridge_GroupCreateParams
{
    public String name;
    public String shortName;
    public String groupType;
    public String password;
    public Dictionary<string, string> Attributes;
};

/// <summary>
/// Each flag is marshalled as a single byte, so the native side must read four one-byte booleans in
/// this order; reordering fields or dropping the attribute changes the layout it sees.
/// </summary>
public struct NimbleBridge_GroupJoinOptions
{
	[MarshalAs(UnmanagedType.U1)]
	public bool isFreeJoin;
	[MarshalAs(UnmanagedType.U1)]
	public bool canInviteToJoin;
	[MarshalAs(UnmanagedType.U1)]
	public bool isPasswordProtected;
	[MarshalAs(UnmanagedType.U1)]
	public bool canUserRequestMembership;
};

public struct NimbleBridge_GroupSearchRequest
{
    /// <summary>
    /// Member order fixes the underlying values 0, 1 and 2; the internal SearchMode enum in the
    /// shared wrapper mirrors the same order, so change both together.
    /// </summary>
    public enum SearchMode
    {
        /**
         * Indicates that the search request should retrieve all groups matching the parameters.
         */
        SHOW_ALL,
        /**
         * Indicates that the search request should retrieve all groups of the specified type that
         * the user can automatically join without requiring approval from an administrator.
         */
        FREE_TO_JOIN_ONLY,
        /**
         * Indicates that the search request should retrieve all groups of the specified type that
         * the user can join. Either directly or potentially with some level of approval.
         */
        INTERACTABLE
    };

    public SearchMode mode;
    public String typeId;
    public String partialName;
};

/// <summary>
/// Join flags here carry no one-byte marshalling attribute, unlike the join options struct, so the
/// two layouts must not be assumed interchangeable.
/// </summary>
public struct NimbleBridge_GroupsGroupDetails
{
    public Int64 creator;
    public Int64 dateCreated;
    public Int64 size;
    public Int64 lastAccessDate;
    public String groupTypeId;
    public Dictionary<string, string> attributes;
    public NimbleBridge_GroupsGroupRole[] roles;
    public bool hasOverridenJoinOptions;
    public bool isFreeJoin;
    public bool canInviteToJoin;
    public bool isPasswordProtected;
    public bool canUserRequestMembership;
    public String shortName;
    public String hashedPassword;
    public String inviteURLKey;
    public String password;
};

public struct NimbleBridge_GroupsGroupRole
{
    public string maxICanBan;
    public string maxICanKick;
    public string maxICanPromote;
    public string maxICanDemote;
    public string name;
    public string[] activities;
    public bool obsoleted;
};

/// <summary>
/// Values are explicit because the native layer reports results as integers; renumbering breaks
/// decoding of existing results.
/// </summary>
public enum NimbleBridge_JoinResult
{
    /**
	 * The join request was successful
	 */
    JOINED = 0,
    /**
     * The join request was pending approval from the group administrator
     */
    PENDING_APPROVAL = 1,
    /**
     * The join request failed
     */
    ERROR = 2
};

/// <summary>
/// Values 0 to 2 are explicit so that native integers map directly; add new kinds only with new
/// numbers.
/// </summary>
public enum NimbleBridge_MessageType
{
    /**
	 * Denotes a chat message.
	 */
    CHAT_MESSAGE = 0,
    /**
     * Denotes a notification message.
     */
    NOTIFICATION_MESSAGE = 1,
    /**
     * Denotes a custom message.
     */
    CUSTOM_MESSAGE = 2
}

public struct NimbleBridge_MessagingBroadcastEvent
{
	public string type;
	public Int64 timestamp;
};

public struct NimbleBridge_MessagingBroadcastMessage
{
	public string broadcastId;
	public string senderId;
	public string status;
	public NimbleBridge_MessagingBroadcastEvent[] events;
	public Int64 created;
	public Int64 updated;
};

/// <summary>
/// Explicit values let channel kinds cross the native boundary as integers.
/// </summary>
public enum NimbleBridge_MessagingChannelType
{
    /**
	 * Denotes a group channel.
	 */
    GROUP = 0,
    /**
     * Denotes an invitations channel.
     */
	INVITE = 1
}


public struct NimbleBridge_MessagingInboxMessage
{
	public string messageId;
	public string senderId;
	public string recipientId;
	public string messageContent;
	public string type;
	public string version;
	public string senderDisplayName;
	/// <summary>
	/// Marshalled as a single signed byte, so any nonzero byte from native code reads as true.
	/// </summary>
	[MarshalAs(UnmanagedType.I1)]
	public bool read;
};

/// <summary>
/// Numbering is explicit so native notification codes map directly; keep existing values when
/// adding kinds.
/// </summary>
public enum NimbleBridge_NotificationType
{
    /**
	 * Denotes a user connected notification.
	 */
    USER_CONNECTED = 0,
    /**
     * Denotes a user disconnected notification.
     */
    USER_DISCONNECTED = 1,
    /**
     * Denotes a user joined notification.
     */
    USER_JOINED = 2,
    /**
     * Denotes a user kicked notification.
     */
    USER_KICKED = 3,
    /**
     * Denotes a user left notification.
     */
    USER_LEFT = 4
}

public interface NimbleBridge_MessagingNotificationListener
{
	void OnConnectionError(NimbleBridge_Error error);
    void OnDisconnect(NimbleBridge_MessagingService.DisconnectionReason reason);
};

// Mark: Marshal structs

public struct NimbleBridge_MessagingBroadcastEventArray
{
    public int Size;
    public IntPtr Events;
}

/// <summary>
/// Size counts elements at the native pointer. Pass the same struct to the matching dispose call
/// once its elements have been read, and read nothing through the pointer afterwards.
/// </summary>
internal struct NimbleBridge_MessagingBroadcastMessageArray
{
    public int Size;
    public IntPtr Messages;

    /// <summary>
    /// Binds by exported symbol name from the NimbleCInterface library, so the method name must
    /// match the native export exactly.
    /// </summary>
    [DllImport("NimbleCInterface")]
    internal static extern void NimbleBridge_MessagingBroadcastMessageArray_Dispose(NimbleBridge_MessagingBroadcastMessageArray messages);
}

internal struct NimbleBridge_MessagingChannelArray
{
    public int Size;
    public IntPtr Channels;

    [DllImport("NimbleCInterface")]
    internal static extern void NimbleBridge_MessagingChannelArray_Dispose(NimbleBridge_MessagingChannelArray channels);
}

internal struct NimbleBridge_MessagingInboxMessageArray
{
    public int Size;
    public IntPtr Messages;

    [DllImport("NimbleCInterface")]
    internal static extern void NimbleBridge_MessagingInboxMessageArray_Dispose(NimbleBridge_MessagingInboxMessageArray messages);
}

/// <summary>
/// Persona buffers follow the same rule: copy out all Size entries first, then dispose once.
/// </summary>
internal struct NimbleBridge_NexusPersonaArray
{
    public int Size;
    public IntPtr Personas;

    [DllImport("NimbleCInterface")]
    internal static extern void NimbleBridge_NexusPersonaArray_Dispose(NimbleBridge_NexusPersonaArray personas);
}

/// <summary>
/// Fields are lowercase here, unlike the capitalised array structs above; keep whatever spelling
/// callers use.
/// </summary>
public struct NimbleBridge_GroupsGroupRoleArray
{
	public int size;
	public System.IntPtr roles;
};

internal struct NimbleBridge_GroupsGroupUserArray
{
	public int size;
	public System.IntPtr users;
};

public struct NimbleBridge_NexusPersona
{
	public string personaId;
	public string pidId;
	public string name;
	public string displayName;
	public string namespaceName;
	public bool isVisible;
	public string status;
	public string statusReasonCode;
	public string privacyLevel;
	public string dateCreated;
	public string lastAuthenticated;
};
