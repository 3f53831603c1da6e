/* Stand-in for the Windows host's mscoree.dll, for the setup wizard under Mono (mapped by
 * ZalbeVikSetup.exe.config): GetCORSystemDirectory gives the folder this library lies in, where
 * the build puts the RegAsm.exe stand-in too. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

int GetCORSystemDirectory(uint16_t *buf, int len, int *outlen)
{
    Dl_info info;
    char path[PATH_MAX];
    if (!dladdr((void *)GetCORSystemDirectory, &info) || !realpath(info.dli_fname, path))
        return 1;
    *strrchr(path, '/') = 0;
    /* UTF-8 to UTF-16, for the characters of the Basic Multilingual Plane */
    int n = 0;
    for (const unsigned char *s = (const unsigned char *)path; *s; n++) {
        if (n + 1 >= len)
            return 1;
        if (*s < 0x80)
            buf[n] = *s++;
        else if (*s < 0xE0)
            buf[n] = ((s[0] & 0x1F) << 6) | (s[1] & 0x3F), s += 2;
        else
            buf[n] = ((s[0] & 0x0F) << 12) | ((s[1] & 0x3F) << 6) | (s[2] & 0x3F), s += 3;
    }
    buf[n] = 0;
    *outlen = n + 1;
    return 0;
}
