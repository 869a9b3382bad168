/* Stand-in for TSMgrSvc, the Windows service that keeps TSHost running. TSHost serves only while a process named
 * TSMgrSvc exists, so this program starts TSHost.exe (under mono) from its own folder and then runs until it is
 * stopped (killed); TSHost then sees it gone and shuts the server down. It is native so that the process carries
 * the name TSMgrSvc (Mono names the processes it hosts after the runtime). */
#include <libgen.h>
#include <limits.h>
#include <signal.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int main(void)
{
    char self[PATH_MAX] = {0}, dir[PATH_MAX], host[PATH_MAX];
    if (readlink("/proc/self/exe", self, sizeof self - 1) < 0)
        return 1;
    strcpy(dir, dirname(self));
    snprintf(host, sizeof host, "%s/TSHost.exe", dir);
    signal(SIGCHLD, SIG_IGN);
    if (fork() == 0) {
        if (chdir(dir) == 0)
            execlp("mono", "mono", host, (char *)0);
        _exit(127);
    }
    for (;;)
        pause();
}
