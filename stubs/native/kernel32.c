/* Stand-in for Windows' kernel32: process id and module loading over dlopen, looking beside this library first. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static void beside_me(const char *name, char *out, size_t n)
{
    Dl_info info;
    out[0] = 0;
    if (name && !strchr(name, '/') && dladdr((void *)beside_me, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        if (slash) snprintf(out, n, "%.*s/%s", (int)(slash - info.dli_fname), info.dli_fname, name);
    }
}

unsigned int GetCurrentProcessId(void) { return (unsigned int)getpid(); }

void *LoadLibraryA(const char *name)
{
    char path[4096];
    void *h;
    beside_me(name, path, sizeof path);
    h = path[0] ? dlopen(path, RTLD_NOW) : NULL;
    return h ? h : dlopen(name, RTLD_NOW);
}

void *GetModuleHandleA(const char *name)
{
    char path[4096];
    void *h;
    if (!name) return dlopen(NULL, RTLD_NOW);
    beside_me(name, path, sizeof path);
    h = path[0] ? dlopen(path, RTLD_NOW | RTLD_NOLOAD) : NULL;
    return h ? h : dlopen(name, RTLD_NOW | RTLD_NOLOAD);
}

void *GetProcAddress(void *module, const char *proc) { return module ? dlsym(module, proc) : NULL; }
