/* Stand-in for how Windows names a program's process after its .exe file. This small Mono
 * launcher runs PROGRAM.exe as a process named PROGRAM: it links itself as PROGRAM beside itself
 * and runs the Mono runtime from there, so Process.GetProcessesByName("PROGRAM") finds it. Mono
 * starts the .exe files that a program starts with the same launcher, so they are named alike.
 * Usage: guardian-run PROGRAM.exe [ARGS...] */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

int mono_main(int argc, char **argv);

int main(int argc, char **argv)
{
    char self[PATH_MAX], dir[PATH_MAX], name[PATH_MAX], target[PATH_MAX];
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    if (n > 0 && argc > 1 && argv[1][0] != '-') {
        self[n] = 0;
        if (access(argv[1], F_OK) != 0)
            for (char *p = argv[1]; *p; p++)
                if (*p == '\\') *p = '/';
        strcpy(dir, self);
        const char *program = argv[1];
        for (const char *p = argv[1]; *p; p++)
            if (*p == '/' || *p == '\\') program = p + 1;
        strcpy(name, program);
        size_t len = strlen(name);
        if (len > 4 && strcasecmp(name + len - 4, ".exe") == 0) name[len - 4] = 0;
        if (strcmp(basename(self), name) != 0) {
            snprintf(target, sizeof target, "%s/%s", dirname(dir), name);
            if (access(target, X_OK) != 0) link(self, target);
            execv(target, argv);
        }
    }
    return mono_main(argc, argv);
}
