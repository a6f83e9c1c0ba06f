/* Stand-in for the native SDK library NimblePlugin, which can't be had outside the game's build.
 * It keeps the live notification listeners, each with the token of its managed callback, and
 * hands every posted notification to each of them through the dispatcher that the managed
 * NimbleBridge_CallbackHelper registers. Posting is the host's part: NimbleStub_postNotification
 * stands in for it, for the example and the tests. */
#include <stdlib.h>

typedef void (*Dispatcher)(void *callbackData, void *id);

typedef struct Listener {
	void *callbackData;
	struct Listener *next;
} Listener;

typedef struct {
	const char *name;
	const char *userData;
} Notification;

static Dispatcher dispatcher;
static Listener *listeners;

void NimbleUnity_setCallbackDispatcher(Dispatcher d) { dispatcher = d; }

Listener *NimbleUnity_NotificationListener_create(void *callbackData)
{
	Listener *listener = malloc(sizeof(Listener));
	listener->callbackData = callbackData;
	listener->next = listeners;
	listeners = listener;
	return listener;
}

void NimbleUnity_NotificationListener_dispose(Listener *listener)
{
	for (Listener **l = &listeners; *l; l = &(*l)->next) {
		if (*l == listener) {
			*l = listener->next;
			break;
		}
	}
	free(listener);
}

/* The notification record is the callback id; its strings stay owned by the poster. */
void NimbleUnity_NotificationCallback_getData(Notification *callback, const char **name, const char **userData)
{
	*name = callback->name;
	*userData = callback->userData;
}

void NimbleStub_postNotification(const char *name, const char *userData)
{
	Notification notification = { name, userData };
	for (Listener *l = listeners, *next; l; l = next) {
		next = l->next;
		dispatcher(l->callbackData, &notification);
	}
}
