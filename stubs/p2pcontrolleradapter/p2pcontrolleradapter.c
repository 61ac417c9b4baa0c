/* Stand-in for p2pcontrolleradapter.dll, the native adapter that 027 P2PController P/Invokes (it can't be had):
 * the exports 027 calls, over one LE engine (peerlink.c) whose peers are other instances linked over loopback UDP. */
#include "peerlink.h"
#include <stdlib.h>
#include <string.h>

typedef void (*link_status_fn)(uint32_t eventType, uint32_t eventID, uint32_t peerID);

static pl_engine engine;
static int osalRunning, opened;
static link_status_fn listener;

static void raise_status(void *context, uint32_t eventType, uint32_t eventID, uint32_t peerID)
{
    link_status_fn fn = listener;
    (void)context;
    if (fn != NULL)
        fn(eventType, eventID, peerID);
}

int StartOSALMainThread(void)
{
    if (!osalRunning)
        pl_create(&engine);
    osalRunning = 1;
    return 1;
}

int StopOSALMainThread(void)
{
    int was = osalRunning;
    if (opened)
        pl_stop(&engine);
    opened = osalRunning = 0;
    return was;
}

/* authKey: 20 bytes, or NULL when the link is not authenticated; timeout in tenths of a second. */
uint32_t Open(uint32_t localPeerID, uint32_t localPeerPortNumber, uint32_t remoteIntermAddress, uint32_t remoteIntermPort,
              const uint8_t *authKey, uint32_t timeout, int systemType)
{
    uint32_t result;
    (void)systemType;
    if (!osalRunning || opened)
        return PL_ERR_STATE;
    result = pl_init(&engine, localPeerID, (uint16_t)localPeerPortNumber, remoteIntermAddress, (uint16_t)remoteIntermPort,
                     authKey, authKey ? PL_KEY_LEN : 0, 0, 0x04 | 0x08 | (authKey ? 0x10 : 0), timeout * 100);
    if (result == PL_OK)
    {
        engine.status = raise_status;
        result = pl_start(&engine);
    }
    opened = result == PL_OK;
    return result;
}

uint32_t Close(void)
{
    if (!opened)
        return PL_ERR_STATE;
    opened = 0;
    return pl_stop(&engine);
}

uint32_t RegisterP2PLinkStatusListener(link_status_fn fn)
{
    listener = fn;
    return PL_OK;
}

uint32_t UnregisterP2PLinkStatusListener(void)
{
    listener = NULL;
    return PL_OK;
}

uint32_t GetPeerInformation(uint32_t peerID, uint32_t *ipAddress, uint16_t *portNumber, uint8_t *peerMode, uint32_t *peerServices)
{
    pl_peer p;
    if (!pl_find(&engine, peerID, &p))
        return PL_ERR_NO_PEER;
    *ipAddress = p.ip;
    *portNumber = p.port;
    *peerMode = p.mode;
    *peerServices = p.services;
    return PL_OK;
}

/* The peer map: for each peer its id (4 bytes), address (4) and port (2), big-endian; released by ReleaseMem. */
uint32_t GetPeerMapData(uint8_t **data, uint32_t *length)
{
    pl_peer peers[PL_MAX_PEERS];
    int i, n = pl_snapshot(&engine, peers);
    *length = n * 10;
    *data = n ? malloc(*length) : NULL;
    for (i = 0; i < n; i++)
    {
        uint8_t *d = *data + i * 10;
        d[0] = peers[i].id >> 24; d[1] = peers[i].id >> 16; d[2] = peers[i].id >> 8; d[3] = peers[i].id;
        d[4] = peers[i].ip >> 24; d[5] = peers[i].ip >> 16; d[6] = peers[i].ip >> 8; d[7] = peers[i].ip;
        d[8] = peers[i].port >> 8; d[9] = peers[i].port;
    }
    return PL_OK;
}

int UpdateXNLConnectionStatus(uint32_t peerID, int status)
{
    return pl_set_xnl(&engine, peerID, status);
}

uint32_t SendDeregistration(uint32_t peerID)
{
    return pl_deregister(&engine, peerID);
}

uint32_t SendDeregistrationToAll(void)
{
    return pl_deregister(&engine, 0);
}

void ReleaseMem(void *pointer)
{
    free(pointer);
}
