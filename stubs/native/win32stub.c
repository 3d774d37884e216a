/*
 * Stands in for the Windows kernel32 and shell32 functions that Setup.exe reaches through
 * DllImport: the INI-file functions GetPrivateProfileString / WritePrivateProfileString,
 * GetVersionEx, and SHGetSpecialFolderPath. Mono maps "kernel32" and "shell32.dll" to this
 * library through the <dllmap> entries in Setup.exe.config; the DllImports stay as they are.
 * Strings arrive as UTF-8 (Mono's marshalling of CharSet.Ansi).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/utsname.h>

/* ---- INI files ------------------------------------------------------------------------- */

/* Windows accepts backslashes in the file name; the file system here wants slashes. */
static char *ini_path(const char *file)
{
    char *p = strdup(file);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* Reads the whole file into lines; returns the line count or -1 when it cannot be read. */
static int read_lines(const char *file, char ***lines)
{
    char *path = ini_path(file);
    FILE *f = fopen(path, "r");
    free(path);
    *lines = NULL;
    if (!f)
        return -1;
    int n = 0, cap = 0;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        if (n == cap) {
            cap = cap ? cap * 2 : 32;
            *lines = realloc(*lines, cap * sizeof(char *));
        }
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    for (int i = 0; i < n; i++)
        free(lines[i]);
    free(lines);
}

/* Whether the line is a "[name]" header; with a section given, whether it heads that one. */
static int is_section(const char *line, const char *section)
{
    char *copy = strdup(line), *t = trim(copy);
    int hit = 0;
    size_t len = strlen(t);
    if (len >= 2 && t[0] == '[' && t[len - 1] == ']') {
        t[len - 1] = '\0';
        hit = section ? strcasecmp(trim(t + 1), section) == 0 : 1;
    }
    free(copy);
    return hit;
}

/* When the line is "key=value" with the given key (case-insensitive), returns the value. */
static char *key_value(const char *line, const char *key, char *out, size_t outlen)
{
    const char *eq = strchr(line, '=');
    if (!eq)
        return NULL;
    char *name = strndup(line, eq - line);
    int hit = strcasecmp(trim(name), key) == 0;
    free(name);
    if (!hit)
        return NULL;
    char *value = strdup(eq + 1);
    snprintf(out, outlen, "%s", trim(value));
    free(value);
    return out;
}

static unsigned int copy_out(char *ret, unsigned int size, const char *text)
{
    if (size == 0)
        return 0;
    size_t len = strlen(text);
    if (len > size - 1)
        len = size - 1;
    memcpy(ret, text, len);
    ret[len] = '\0';
    return (unsigned int)len;
}

/* Copies the value of key in section, or def when the file, section or key is missing. */
unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char value[4096];
    const char *found = NULL;
    char **lines;
    int n = (file && section && key) ? read_lines(file, &lines) : -1;
    int in_section = 0;
    for (int i = 0; i < n && !found; i++) {
        if (is_section(lines[i], NULL))
            in_section = is_section(lines[i], section);
        else if (in_section)
            found = key_value(lines[i], key, value, sizeof value);
    }
    if (n >= 0)
        free_lines(lines, n);
    return copy_out(ret, size, found ? found : (def ? def : ""));
}

/* Sets key=value in section, adding the key at the end of its section or the section at the
 * end of the file when missing; a NULL value removes the key and a NULL key removes the whole
 * section. Returns nonzero on success. */
long long WritePrivateProfileString(const char *section, const char *key, const char *value,
                                    const char *file)
{
    if (!section || !file)
        return 0;
    char **lines;
    int n = read_lines(file, &lines);
    if (n < 0)
        n = 0;
    char *path = ini_path(file);
    FILE *f = fopen(path, "w");
    free(path);
    if (!f) {
        free_lines(lines, n);
        return 0;
    }
    int add = key && value, in_section = 0, seen_section = 0, written = 0;
    char scratch[4096];
    for (int i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            if (in_section && add && !written) {
                fprintf(f, "%s=%s\n", key, value);
                written = 1;
            }
            in_section = is_section(lines[i], section);
            seen_section |= in_section;
            if (in_section && !key)
                continue;
        } else if (in_section) {
            if (!key)
                continue;
            if (key_value(lines[i], key, scratch, sizeof scratch)) {
                if (add && !written)
                    fprintf(f, "%s=%s\n", key, value);
                written = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", lines[i]);
    }
    if (add && !written) {
        if (!seen_section)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free_lines(lines, n);
    return 1;
}

/* ---- GetVersionEx ---------------------------------------------------------------------- */

/* OSVERSIONINFOEXA as Setup.exe marshals it (ByValTStr 128, ANSI): 156 bytes. */
typedef struct {
    int dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    char szCSDVersion[128];
    unsigned short wServicePackMajor, wServicePackMinor, wSuiteMask;
    unsigned char wProductType, wReserved;
} OSVERSIONINFOEXA;

#define VER_PLATFORM_WIN32_NT 2
#define VER_NT_WORKSTATION 1
#define OSVERSIONINFOA_SIZE 148

/* Reports this host's kernel release ("6.1.7601-..." gives 6, 1, 7601) as the NT version: a
 * host with no service pack and no server role. The size field decides, as on Windows, whether
 * the extended fields are filled; a size smaller than the basic structure fails. */
int GetVersionEx(OSVERSIONINFOEXA *info)
{
    struct utsname u;
    if (!info || info->dwOSVersionInfoSize < OSVERSIONINFOA_SIZE || uname(&u) != 0)
        return 0;
    int major = 0, minor = 0, build = 0;
    sscanf(u.release, "%d.%d.%d", &major, &minor, &build);
    info->dwMajorVersion = major;
    info->dwMinorVersion = minor;
    info->dwBuildNumber = build;
    info->dwPlatformId = VER_PLATFORM_WIN32_NT;
    info->szCSDVersion[0] = '\0';
    if (info->dwOSVersionInfoSize >= (int)sizeof(OSVERSIONINFOEXA)) {
        info->wServicePackMajor = 0;
        info->wServicePackMinor = 0;
        info->wSuiteMask = 0;
        info->wProductType = VER_NT_WORKSTATION;
        info->wReserved = 0;
    }
    return 1;
}

/* ---- SHGetSpecialFolderPath ------------------------------------------------------------ */

#define CSIDL_WINDOWS 0x0024
#define CSIDL_COMMON_DOCUMENTS 0x002e
#define MAX_PATH 260

/* Resolves a CSIDL folder from the environment variables Windows itself sets for it
 * (SystemRoot, PUBLIC); fails when the variable is not set. */
int SHGetSpecialFolderPath(void *hwnd, char *path, int csidl, int create)
{
    const char *base = NULL, *suffix = "";
    switch (csidl & 0xff) {
    case CSIDL_WINDOWS:
        base = getenv("SystemRoot");
        break;
    case CSIDL_COMMON_DOCUMENTS:
        base = getenv("PUBLIC");
        suffix = "/Documents";
        break;
    }
    if (!base || !path)
        return 0;
    snprintf(path, MAX_PATH, "%s%s", base, suffix);
    return 1;
}
