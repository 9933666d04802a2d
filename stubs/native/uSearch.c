/* Stand-in for the Windows uSearch.dll (UDP broadcast search for controllers), with only the
 * exports the program calls: Init, SetOptions, BroadcastStart, GetState, GetCount,
 * GetModuleInfoEx, BroadcastStop, Close. The search sends the command from the listen socket
 * and collects answers "NAME=..;ALIAS=..;IP=..;MASK=..;GATE=..;MAC=..;DHCP=0;VER=.." in a
 * background thread, one module per distinct IP. Return codes follow USearch.cs. */
#include <arpa/inet.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define USEARCH_NO_ERROR          0
#define USEARCH_SOCK_CREATE_ERROR -2
#define USEARCH_SOCK_BIND_ERROR   -3
#define USEARCH_NO_DATA           -5
#define USEARCH_WINSOCK_ERROR     -7
#define MAX_MODULES               256

/* Same layout as USearch.MODULE_INFO (160 bytes). */
typedef struct
{
    unsigned dwSize;
    char sName[20];
    char sIP[16];
    char sMask[16];
    char sAlias[20];
    char sGate[16];
    int iDhcp;
    char sMac[18];
    int iLock;
    char sVer[36];
    int iPos;
} MODULE_INFO;

static int sock = -1;
static unsigned searchTimeout = 3000;
static int findMax = MAX_MODULES;
static MODULE_INFO modules[MAX_MODULES];
static int moduleCount = 0;
static volatile int state = 0;
static volatile int stopRequested = 0;
static int threadRunning = 0;
static pthread_t searchThread;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static long long nowMs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static void copyField(char *dst, size_t size, const char *src)
{
    snprintf(dst, size, "%s", src);
}

/* Parses one answer into m; returns 1 when it carries an IP. */
static int parseAnswer(char *text, MODULE_INFO *m)
{
    char *save = NULL;
    char *item;
    memset(m, 0, sizeof(*m));
    m->dwSize = sizeof(MODULE_INFO);
    for (item = strtok_r(text, ";\r\n", &save); item != NULL; item = strtok_r(NULL, ";\r\n", &save))
    {
        char *eq = strchr(item, '=');
        if (eq == NULL)
        {
            continue;
        }
        *eq = '\0';
        if (strcmp(item, "NAME") == 0) copyField(m->sName, sizeof(m->sName), eq + 1);
        else if (strcmp(item, "ALIAS") == 0) copyField(m->sAlias, sizeof(m->sAlias), eq + 1);
        else if (strcmp(item, "IP") == 0) copyField(m->sIP, sizeof(m->sIP), eq + 1);
        else if (strcmp(item, "MASK") == 0) copyField(m->sMask, sizeof(m->sMask), eq + 1);
        else if (strcmp(item, "GATE") == 0) copyField(m->sGate, sizeof(m->sGate), eq + 1);
        else if (strcmp(item, "MAC") == 0) copyField(m->sMac, sizeof(m->sMac), eq + 1);
        else if (strcmp(item, "DHCP") == 0) m->iDhcp = (eq[1] == '1');
        else if (strcmp(item, "VER") == 0) copyField(m->sVer, sizeof(m->sVer), eq + 1);
    }
    return m->sIP[0] != '\0';
}

static void *searchLoop(void *arg)
{
    long long deadline = nowMs() + searchTimeout;
    char buf[1024];
    (void)arg;
    while (!stopRequested)
    {
        long long left = deadline - nowMs();
        struct pollfd pfd;
        MODULE_INFO m;
        ssize_t n;
        int i;
        if (left <= 0)
        {
            break;
        }
        pthread_mutex_lock(&lock);
        i = moduleCount;
        pthread_mutex_unlock(&lock);
        if (i >= findMax)
        {
            break;
        }
        pfd.fd = sock;
        pfd.events = POLLIN;
        /* short waits so BroadcastStop is noticed quickly */
        if (poll(&pfd, 1, left > 100 ? 100 : (int)left) <= 0)
        {
            continue;
        }
        n = recv(sock, buf, sizeof(buf) - 1, 0);
        if (n <= 0)
        {
            continue;
        }
        buf[n] = '\0';
        if (!parseAnswer(buf, &m))
        {
            continue;
        }
        pthread_mutex_lock(&lock);
        for (i = 0; i < moduleCount; i++)
        {
            if (strcmp(modules[i].sIP, m.sIP) == 0)
            {
                break;
            }
        }
        if (i == moduleCount && moduleCount < MAX_MODULES)
        {
            m.iPos = moduleCount;
            modules[moduleCount++] = m;
        }
        pthread_mutex_unlock(&lock);
    }
    state = 0;
    return NULL;
}

int USearch_Init(int iListenPort)
{
    struct sockaddr_in addr;
    int on = 1;
    if (sock >= 0)
    {
        return USEARCH_NO_ERROR;
    }
    sock = socket(AF_INET, SOCK_DGRAM, 0);
    if (sock < 0)
    {
        return USEARCH_SOCK_CREATE_ERROR;
    }
    setsockopt(sock, SOL_SOCKET, SO_BROADCAST, &on, sizeof(on));
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_addr.s_addr = htonl(INADDR_ANY);
    addr.sin_port = htons((unsigned short)iListenPort);
    if (bind(sock, (struct sockaddr *)&addr, sizeof(addr)) != 0)
    {
        close(sock);
        sock = -1;
        return USEARCH_SOCK_BIND_ERROR;
    }
    return USEARCH_NO_ERROR;
}

int USearch_SetOptions(unsigned searchtimeout, int findNumber)
{
    searchTimeout = searchtimeout;
    findMax = (findNumber <= 0 || findNumber > MAX_MODULES) ? MAX_MODULES : findNumber;
    return USEARCH_NO_ERROR;
}

int USearch_BroadcastStop(void)
{
    if (threadRunning)
    {
        stopRequested = 1;
        pthread_join(searchThread, NULL);
        threadRunning = 0;
    }
    state = 0;
    return USEARCH_NO_ERROR;
}

int USearch_BroadcastStart(const char *sBroadcastIP, int iSearchPort, const char *sCommand)
{
    struct sockaddr_in to;
    char drain[1024];
    if (sock < 0)
    {
        return USEARCH_SOCK_CREATE_ERROR;
    }
    USearch_BroadcastStop();
    memset(&to, 0, sizeof(to));
    to.sin_family = AF_INET;
    to.sin_port = htons((unsigned short)iSearchPort);
    if (sBroadcastIP == NULL || inet_pton(AF_INET, sBroadcastIP, &to.sin_addr) != 1)
    {
        return USEARCH_WINSOCK_ERROR;
    }
    /* drop answers left over from an earlier search */
    while (recv(sock, drain, sizeof(drain), MSG_DONTWAIT) > 0)
    {
    }
    pthread_mutex_lock(&lock);
    moduleCount = 0;
    pthread_mutex_unlock(&lock);
    if (sendto(sock, sCommand, strlen(sCommand), 0, (struct sockaddr *)&to, sizeof(to)) < 0)
    {
        return USEARCH_WINSOCK_ERROR;
    }
    stopRequested = 0;
    state = 1;
    if (pthread_create(&searchThread, NULL, searchLoop, NULL) != 0)
    {
        state = 0;
        return USEARCH_WINSOCK_ERROR;
    }
    threadRunning = 1;
    return USEARCH_NO_ERROR;
}

int USearch_GetState(void)
{
    return state;
}

int USearch_GetCount(void)
{
    int n;
    pthread_mutex_lock(&lock);
    n = moduleCount;
    pthread_mutex_unlock(&lock);
    return n;
}

int USearch_GetModuleInfoEx(int NodeIndex, MODULE_INFO *pModuleInfo)
{
    int rc = USEARCH_NO_DATA;
    pthread_mutex_lock(&lock);
    if (pModuleInfo != NULL && NodeIndex >= 0 && NodeIndex < moduleCount)
    {
        *pModuleInfo = modules[NodeIndex];
        rc = USEARCH_NO_ERROR;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

void USearch_Close(void)
{
    USearch_BroadcastStop();
    if (sock >= 0)
    {
        close(sock);
        sock = -1;
    }
}
