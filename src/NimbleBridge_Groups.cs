// The group types that the callback delegates in NimbleBridge_UnityWrapper name; this version of
// the plug-in has no groups service that hands them out.
public class NimbleBridge_GroupsGroup {
}

public class NimbleBridge_GroupsDetailedGroup {
}

public class NimbleBridge_GroupsGroupUser {
}
