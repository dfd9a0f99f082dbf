/* Stand-in for kernel32's GetPrivateProfileString (Windows INI reader), for 003's mmCommon.cs under Mono. */
#include <ctype.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Mono hands strings over as UTF-8; a file that is not UTF-8 is read as the Japanese ANSI code page (CP932). */
static int is_utf8(const unsigned char *s, size_t n)
{
    size_t i = 0, k;
    while (i < n) {
        unsigned char c = s[i];
        k = c < 0x80 ? 0 : (c & 0xE0) == 0xC0 ? 1 : (c & 0xF0) == 0xE0 ? 2 : (c & 0xF8) == 0xF0 ? 3 : 9;
        if (k == 9 || i + k >= n) return 0;
        for (i++; k; k--, i++) if ((s[i] & 0xC0) != 0x80) return 0;
    }
    return 1;
}

static char *read_text(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    n = fread(buf, 1, n, f);
    fclose(f);
    buf[n] = 0;
    if (n >= 3 && memcmp(buf, "\xEF\xBB\xBF", 3) == 0) memmove(buf, buf + 3, (n -= 3) + 1);
    if (is_utf8((unsigned char *)buf, n)) return buf;
    size_t inl = n, outl = n * 3 + 1;
    char *out = malloc(outl), *ip = buf, *op = out;
    iconv_t cd = iconv_open("UTF-8", "CP932");
    if (cd != (iconv_t)-1) { iconv(cd, &ip, &inl, &op, &outl); iconv_close(cd); }
    *op = 0;
    free(buf);
    return out;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Copies the value of key in section (names compared case-insensitively, first match wins; one pair of
   surrounding quotes stripped) or the default into ret, truncated to size - 1; returns the length copied. */
unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def, char *ret, unsigned int size, const char *file)
{
    const char *val = def ? def : "";
    char *text = read_text(file), *line, *save = NULL;
    int in = 0;
    for (line = text ? strtok_r(text, "\r\n", &save) : NULL; line; line = strtok_r(NULL, "\r\n", &save)) {
        char *s = trim(line), *eq;
        if (*s == ';') continue;
        if (*s == '[') {
            char *e = strchr(s, ']');
            if (e) *e = 0;
            in = strcasecmp(trim(s + 1), app) == 0;
        } else if (in && (eq = strchr(s, '='))) {
            *eq = 0;
            if (strcasecmp(trim(s), key) == 0) {
                char *v = trim(eq + 1);
                size_t n = strlen(v);
                if (n >= 2 && (*v == '"' || *v == '\'') && v[n - 1] == *v) { v[n - 1] = 0; v++; }
                val = v;
                break;
            }
        }
    }
    size_t n = size ? strlen(val) : 0;
    if (size && n > size - 1) n = size - 1;
    if (size) { memcpy(ret, val, n); ret[n] = 0; }
    free(text);
    return (unsigned int)n;
}
