/* Stand-in for the device's DirectoryMonitor.dll (FormMain.cs): watches one folder with inotify and
   calls the registered callback from its own thread with the bare file name and 1 (changed) or
   2 (created), once a file has been written and closed. The Windows CE path is mapped as
   MONO_IOMAP maps it: each '\' becomes '/'. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/inotify.h>
#include <unistd.h>

#define FILE_CHANGED 1
#define FILE_CREATED 2

typedef void (*CALLBACK)(const char *file, int evt);

static char folder[4096];
static int filter;
static CALLBACK callback;
static int stop_fd = -1;

void DirectoryMonitor_Init(const char *dir, int evtFilter)
{
    char *p;
    snprintf(folder, sizeof folder, "%s", dir);
    for (p = folder; *p; p++) if (*p == '\\') *p = '/';
    filter = evtFilter;
}

int DirectoryMonitor_RegisterCallback(CALLBACK cb)
{
    callback = cb;
    return 1;
}

void DirectoryMonitor_DeregisterCallback(void)
{
    callback = NULL;
}

static void report(const char *name, int evt)
{
    CALLBACK cb = callback;
    if ((filter & evt) && cb) cb(name, evt);
}

static void *watch(void *arg)
{
    int *fds = arg, n;
    char buf[8192] __attribute__((aligned(8))), created[256] = "", *q;
    struct pollfd p[2] = {{fds[0], POLLIN, 0}, {fds[1], POLLIN, 0}};
    while (1) {
        if (poll(p, 2, -1) < 0) {
            if (errno == EINTR) continue;
            break;
        }
        if (p[1].revents) break;
        if ((n = read(fds[0], buf, sizeof buf)) <= 0) {
            if (n < 0 && errno == EINTR) continue;
            break;
        }
        for (q = buf; q < buf + n; q += sizeof(struct inotify_event) + ((struct inotify_event *)q)->len) {
            struct inotify_event *e = (struct inotify_event *)q;
            if (!e->len || (e->mask & IN_ISDIR)) continue;
            if (e->mask & IN_CREATE) {
                snprintf(created, sizeof created, "%s", e->name);
            } else if (e->mask & IN_MOVED_TO) {
                report(e->name, FILE_CREATED);
            } else if (e->mask & IN_CLOSE_WRITE) {
                int evt = strcmp(created, e->name) ? FILE_CHANGED : FILE_CREATED;
                if (evt == FILE_CREATED) created[0] = 0;
                report(e->name, evt);
            }
        }
    }
    close(fds[0]);
    close(fds[1]);
    free(fds);
    return NULL;
}

int DirectoryMonitor_Start(void)
{
    int pipefd[2], *fds;
    pthread_t thread;
    if (stop_fd >= 0) return 1;
    if (!(fds = malloc(2 * sizeof(int)))) return 0;
    if ((fds[0] = inotify_init1(IN_CLOEXEC)) < 0) { free(fds); return 0; }
    if (inotify_add_watch(fds[0], folder, IN_CREATE | IN_CLOSE_WRITE | IN_MOVED_TO) < 0 || pipe2(pipefd, O_CLOEXEC) < 0) {
        close(fds[0]); free(fds); return 0;
    }
    fds[1] = pipefd[0];
    if (pthread_create(&thread, NULL, watch, fds) != 0) {
        close(fds[0]); close(pipefd[0]); close(pipefd[1]); free(fds); return 0;
    }
    pthread_detach(thread);
    stop_fd = pipefd[1];
    return 1;
}

int DirectoryMonitor_Stop(void)
{
    if (stop_fd < 0) return 0;
    close(stop_fd);
    stop_fd = -1;
    return 1;
}
