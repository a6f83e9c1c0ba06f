/* Stand-in for the native SDK library NimbleCInterface, which can't be had outside the game's
 * build: Facebook and Game Center connectors that keep their state here, a friends service that
 * answers from a user directory file (stubs/users.tsv, or the file NIMBLE_USERS_FILE names),
 * its users and errors, and the friends refresh scopes. It keeps to the native contract of
 * the managed side: strings handed out are malloc'd copies, string arrays end in NULL, and
 * callbacks run before the call returns. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

static char *copy(const char *s) { return s ? strdup(s) : NULL; }

static char **copyStringArray(char *const *strings, int count)
{
	char **result = calloc(count + 1, sizeof(char *));
	for (int i = 0; i < count; i++)
		result[i] = copy(strings[i]);
	return result;
}

void NimbleBridge_FriendsList_deleteStringArray(char **array)
{
	if (!array)
		return;
	for (char **s = array; *s; s++)
		free(*s);
	free(array);
}

/* Social connectors: a non-empty token connects and keeps the given values, keyed by name. */
enum { DISCONNECTED = 0, CONNECTED = 1, MAX_PARAMETERS = 7 };

typedef struct {
	int state;
	int count;
	char *keysAndValues[2 * MAX_PARAMETERS];
} Connector;

static Connector facebook, gameCenter;

static void disconnect(Connector *c)
{
	for (int i = 0; i < 2 * c->count; i++)
		free(c->keysAndValues[i]);
	c->count = 0;
	c->state = DISCONNECTED;
}

static void connect(Connector *c, const char *const *names, const char *const *values, int n)
{
	if (!values[0] || !*values[0])
		return;
	disconnect(c);
	for (int i = 0; i < n; i++) {
		if (values[i]) {
			c->keysAndValues[2 * c->count] = copy(names[i]);
			c->keysAndValues[2 * c->count + 1] = copy(values[i]);
			c->count++;
		}
	}
	c->state = CONNECTED;
}

void NimbleBridge_FacebookConnect(const char *fbToken, const char *registrationSource, const char *authenticationSource)
{
	const char *names[] = { "fbToken", "registrationSource", "authenticationSource" };
	const char *values[] = { fbToken, registrationSource, authenticationSource };
	connect(&facebook, names, values, 3);
}

void NimbleBridge_FacebookDisconnect(void) { disconnect(&facebook); }
int NimbleBridge_FacebookGetState(void) { return facebook.state; }
char **NimbleBridge_FacebookGetParameters(void) { return copyStringArray(facebook.keysAndValues, 2 * facebook.count); }

void NimbleBridge_GameCenterConnect(const char *gcPid, const char *salt, const char *signature, const char *timestamp,
	const char *publicKeyUrl, const char *registrationSource, const char *authenticationSource)
{
	const char *names[] = { "gcPid", "salt", "signature", "timestamp", "publicKeyUrl", "registrationSource", "authenticationSource" };
	const char *values[] = { gcPid, salt, signature, timestamp, publicKeyUrl, registrationSource, authenticationSource };
	connect(&gameCenter, names, values, 7);
}

void NimbleBridge_GameCenterDisconnect(void) { disconnect(&gameCenter); }
int NimbleBridge_GameCenterGetState(void) { return gameCenter.state; }
char **NimbleBridge_GameCenterGetParameters(void) { return copyStringArray(gameCenter.keysAndValues, 2 * gameCenter.count); }

/* Errors and users handed to C# belong to it until it disposes them. */
typedef struct { char *message; } Error;

static Error *newError(const char *message)
{
	Error *e = malloc(sizeof(Error));
	e->message = copy(message);
	return e;
}

void NimbleBridge_Error_dispose(Error *e)
{
	free(e->message);
	free(e);
}

enum { PID, USER_ID, PERSONA_ID, DISPLAY_NAME, AUTHENTICATOR_ID, EMAIL, IMAGE_URL, PLAYED, INVITED_ME, FIELDS };

typedef struct {
	char *fields[FIELDS];
	int sent;
	int invitedMe;
} DirectoryEntry;

typedef struct {
	char *fields[FIELDS];
	double refreshTimestamp;
} User;

static DirectoryEntry *directory;
static int directorySize = -1;
static double directoryReadAt;

static void readDirectory(void)
{
	if (directorySize >= 0)
		return;
	directorySize = 0;
	directoryReadAt = (double)time(NULL);
	const char *path = getenv("NIMBLE_USERS_FILE");
	FILE *file = fopen(path ? path : USERS_FILE, "r");
	if (!file)
		return;
	char line[2048];
	while (fgets(line, sizeof line, file)) {
		line[strcspn(line, "\r\n")] = '\0';
		if (!*line)
			continue;
		directory = realloc(directory, (directorySize + 1) * sizeof(DirectoryEntry));
		DirectoryEntry *entry = &directory[directorySize++];
		char *field = line;
		for (int i = 0; i < FIELDS; i++) {
			char *tab = field ? strchr(field, '\t') : NULL;
			if (tab)
				*tab = '\0';
			entry->fields[i] = strdup(field ? field : "");
			field = tab ? tab + 1 : NULL;
		}
		entry->sent = 0;
		entry->invitedMe = strcmp(entry->fields[INVITED_ME], "1") == 0;
	}
	fclose(file);
}

static DirectoryEntry *findByPid(const char *pid)
{
	readDirectory();
	for (int i = 0; pid && i < directorySize; i++)
		if (strcmp(directory[i].fields[PID], pid) == 0)
			return &directory[i];
	return NULL;
}

void NimbleBridge_User_dispose(User *u)
{
	for (int i = 0; i < FIELDS; i++)
		free(u->fields[i]);
	free(u);
}

char *NimbleBridge_User_getDisplayName(User *u) { return copy(u->fields[DISPLAY_NAME]); }
char *NimbleBridge_User_getAuthenticatorId(User *u) { return copy(u->fields[AUTHENTICATOR_ID]); }
char *NimbleBridge_User_getUserId(User *u) { return copy(u->fields[USER_ID]); }
char *NimbleBridge_User_getPid(User *u) { return copy(u->fields[PID]); }
char *NimbleBridge_User_getPersonaId(User *u) { return copy(u->fields[PERSONA_ID]); }
int NimbleBridge_User_getPlayedCurrentGame(User *u) { return atoi(u->fields[PLAYED]); }
char *NimbleBridge_User_getImageUrl(User *u) { return copy(u->fields[IMAGE_URL]); }
double NimbleBridge_User_getRefreshTimestamp(User *u) { return u->refreshTimestamp; }

char **NimbleBridge_User_getExtraInfo(User *u)
{
	char *extraInfo[] = { "email", u->fields[EMAIL] };
	return copyStringArray(extraInfo, 2);
}

/* Friends service. The users array is NULL-terminated and freed here once the callback returns. */
typedef void (*UserSearchCallback)(User **users, Error *error, void *callbackData);
typedef void (*FriendInvitationCallback)(int sentSuccessfully, Error *error, void *callbackData);

typedef int (*Match)(const DirectoryEntry *entry, const char *query);

static int matchesEmail(const DirectoryEntry *e, const char *email) { return strcasecmp(e->fields[EMAIL], email) == 0; }
static int matchesNamePrefix(const DirectoryEntry *e, const char *prefix) { return strncasecmp(e->fields[DISPLAY_NAME], prefix, strlen(prefix)) == 0; }
static int isSent(const DirectoryEntry *e, const char *unused) { return e->sent; }
static int invitedMe(const DirectoryEntry *e, const char *unused) { return e->invitedMe; }

static void answerUsers(Match match, const char *query, UserSearchCallback callback, void *callbackData)
{
	readDirectory();
	User **users = calloc(directorySize + 1, sizeof(User *));
	int count = 0;
	for (int i = 0; i < directorySize; i++) {
		if (match(&directory[i], query)) {
			User *u = malloc(sizeof(User));
			for (int f = 0; f < FIELDS; f++)
				u->fields[f] = copy(directory[i].fields[f]);
			u->refreshTimestamp = directoryReadAt;
			users[count++] = u;
		}
	}
	callback(users, NULL, callbackData);
	free(users);
}

static void search(Match match, const char *query, UserSearchCallback callback, void *callbackData)
{
	if (!query || !*query) {
		User *none[] = { NULL };
		callback(none, newError("The search text is empty."), callbackData);
		return;
	}
	answerUsers(match, query, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_searchUserByEmail(const char *email, UserSearchCallback callback, void *callbackData)
{
	search(matchesEmail, email, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_searchUserByDisplayName(const char *namePrefix, UserSearchCallback callback, void *callbackData)
{
	search(matchesNamePrefix, namePrefix, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_listFriendInvitationsSent(UserSearchCallback callback, void *callbackData)
{
	answerUsers(isSent, NULL, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_listFriendInvitationsReceived(UserSearchCallback callback, void *callbackData)
{
	answerUsers(invitedMe, NULL, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_sendFriendInvitation(const char *pid, const char *comment, FriendInvitationCallback callback, void *callbackData)
{
	DirectoryEntry *entry = findByPid(pid);
	if (!entry) {
		callback(0, newError("No user has this pid."), callbackData);
		return;
	}
	entry->sent = 1;
	callback(1, NULL, callbackData);
}

static void answerInvitation(const char *pid, FriendInvitationCallback callback, void *callbackData)
{
	DirectoryEntry *entry = findByPid(pid);
	if (!entry || !entry->invitedMe) {
		callback(0, newError("No invitation was received from this pid."), callbackData);
		return;
	}
	entry->invitedMe = 0;
	callback(1, NULL, callbackData);
}

void NimbleBridge_OriginFriendsService_acceptFriendInvitation(const char *pid, FriendInvitationCallback callback, void *callbackData)
{
	answerInvitation(pid, callback, callbackData);
}

void NimbleBridge_OriginFriendsService_declineFriendInvitation(const char *pid, FriendInvitationCallback callback, void *callbackData)
{
	answerInvitation(pid, callback, callbackData);
}

/* Friends refresh scopes keep copies of their ids and hand back fresh copies. */
typedef struct { char **ids; int count; } Scope;

static Scope *newScope(char **ids)
{
	Scope *scope = malloc(sizeof(Scope));
	for (scope->count = 0; ids[scope->count]; scope->count++)
		;
	scope->ids = copyStringArray(ids, scope->count);
	return scope;
}

Scope *NimbleBridge_FriendsRefreshIdentityInfo_FriendsRefreshIdentityInfo(char **userIds) { return newScope(userIds); }
Scope *NimbleBridge_FriendsRefreshImageUrl_FriendsRefreshImageUrl(char **userIds) { return newScope(userIds); }
char **NimbleBridge_FriendsRefreshIdentityInfo_getTargetedFriendIds(Scope *s) { return copyStringArray(s->ids, s->count); }
char **NimbleBridge_FriendsRefreshImageUrl_getTargetedFriendIds(Scope *s) { return copyStringArray(s->ids, s->count); }

void NimbleBridge_FriendsRefreshScope_dispose(Scope *s)
{
	NimbleBridge_FriendsList_deleteStringArray(s->ids);
	free(s);
}
