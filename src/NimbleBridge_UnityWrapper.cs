/*
 * Declares the callback shapes the bridge uses: delegates that pair each result with a
 * NimbleBridge_Error, an id-based internal callback, a listener for incoming channel messages, and
 * a top-level search-mode enum.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;

internal interface NimbleBridge_Callback {
    /// <summary>
    /// Takes a pointer-sized id rather than a managed object, so implementers receive only the
    /// IntPtr.
    /// </summary>
    void Callback(IntPtr id);
};

public delegate void GenericCallback(NimbleBridge_Error error);
public delegate void GroupCreationCallback(NimbleBridge_GroupsGroup group, NimbleBridge_Error error);
public delegate void GroupDetailsCallback(NimbleBridge_GroupsDetailedGroup group, NimbleBridge_Error error);
public delegate void GroupJoinCallback(NimbleBridge_GroupsGroup group, string userId, NimbleBridge_JoinResult result, NimbleBridge_Error error);
public delegate void GroupJoinOptionsCallback(NimbleBridge_GroupsGroup group, NimbleBridge_GroupJoinOptions joinOptions, NimbleBridge_Error error);
/// <summary>
/// Passes startIndex and count with the groups array, so a handler can tell which slice of a
/// listing arrived.
/// </summary>
public delegate void GroupListCallback(int startIndex, int count, NimbleBridge_GroupsGroup[] groups, NimbleBridge_Error error);
public delegate void GroupUserCallback(NimbleBridge_GroupsGroup group, string userId, NimbleBridge_Error error);
public delegate void GroupUserListCallback(NimbleBridge_GroupsGroup group, int startIndex, int count, NimbleBridge_GroupsGroupUser[] users, NimbleBridge_Error error);
public delegate void InboxCallback(NimbleBridge_Error error);
public interface NimbleBridge_MessagingChannelListener
{
    void OnMessageReceived(NimbleBridge_MessagingChannel channel, NimbleBridge_MessagingMessage message);
}

/// <summary>
/// Has the same three values in the same order as NimbleBridge_GroupSearchRequest.SearchMode, so
/// both number them 0, 1 and 2.
/// </summary>
internal enum SearchMode
{
	SHOW_ALL,
	FREE_TO_JOIN_ONLY,
	INTERACTABLE
};
