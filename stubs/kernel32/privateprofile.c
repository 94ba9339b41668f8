/*
 * Stand-in for kernel32's GetPrivateProfileString (Windows can't be had here): reads one value from an INI
 * file. Mono maps the plug-in's DllImport("kernel32") to this library through GARDANIA.dll.config, so the
 * plug-in's own code stays as it is. As in Windows: sections and keys match without regard to case, the
 * value is the text after the first '=' with the spaces around it removed, a missing file, section or key
 * gives the default, at most size - 1 characters are copied and their count is returned. Backslashes in
 * the file's path are read as slashes.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

static int copy(const char *value, char *returned, int size)
{
    int n = (int)strlen(value);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(returned, value, n);
    returned[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *returned, int size, const char *fileName)
{
    char path[4096], line[4096];
    int inSection = 0;
    FILE *file;
    char *p;

    snprintf(path, sizeof path, "%s", fileName);
    for (p = path; *p; p++)
        if (*p == '\\') *p = '/';
    file = fopen(path, "r");
    if (file != NULL)
    {
        while (fgets(line, sizeof line, file) != NULL)
        {
            char *s = trim(line), *eq;
            if (*s == '[')
            {
                char *close = strchr(s, ']');
                if (close != NULL)
                {
                    *close = '\0';
                    inSection = strcasecmp(trim(s + 1), section) == 0;
                }
                continue;
            }
            eq = strchr(s, '=');
            if (!inSection || eq == NULL) continue;
            *eq = '\0';
            if (strcasecmp(trim(s), key) == 0)
            {
                fclose(file);
                return copy(trim(eq + 1), returned, size);
            }
        }
        fclose(file);
    }
    return copy(def != NULL ? def : "", returned, size);
}
