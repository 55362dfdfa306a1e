/*
 * Stand-in for MUXDLL, the native multiplexer engine, which can't be had and which talks to a
 * PBX (a device). It holds one TCP link to the master PBX, or to the failover when the master
 * can't be reached, and reports each change of that link through the status and e-mail
 * listeners that the service sets. It multiplexes nothing: it serves no clients on the listen
 * port, does not use the CTI link ports, passwords, failover timeout or log flags, and has no
 * USB device.
 * Built by MUXService/MUXService.csproj into the service's output as libMUXDLL.so.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

typedef void (*InfoCallback)(int infoType, const char *infoMsg, int infoIcon, void *param);
typedef void (*EmailCallback)(int infoType, const char *infoMsg, int infoIcon, const char *pbxType, void *param);

/* infoType 1 is a status; icons are the tray icons 0 to 5 of the GUI. */
enum { INFO_STATUS = 1, ICON_ERROR = 0, ICON_CONNECTED = 3, ICON_STOPPED = 5 };
/* Seconds to wait for a PBX that does not answer, so that a start never hangs. */
enum { CONNECT_TIMEOUT = 5 };

static InfoCallback info_listener;
static void *info_param;
static EmailCallback email_listener;
static void *email_param;

static pthread_mutex_t link_lock = PTHREAD_MUTEX_INITIALIZER;
static char master_ip[64], failover_ip[64];
static int master_port, failover_port;
static int link_fd = -1;
/* Raised on every close, so a reader knows whether its link was closed on purpose. */
static unsigned link_generation;
static const char *link_pbx = "Master";

struct reader_args { int fd; unsigned generation; const char *pbx; };

/* Status "PBX, Master STATE: Connected" and e-mail message "Connected" for pbxType "Master". */
static void report(const char *state, const char *pbx, int icon)
{
    char msg[128];
    snprintf(msg, sizeof msg, "PBX, %s STATE: %s", pbx, state);
    if (info_listener)
        info_listener(INFO_STATUS, msg, icon, info_param);
    if (email_listener)
        email_listener(INFO_STATUS, state, icon, pbx, email_param);
}

static void keep_settings(const char *ip, int port, const char *ip2, int port2)
{
    snprintf(master_ip, sizeof master_ip, "%s", ip ? ip : "");
    snprintf(failover_ip, sizeof failover_ip, "%s", ip2 ? ip2 : "");
    master_port = port;
    failover_port = port2;
}

static int connect_to(const char *ip, int port)
{
    struct sockaddr_in addr;
    struct timeval timeout = { CONNECT_TIMEOUT, 0 };
    int fd;

    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)port);
    if (port <= 0 || inet_pton(AF_INET, ip, &addr.sin_addr) != 1)
        return -1;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return -1;
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &timeout, sizeof timeout);
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(fd);
        return -1;
    }
    return fd;
}

/* Closes the link on purpose: its reader wakes, closes the socket and reports nothing. */
static void close_link(void)
{
    pthread_mutex_lock(&link_lock);
    if (link_fd >= 0) {
        shutdown(link_fd, SHUT_RDWR);
        link_fd = -1;
        link_generation++;
    }
    pthread_mutex_unlock(&link_lock);
}

static void *read_link(void *arg)
{
    struct reader_args link = *(struct reader_args *)arg;
    char buffer[1025];
    ssize_t n;
    int lost;

    free(arg);
    while ((n = recv(link.fd, buffer, sizeof buffer - 1, 0)) > 0) {
        buffer[n] = 0;
        if (strstr(buffer, "Rejected"))
            report("Rejected", link.pbx, ICON_ERROR);
    }
    pthread_mutex_lock(&link_lock);
    lost = link.generation == link_generation;
    if (lost) {
        link_fd = -1;
        link_generation++;
    }
    pthread_mutex_unlock(&link_lock);
    close(link.fd);
    if (lost)
        report("Disconnected", link.pbx, ICON_ERROR);
    return NULL;
}

/* Opens the link to the master, else to the failover, and reports the outcome. */
static int open_link(int useUSB, const char *opened)
{
    const char *pbx = "Master";
    struct reader_args *args;
    pthread_t reader;
    int fd = -1;

    close_link();
    if (!useUSB) {
        fd = connect_to(master_ip, master_port);
        if (fd < 0 && failover_ip[0]) {
            pbx = "Failover";
            fd = connect_to(failover_ip, failover_port);
        }
    }
    if (fd < 0) {
        report("Disconnected", pbx, ICON_ERROR);
        return 0;
    }
    args = malloc(sizeof *args);
    pthread_mutex_lock(&link_lock);
    link_fd = fd;
    link_pbx = pbx;
    args->fd = fd;
    args->generation = link_generation;
    args->pbx = pbx;
    pthread_mutex_unlock(&link_lock);
    report(opened, pbx, ICON_CONNECTED);
    pthread_create(&reader, NULL, read_link, args);
    pthread_detach(reader);
    return 1;
}

void SetListener(InfoCallback callback, void *param)
{
    info_listener = callback;
    info_param = param;
}

void SetEmailListener(EmailCallback callback, void *param)
{
    email_listener = callback;
    email_param = param;
}

int Init(int useUSB, const char *pbxIPAddr, int pbxPort, const char *pbxIPAddrFailover, int pbxPortFailover,
         int CTILinkPort, int CTILinkPortFailover, int failoverTimeout, const char *ctiLinkPassword,
         const char *ctiLinkPasswordFailover, int listenPort, int processingLog, int transportLog,
         int errorLog, int socketLog)
{
    keep_settings(pbxIPAddr, pbxPort, pbxIPAddrFailover, pbxPortFailover);
    return open_link(useUSB, "Connected");
}

int Start(int useUSB, const char *pbxIPAddr, int pbxPort, const char *pbxIPAddrFailover, int pbxPortFailover,
          int CTILinkPort, int CTILinkPortFailover, int failoverTimeout, const char *ctiLinkPassword,
          const char *ctiLinkPasswordFailover, int listenPort, int processingLog, int transportLog,
          int errorLog, int socketLog)
{
    keep_settings(pbxIPAddr, pbxPort, pbxIPAddrFailover, pbxPortFailover);
    return open_link(useUSB, "Connected");
}

/* Reopens the link; "Reset" rather than "Connected", so rejections in a row are counted. */
int ResetCTILink(int useUSB)
{
    return open_link(useUSB, "Reset");
}

void Stop(void)
{
    close_link();
    report("Stopped", link_pbx, ICON_STOPPED);
}

void Close(void)
{
    close_link();
}

void LicenseWasChanged(void)
{
}

void LogEmail(const char *info)
{
    FILE *log = fopen("MUXEmail.log", "a");
    if (log) {
        fputs(info, log);
        fclose(log);
    }
}
