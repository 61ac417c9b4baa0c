/* Stand-in for the native LE engine compiled into the C++/CLI LEAdaptor (023), which can't be had: the PeerManager
 * calls and buffers that LEAdaptor's Module1 externs reach, over the engine of the p2pcontrolleradapter stand-in
 * (../p2pcontrolleradapter/peerlink.c). Status changes go back through MCallBack to Module1.RaiseStatusChange. */
#include "../p2pcontrolleradapter/peerlink.h"
#include <stdlib.h>
#include <string.h>

typedef void (*raise_fn)(void *callBack, uint32_t eventType, uint32_t eventID, uint32_t peerID);

static raise_fn raiseStatusChange;

/* The managed side hands in Module1.RaiseStatusChange once, when it constructs an MCallBack. */
void SetRaiseStatusChange(raise_fn fn) { raiseStatusChange = fn; }

static void raise_status(void *callBack, uint32_t eventType, uint32_t eventID, uint32_t peerID)
{
    if (raiseStatusChange != NULL && callBack != NULL)
        raiseStatusChange(callBack, eventType, eventID, peerID);
}

void *new(uint32_t size) { return calloc(1, size); }
void delete(void *pointer) { free(pointer); }

/* A buffer remembers its size, so that the engine knows the length of a key handed in. */
void *AllocBuffer(uint32_t size)
{
    uint32_t *p = calloc(1, size + 8);
    if (p == NULL)
        return NULL;
    p[0] = size;
    return (uint8_t *)p + 8;
}

void FreeBuffer(void *pointer)
{
    if (pointer != NULL)
        free((uint8_t *)pointer - 8);
}

/* The PeerManager block that the caller allocates holds a pointer to the engine. */
void *CreatePeerManager(void *manager, void *feedBack)
{
    pl_engine *e = malloc(sizeof(pl_engine));
    pl_create(e);
    e->status = raise_status;
    e->context = feedBack;
    *(pl_engine **)manager = e;
    return manager;
}

void DestroyPeerManager(void *manager)
{
    pl_engine *e = *(pl_engine **)manager;
    if (e == NULL)
        return;
    pl_stop(e);
    free(e);
    *(pl_engine **)manager = NULL;
}

int PeerInitPeer(void *manager, uint8_t localType, uint32_t localID, uint16_t localPort, uint32_t remoteIPAddress,
                 uint16_t remotePort, uint16_t systemID, uint8_t authSupport, uint8_t *authKey, uint8_t altUDPTransport,
                 uint8_t voiceSupport, uint8_t dataSupport, uint8_t slaveSupport, uint8_t masterSupport,
                 uint8_t consoleAppSupport, uint8_t monitorSupport, uint8_t csbkSupport, uint8_t remoteProgramSupport,
                 uint8_t stateStatus, uint8_t signalingMode, uint8_t slot1Config, uint8_t slot2Config)
{
    uint8_t mode = (slot2Config & 3) | (slot1Config & 3) << 2 | (signalingMode & 3) << 4 | (stateStatus & 3) << 6;
    uint32_t services = (localType == 1 ? 0x01 : 0) | (voiceSupport ? 0x04 : 0) | (dataSupport ? 0x08 : 0) |
                        (authSupport ? 0x10 : 0) | (slaveSupport ? 0x20 : 0) | (masterSupport ? 0x40 : 0);
    int keyLen = authSupport && authKey != NULL ? (int)*(uint32_t *)(authKey - 8) : 0;
    (void)systemID; (void)altUDPTransport; (void)consoleAppSupport; (void)monitorSupport; (void)csbkSupport;
    (void)remoteProgramSupport;
    return pl_init(*(pl_engine **)manager, localID, localPort, remoteIPAddress, remotePort, keyLen ? authKey : NULL,
                   keyLen, mode, services, 0);
}

int PeerStartLinkEstablishment(void *manager) { return pl_start(*(pl_engine **)manager); }
int PeerStopLinkEstablishment(void *manager) { return pl_stop(*(pl_engine **)manager); }
int PeerSendDeregistrationToAll(void *manager) { return pl_deregister(*(pl_engine **)manager, 0); }
