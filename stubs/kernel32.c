/* Stand-in for the two INI functions of Windows' kernel32 that src/Ini.cs imports, which Linux
   lacks. Built into libkernel32.so beside WebQQ.exe; reads and writes the INI file (UTF-8). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXLINES 4096

static int read_lines(const char *path, char **lines)
{
    char buf[4096];
    int n = 0;
    FILE *f = fopen(path, "r");
    if (!f)
        return 0;
    while (n < MAXLINES && fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        lines[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static int is_section(const char *line, const char *section)
{
    size_t len = strlen(section);
    return line[0] == '[' && strncmp(line + 1, section, len) == 0 && line[len + 1] == ']';
}

static int is_key(const char *line, const char *key)
{
    size_t len = strlen(key);
    return strncmp(line, key, len) == 0 && line[len] == '=';
}

/* index of the key's line in the section, or -1; *end is where the section's lines end */
static int find(char **lines, int n, const char *section, const char *key, int *end)
{
    int i, in = 0;
    *end = -1;
    for (i = 0; i < n; i++) {
        if (lines[i][0] == '[') {
            if (in)
                break;
            in = is_section(lines[i], section);
        } else if (in && is_key(lines[i], key))
            return i;
        if (in)
            *end = i + 1;
    }
    return -1;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char *lines[MAXLINES + 2];
    int n = read_lines(path, lines), end, i;
    int at = find(lines, n, section, key, &end);
    char *entry = malloc(strlen(key) + strlen(val) + 2);
    FILE *f;
    sprintf(entry, "%s=%s", key, val);
    if (at >= 0) {
        free(lines[at]);
        lines[at] = entry;
    } else {
        if (end < 0) {
            end = n + 1;
            lines[n] = malloc(strlen(section) + 3);
            sprintf(lines[n++], "[%s]", section);
        }
        memmove(lines + end + 1, lines + end, (n - end) * sizeof(char *));
        lines[end] = entry;
        n++;
    }
    f = fopen(path, "w");
    for (i = 0; i < n; i++) {
        if (f)
            fprintf(f, "%s\r\n", lines[i]);
        free(lines[i]);
    }
    if (!f)
        return 0;
    fclose(f);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    char *lines[MAXLINES];
    int n = read_lines(path, lines), end, i;
    int at = find(lines, n, section, key, &end);
    const char *value = at >= 0 ? strchr(lines[at], '=') + 1 : def;
    strncpy(ret, value, size - 1);
    ret[size - 1] = 0;
    for (i = 0; i < n; i++)
        free(lines[i]);
    return (int)strlen(ret);
}
