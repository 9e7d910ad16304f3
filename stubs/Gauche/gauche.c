/*
 * Stand-in for Gauche.dll, the storage cluster's command library, built as libGauche.so.
 * executeStdWOutput sends the caller's UTF-16 request, as UTF-8, over TCP to the Lab's SAN port on
 * 127.0.0.1 (environment variable LAB_SAN_PORT, read at each call), half-closes the connection,
 * reads the reply up to the Lab's close and hands it back as a malloc'd UTF-16LE string (the
 * callers free it with Marshal.FreeCoTaskMem). The return value is the result attribute of the
 * reply's first response element (-1 when it has none). When the Lab cannot be reached, the reply
 * is a response of result GAUCHE_NO_LAB saying why. ConnectDebugLog/DisconnectDebugLog write each
 * request and reply, passwords starred, to the given file.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <iconv.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

#define GAUCHE_NO_LAB 100

static FILE *g_log;
static pthread_mutex_t g_logLock = PTHREAD_MUTEX_INITIALIZER;

/* Converts len bytes between encodings; the result ends in two zero bytes. NULL on failure. */
static char *convert(const char *from, const char *to, const char *in, size_t len, size_t *outLen)
{
    size_t cap = len * 2 + 4, left = cap - 2;
    char *out = malloc(cap), *op = out, *ip = (char *)in;
    iconv_t cd = iconv_open(to, from);
    if (cd == (iconv_t)-1 || !out || iconv(cd, &ip, &len, &op, &left) == (size_t)-1) {
        if (cd != (iconv_t)-1) iconv_close(cd);
        free(out);
        return NULL;
    }
    iconv_close(cd);
    op[0] = op[1] = 0;
    if (outLen) *outLen = op - out;
    return out;
}

static char *fromUtf16(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return convert("UTF-16LE", "UTF-8", (const char *)s, n * 2, NULL);
}

/* Writes text with the value of every password attribute replaced by stars. */
static void logScrubbed(const char *text)
{
    const char *p = text, *hit, *end;
    while ((hit = strcasestr(p, "password="))) {
        char quote = hit[9];
        if ((quote != '\'' && quote != '"') || !(end = strchr(hit + 10, quote))) {
            fwrite(p, 1, hit + 9 - p, g_log);
            p = hit + 9;
            continue;
        }
        fwrite(p, 1, hit + 10 - p, g_log);
        fputs("***", g_log);
        p = end;
    }
    fputs(p, g_log);
}

static void logExchange(const char *request, const char *reply, int result)
{
    pthread_mutex_lock(&g_logLock);
    if (g_log) {
        char stamp[32];
        time_t now = time(NULL);
        strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
        fprintf(g_log, "%s request:\n", stamp);
        logScrubbed(request);
        fprintf(g_log, "\n%s reply (result %d):\n", stamp, result);
        logScrubbed(reply);
        fputs("\n\n", g_log);
        fflush(g_log);
    }
    pthread_mutex_unlock(&g_logLock);
}

/* Mono's thread-suspend signals interrupt send and recv (a recv with a timeout is never
 * restarted), so a call that failed with EINTR is retried for up to a minute from start. */
static int interrupted(const struct timespec *start)
{
    struct timespec now;
    if (errno != EINTR) return 0;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return now.tv_sec - start->tv_sec < 60;
}

/* One request, one reply: NULL (with why set) when the Lab cannot be reached. */
static char *askLab(const char *request, char *why, size_t whyLen)
{
    const char *portText = getenv("LAB_SAN_PORT");
    int port = portText ? atoi(portText) : 0;
    struct sockaddr_in addr = { 0 };
    struct timeval timeout = { 60, 0 };
    struct timespec start;
    size_t len = 0, cap = 4096, sent = 0, total = strlen(request);
    char *reply;
    ssize_t n;
    int fd;

    if (port <= 0 || port > 65535) {
        snprintf(why, whyLen, "LAB_SAN_PORT is not set to the Lab's SAN port");
        return NULL;
    }
    addr.sin_family = AF_INET;
    addr.sin_port = htons(port);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0 || connect(fd, (struct sockaddr *)&addr, sizeof addr) < 0) {
        snprintf(why, whyLen, "cannot reach the Lab at 127.0.0.1:%d: %s", port, strerror(errno));
        if (fd >= 0) close(fd);
        return NULL;
    }
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
    clock_gettime(CLOCK_MONOTONIC, &start);
    while (sent < total && ((n = send(fd, request + sent, total - sent, MSG_NOSIGNAL)) > 0 || (n < 0 && interrupted(&start))))
        if (n > 0) sent += n;
    shutdown(fd, SHUT_WR);
    reply = malloc(cap);
    while (reply && ((n = recv(fd, reply + len, cap - len - 1, 0)) > 0 || (n < 0 && interrupted(&start)))) {
        if (n < 0) continue;
        len += n;
        if (cap - len < 2) reply = realloc(reply, cap *= 2);
    }
    close(fd);
    if (!reply || n < 0 || len == 0) {
        snprintf(why, whyLen, "no reply from the Lab at 127.0.0.1:%d", port);
        free(reply);
        return NULL;
    }
    reply[len] = 0;
    return reply;
}

/* The result attribute of the first response element, -1 when there is none. */
static int resultOf(const char *reply)
{
    const char *tag = strstr(reply, "<response"), *end, *attr;
    if (!tag || !(end = strchr(tag, '>'))) return -1;
    for (attr = strstr(tag, "result="); attr && attr < end; attr = strstr(attr + 1, "result="))
        if (attr[-1] == ' ' && (attr[7] == '"' || attr[7] == '\'')) return atoi(attr + 8);
    return -1;
}

int executeStdWOutput(const uint16_t *input, uint16_t **output)
{
    char why[200], *request = fromUtf16(input), *reply;
    int result;

    *output = NULL;
    if (!request) {
        snprintf(why, sizeof why, "the request is not UTF-16 text");
        reply = NULL;
    } else {
        reply = askLab(request, why, sizeof why);
    }
    if (!reply) {
        reply = malloc(strlen(why) + 100);
        sprintf(reply, "<gauche version=\"1.0\"><response result=\"%d\" description=\"%s\"/></gauche>",
                GAUCHE_NO_LAB, why);
    }
    result = resultOf(reply);
    logExchange(request ? request : "(not UTF-16)", reply, result);
    *output = (uint16_t *)convert("UTF-8", "UTF-16LE", reply, strlen(reply), NULL);
    free(request);
    free(reply);
    return result;
}

int ConnectDebugLog(const uint16_t *path)
{
    char *file = fromUtf16(path);
    int rc = 0;
    pthread_mutex_lock(&g_logLock);
    if (g_log) fclose(g_log);
    g_log = file ? fopen(file, "a") : NULL;
    if (!g_log) rc = errno ? errno : -1;
    pthread_mutex_unlock(&g_logLock);
    free(file);
    return rc;
}

int DisconnectDebugLog(void)
{
    pthread_mutex_lock(&g_logLock);
    if (g_log) fclose(g_log);
    g_log = NULL;
    pthread_mutex_unlock(&g_logLock);
    return 0;
}
