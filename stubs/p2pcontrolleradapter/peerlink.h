/* Stand-in for the native link-establishment (LE) engine of IP Site Connect peers, which can't be had.
 * Shared by the p2pcontrolleradapter.dll stand-in (027) and the LE engine stand-in of LEAdaptor (023).
 * A peer is another instance of this engine linked over loopback UDP; only addresses on this machine are used. */
#ifndef PEERLINK_H
#define PEERLINK_H
#include <pthread.h>
#include <stdint.h>

#define PL_MAX_PEERS 64
#define PL_KEY_LEN 20

/* Event codes raised through the status callback (decoded by 027's CP2PController.ProcessQueueItem). */
#define PL_LINK_STATUS_EVENT 0x1017  /* eventID: 2 active, 4 removed */
#define PL_PEER_MODE_EVENT 0x1020    /* eventID: the mode bits that changed */
#define PL_PEER_SERVICES_EVENT 0x1021
#define PL_PEER_IP_PORT_EVENT 0x1022

/* Error codes returned by the engine. */
#define PL_OK 0
#define PL_ERR_STATE 0x0101     /* not initialised, or already running */
#define PL_ERR_ADDRESS 0x0102   /* the remote address is not on this machine */
#define PL_ERR_SOCKET 0x0103    /* the local port can't be bound */
#define PL_ERR_NO_PEER 0x0104   /* no such peer */

typedef void (*pl_status_fn)(void *context, uint32_t eventType, uint32_t eventID, uint32_t peerID);

typedef struct
{
    uint32_t id, ip; /* ip in host order: 127.0.0.1 is 0x7F000001 */
    uint16_t port;
    uint8_t mode;
    uint32_t services;
    int64_t lastSeen;
} pl_peer;

typedef struct
{
    uint32_t localID, remoteIP, timeoutMs;
    uint16_t localPort, remotePort;
    uint8_t mode;
    uint32_t services;
    uint8_t key[PL_KEY_LEN];
    int initialised, running, fd;
    pthread_t thread;
    pthread_mutex_t lock;
    pl_peer peers[PL_MAX_PEERS];
    int peerCount;
    pl_status_fn status;
    void *context;
} pl_engine;

void pl_create(pl_engine *e);
int pl_init(pl_engine *e, uint32_t localID, uint16_t localPort, uint32_t remoteIP, uint16_t remotePort,
            const uint8_t *key, int keyLen, uint8_t mode, uint32_t services, uint32_t timeoutMs);
int pl_start(pl_engine *e);
int pl_stop(pl_engine *e);
int pl_deregister(pl_engine *e, uint32_t peerID); /* peerID 0: every peer */
int pl_find(pl_engine *e, uint32_t peerID, pl_peer *out);
int pl_set_xnl(pl_engine *e, uint32_t peerID, int connected);
int pl_snapshot(pl_engine *e, pl_peer *out); /* copies the peer map, gives the count */
#endif
