/* Stand-in for the native LE engine (see peerlink.h). Wire format of one datagram, 30 bytes:
 * kind (1 register/keep-alive, 2 deregister), peer id (4, big-endian), mode byte (slot2 bits 0-1, slot1 bits 2-3,
 * signalling mode bits 4-5, state bits 6-7), services (4, big-endian: 0x01 intermediary, 0x04 voice, 0x08 data,
 * 0x10 packet authentication, 0x20 XNL slave, 0x40 XNL master, 0x80 XNL connected), authentication key (20 bytes,
 * zero when none). A datagram whose key differs from this peer's is dropped. Every second a running engine sends a
 * keep-alive to its remote peer and to every peer it knows; a peer not heard for the timeout is lost. */
#include "peerlink.h"
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define PL_DATAGRAM 30

static int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static int is_local(uint32_t ip) { return (ip >> 24) == 127; }

void pl_create(pl_engine *e)
{
    memset(e, 0, sizeof(*e));
    e->fd = -1;
    pthread_mutex_init(&e->lock, NULL);
}

int pl_init(pl_engine *e, uint32_t localID, uint16_t localPort, uint32_t remoteIP, uint16_t remotePort,
            const uint8_t *key, int keyLen, uint8_t mode, uint32_t services, uint32_t timeoutMs)
{
    if (remotePort != 0 && !is_local(remoteIP))
        return PL_ERR_ADDRESS;
    pthread_mutex_lock(&e->lock);
    e->localID = localID;
    e->localPort = localPort;
    e->remoteIP = remoteIP;
    e->remotePort = remotePort;
    e->mode = mode;
    e->services = services;
    e->timeoutMs = timeoutMs ? timeoutMs : 6000;
    memset(e->key, 0, PL_KEY_LEN);
    if (key != NULL)
        memcpy(e->key + (keyLen < PL_KEY_LEN ? PL_KEY_LEN - keyLen : 0), key, keyLen < PL_KEY_LEN ? keyLen : PL_KEY_LEN);
    e->initialised = 1;
    pthread_mutex_unlock(&e->lock);
    return PL_OK;
}

static void send_to(pl_engine *e, uint8_t kind, uint32_t ip, uint16_t port)
{
    uint8_t d[PL_DATAGRAM];
    struct sockaddr_in to;
    if (!is_local(ip) || port == 0)
        return;
    d[0] = kind;
    d[1] = e->localID >> 24; d[2] = e->localID >> 16; d[3] = e->localID >> 8; d[4] = e->localID;
    d[5] = e->mode;
    d[6] = e->services >> 24; d[7] = e->services >> 16; d[8] = e->services >> 8; d[9] = e->services;
    memcpy(d + 10, e->key, PL_KEY_LEN);
    memset(&to, 0, sizeof(to));
    to.sin_family = AF_INET;
    to.sin_addr.s_addr = htonl(ip);
    to.sin_port = htons(port);
    sendto(e->fd, d, sizeof(d), 0, (struct sockaddr *)&to, sizeof(to));
}

/* Events are raised outside the lock: the callback may call back into the engine. */
typedef struct { uint32_t type, id, peer; } pl_event;

static int receive(pl_engine *e, const uint8_t *d, uint32_t ip, uint16_t port, pl_event *ev)
{
    uint32_t id = (uint32_t)d[1] << 24 | d[2] << 16 | d[3] << 8 | d[4];
    uint32_t services = (uint32_t)d[6] << 24 | d[7] << 16 | d[8] << 8 | d[9];
    int i, n = 0;
    if (memcmp(d + 10, e->key, PL_KEY_LEN) != 0 || id == e->localID)
        return 0;
    for (i = 0; i < e->peerCount && e->peers[i].id != id; i++)
        ;
    if (d[0] == 2)
    {
        if (i == e->peerCount)
            return 0;
        e->peers[i] = e->peers[--e->peerCount];
        ev[0] = (pl_event){PL_LINK_STATUS_EVENT, 4, id};
        return 1;
    }
    if (i == e->peerCount)
    {
        if (e->peerCount == PL_MAX_PEERS)
            return 0;
        e->peers[e->peerCount++] = (pl_peer){id, ip, port, d[5], services, now_ms()};
        ev[n++] = (pl_event){PL_LINK_STATUS_EVENT, 2, id};
        ev[n++] = (pl_event){PL_PEER_SERVICES_EVENT, 0, id};
        send_to(e, 1, ip, port);
        return n;
    }
    pl_peer *p = &e->peers[i];
    p->lastSeen = now_ms();
    if (p->mode != d[5])
        ev[n++] = (pl_event){PL_PEER_MODE_EVENT, (uint32_t)(p->mode ^ d[5]), id};
    if ((p->services & 0x7F) != (services & 0x7F))
        ev[n++] = (pl_event){PL_PEER_SERVICES_EVENT, 0, id};
    if (p->ip != ip || p->port != port)
        ev[n++] = (pl_event){PL_PEER_IP_PORT_EVENT, 0, id};
    p->mode = d[5];
    p->services = (services & 0x7F) | (p->services & 0x80);
    p->ip = ip;
    p->port = port;
    return n;
}

static void *run(void *arg)
{
    pl_engine *e = arg;
    int64_t lastSent = 0;
    while (1)
    {
        pl_event ev[PL_MAX_PEERS + 3];
        int i, n = 0;
        struct pollfd pfd = {e->fd, POLLIN, 0};
        int ready = poll(&pfd, 1, 50);
        pthread_mutex_lock(&e->lock);
        if (!e->running)
        {
            pthread_mutex_unlock(&e->lock);
            break;
        }
        if (ready > 0)
        {
            uint8_t d[64];
            struct sockaddr_in from;
            socklen_t len = sizeof(from);
            ssize_t got = recvfrom(e->fd, d, sizeof(d), 0, (struct sockaddr *)&from, &len);
            if (got == PL_DATAGRAM)
                n = receive(e, d, ntohl(from.sin_addr.s_addr), ntohs(from.sin_port), ev);
        }
        if (now_ms() - lastSent >= 1000)
        {
            int remoteKnown = 0;
            lastSent = now_ms();
            for (i = 0; i < e->peerCount; i++)
            {
                send_to(e, 1, e->peers[i].ip, e->peers[i].port);
                remoteKnown |= e->peers[i].ip == e->remoteIP && e->peers[i].port == e->remotePort;
            }
            if (!remoteKnown)
                send_to(e, 1, e->remoteIP, e->remotePort);
        }
        for (i = 0; i < e->peerCount; i++)
            if (now_ms() - e->peers[i].lastSeen > e->timeoutMs)
            {
                ev[n++] = (pl_event){PL_LINK_STATUS_EVENT, 4, e->peers[i].id};
                e->peers[i--] = e->peers[--e->peerCount];
            }
        pthread_mutex_unlock(&e->lock);
        for (i = 0; i < n; i++)
            if (e->status != NULL)
                e->status(e->context, ev[i].type, ev[i].id, ev[i].peer);
    }
    return NULL;
}

int pl_start(pl_engine *e)
{
    struct sockaddr_in local;
    int result = PL_OK;
    pthread_mutex_lock(&e->lock);
    if (!e->initialised || e->running)
        result = PL_ERR_STATE;
    else if ((e->fd = socket(AF_INET, SOCK_DGRAM, 0)) < 0)
        result = PL_ERR_SOCKET;
    else
    {
        memset(&local, 0, sizeof(local));
        local.sin_family = AF_INET;
        local.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
        local.sin_port = htons(e->localPort);
        if (bind(e->fd, (struct sockaddr *)&local, sizeof(local)) != 0)
        {
            close(e->fd);
            e->fd = -1;
            result = PL_ERR_SOCKET;
        }
        else
        {
            e->running = 1;
            pthread_create(&e->thread, NULL, run, e);
        }
    }
    pthread_mutex_unlock(&e->lock);
    return result;
}

int pl_stop(pl_engine *e)
{
    pthread_mutex_lock(&e->lock);
    if (!e->running)
    {
        pthread_mutex_unlock(&e->lock);
        return PL_ERR_STATE;
    }
    e->running = 0;
    pthread_mutex_unlock(&e->lock);
    if (!pthread_equal(pthread_self(), e->thread))
        pthread_join(e->thread, NULL);
    else
        pthread_detach(e->thread);
    close(e->fd);
    e->fd = -1;
    e->peerCount = 0;
    return PL_OK;
}

int pl_deregister(pl_engine *e, uint32_t peerID)
{
    int i, found = 0;
    pthread_mutex_lock(&e->lock);
    for (i = 0; e->running && i < e->peerCount; i++)
        if (peerID == 0 || e->peers[i].id == peerID)
        {
            send_to(e, 2, e->peers[i].ip, e->peers[i].port);
            e->peers[i--] = e->peers[--e->peerCount];
            found = 1;
        }
    pthread_mutex_unlock(&e->lock);
    return found || peerID == 0 ? PL_OK : PL_ERR_NO_PEER;
}

int pl_find(pl_engine *e, uint32_t peerID, pl_peer *out)
{
    int i, found = 0;
    pthread_mutex_lock(&e->lock);
    for (i = 0; i < e->peerCount; i++)
        if (e->peers[i].id == peerID)
        {
            *out = e->peers[i];
            found = 1;
        }
    pthread_mutex_unlock(&e->lock);
    return found;
}

int pl_set_xnl(pl_engine *e, uint32_t peerID, int connected)
{
    int i, found = 0;
    pthread_mutex_lock(&e->lock);
    for (i = 0; i < e->peerCount; i++)
        if (e->peers[i].id == peerID)
        {
            e->peers[i].services = connected ? e->peers[i].services | 0x80 : e->peers[i].services & ~0x80u;
            found = 1;
        }
    pthread_mutex_unlock(&e->lock);
    return found;
}

int pl_snapshot(pl_engine *e, pl_peer *out)
{
    int n;
    pthread_mutex_lock(&e->lock);
    n = e->peerCount;
    memcpy(out, e->peers, n * sizeof(pl_peer));
    pthread_mutex_unlock(&e->lock);
    return n;
}
