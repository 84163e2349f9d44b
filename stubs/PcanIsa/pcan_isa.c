/*
 * Stand-in for the PEAK ISA CAN card's driver Pcan_isa.dll that MIDERIX's
 * TclComDevicePeakPcanIsa loads (LoadLibraryW/GetProcAddress; on Linux the Windows API stand-in
 * loads this file, libPcan_isa.so, from its own folder). Only the called functions: CAN_Init,
 * CAN_Close, CAN_Read, CAN_Write. Plain: no card is read; the CAN bus the card sits on is a TCP
 * peer, the CAN gateway stand-in (stubs/CanGateway), named by the environment variable
 * PCAN_ISA_BUS ("host:port"). Without it no card answers and CAN_Init fails. Each CAN object
 * goes over the link framed as the gateway frames it: 2-byte little-endian header
 * id<<5 | rtr<<4 | len, then len data bytes; so only 11-bit identifiers pass.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <stdio.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <arpa/inet.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef uint32_t DWORD;
typedef uint16_t WORD;
typedef uint8_t BYTE;

#pragma pack(push, 1)
typedef struct {
    DWORD ID;
    BYTE MSGTYPE;
    BYTE LEN;
    BYTE DATA[8];
} TPCANMsg;
#pragma pack(pop)

#define MSGTYPE_RTR 0x01
#define MSGTYPE_EXTENDED 0x02
#define CAN_ERR_OK 0x0000
#define CAN_ERR_XMTFULL 0x0001
#define CAN_ERR_BUSOFF 0x0010
#define CAN_ERR_QRCVEMPTY 0x0020
#define CAN_ERR_REGTEST 0x0100      /* no card answers */
#define CAN_ERR_RESOURCE 0x2000     /* driver not initialized */
#define CAN_ERR_ILLPARAMVAL 0x8000

static int s_fd = -1;
static BYTE s_rx[2 + 15];           /* one frame being received */
static int s_rxlen = 0;

DWORD CAN_Init(WORD wBTR0BTR1, int CANMsgType, int CANHwType, DWORD IO_Port, WORD Interrupt)
{
    const char *bus = getenv("PCAN_ISA_BUS");
    const char *colon = bus ? strrchr(bus, ':') : NULL;
    if (!colon) return CAN_ERR_REGTEST;
    char host[64];
    snprintf(host, sizeof host, "%.*s", (int)(colon - bus), bus);
    struct sockaddr_in sa;
    memset(&sa, 0, sizeof sa);
    sa.sin_family = AF_INET;
    sa.sin_port = htons((uint16_t)atoi(colon + 1));
    if (inet_pton(AF_INET, host, &sa.sin_addr) != 1) return CAN_ERR_REGTEST;
    if (s_fd >= 0) close(s_fd);
    s_fd = socket(AF_INET, SOCK_STREAM, 0);
    if (s_fd < 0 || connect(s_fd, (struct sockaddr *)&sa, sizeof sa) != 0) {
        if (s_fd >= 0) close(s_fd);
        s_fd = -1;
        return CAN_ERR_REGTEST;
    }
    int one = 1;
    setsockopt(s_fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    s_rxlen = 0;
    return CAN_ERR_OK;
}

DWORD CAN_Close(void)
{
    if (s_fd >= 0) close(s_fd);
    s_fd = -1;
    s_rxlen = 0;
    return CAN_ERR_OK;
}

DWORD CAN_Write(TPCANMsg *msg)
{
    if (s_fd < 0) return CAN_ERR_RESOURCE;
    if ((msg->MSGTYPE & MSGTYPE_EXTENDED) || msg->ID > 0x7FF || msg->LEN > 8) return CAN_ERR_ILLPARAMVAL;
    BYTE frame[2 + 8];
    WORD header = (WORD)((msg->ID << 5) | ((msg->MSGTYPE & MSGTYPE_RTR) ? 0x10 : 0) | msg->LEN);
    frame[0] = (BYTE)header;
    frame[1] = (BYTE)(header >> 8);
    memcpy(frame + 2, msg->DATA, msg->LEN);
    int len = 2 + msg->LEN, sent = 0;
    while (sent < len) {
        ssize_t n = send(s_fd, frame + sent, len - sent, MSG_NOSIGNAL);
        if (n <= 0) return CAN_ERR_BUSOFF;
        sent += (int)n;
    }
    return CAN_ERR_OK;
}

DWORD CAN_Read(TPCANMsg *msg)
{
    if (s_fd < 0) return CAN_ERR_RESOURCE;
    for (;;) {
        int need = s_rxlen < 2 ? 2 : 2 + (s_rx[0] & 0x0F);
        if (s_rxlen >= 2 && s_rxlen == need) {
            if ((s_rx[0] & 0x0F) <= 8) break;
            s_rxlen = 0;                          /* longer than a CAN object: dropped */
            continue;
        }
        ssize_t n = recv(s_fd, s_rx + s_rxlen, need - s_rxlen, MSG_DONTWAIT);
        if (n == 0) return CAN_ERR_BUSOFF | CAN_ERR_QRCVEMPTY;
        if (n < 0) return (errno == EAGAIN || errno == EWOULDBLOCK) ? CAN_ERR_QRCVEMPTY : CAN_ERR_BUSOFF | CAN_ERR_QRCVEMPTY;
        s_rxlen += (int)n;
    }
    WORD header = (WORD)(s_rx[0] | (s_rx[1] << 8));
    msg->ID = header >> 5;
    msg->MSGTYPE = (header & 0x10) ? MSGTYPE_RTR : 0;
    msg->LEN = header & 0x0F;
    memset(msg->DATA, 0, sizeof msg->DATA);
    memcpy(msg->DATA, s_rx + 2, msg->LEN);
    s_rxlen = 0;
    return CAN_ERR_OK;
}
