/*
 * Gives every event kind an explicit integer, from Undefined at zero through Error at nine.
 */
using UnityEngine;

public enum NimbleBridge_ArubaEventType
{
    Undefined = 0,
    LoadComplete = 1,
    ShowComplete = 2,
    MessageDismissed = 3,
    TrackComplete = 4,
    MessageReady = 5,
    MultipleMessages = 6,

    StoreShowBegin = 7,
    StoreShowComplete = 8,

    Error = 9
}
