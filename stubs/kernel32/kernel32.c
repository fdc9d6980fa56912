/* Stands in for the Windows kernel32 INI functions that ServiceHelper.INIHelper imports
 * (WritePrivateProfileString, GetPrivateProfileString): real reading and writing of an INI file
 * ("[section]" lines, "key=value" lines; section and key names compared without case).
 * Built by ServiceHelper.csproj with gcc as libkernel32ini.so, reached through the dllmap in
 * ServiceHelper.dll.config. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    *len = 0;
    if (!f) return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Compares the trimmed text [s, e) with name, without case. */
static int same(const char *s, const char *e, const char *name)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Finds the line "key=value" of the section. Gives the start of that line (or, when the key is
 * missing, the place after the section's last line, *found = 0); NULL when the section is missing. */
static char *find(char *buf, const char *section, const char *key, int *found)
{
    char *line = buf, *end = NULL;
    int in = 0;
    *found = 0;
    while (*line) {
        char *nl = strchr(line, '\n'), *eol = nl ? nl : line + strlen(line), *p = line;
        while (p < eol && isspace((unsigned char)*p)) p++;
        if (*p == '[') {
            char *q = memchr(p, ']', eol - p);
            if (in) return end;
            in = q && same(p + 1, q, section);
            if (in) end = nl ? nl + 1 : eol;
        } else if (in) {
            char *eq = memchr(p, '=', eol - p);
            if (eq && same(p, eq, key)) { *found = 1; return line; }
            if (p < eol) end = nl ? nl + 1 : eol;
        }
        line = nl ? nl + 1 : eol;
    }
    return in ? end : NULL;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len;
    int found;
    char *buf = read_file(path, &len), *at, *rest;
    FILE *f;
    if (!section || !key || !val || !path) { free(buf); return 0; }
    at = find(buf, section, key, &found);
    f = fopen(path, "wb");
    if (!f) { free(buf); return 0; }
    if (!at) {
        fputs(buf, f);
        if (len > 0 && buf[len - 1] != '\n') fputs("\n", f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, val);
    } else {
        rest = at;
        if (found) { rest = strchr(at, '\n'); rest = rest ? rest + 1 : at + strlen(at); }
        fwrite(buf, 1, at - buf, f);
        if (at > buf && at[-1] != '\n') fputs("\n", f);
        fprintf(f, "%s=%s\n", key, val);
        fputs(rest, f);
    }
    fclose(f);
    free(buf);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    long len;
    int found, n;
    char *buf = read_file(path, &len), *at = NULL, *v, *e;
    const char *src = def ? def : "";
    if (section && key) at = find(buf, section, key, &found);
    if (at && found) {
        v = strchr(at, '=') + 1;
        e = v + strcspn(v, "\r\n");
        while (v < e && isspace((unsigned char)*v)) v++;
        while (e > v && isspace((unsigned char)e[-1])) e--;
        *e = 0;
        src = v;
    }
    n = (int)strlen(src);
    if (size <= 0) { free(buf); return 0; }
    if (n > size - 1) n = size - 1;
    memcpy(ret, src, n);
    ret[n] = 0;
    free(buf);
    return n;
}
