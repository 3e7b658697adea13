/* Stand-in for Windows' kernel32 profile API: the two calls that IniFileHandle and Autorun make,
 * GetPrivateProfileString and WritePrivateProfileString. Mono reaches it through the dllmap in
 * src/App.config. The INI text itself is read and written by GLib's GKeyFile; this file adds the
 * Windows rules its callers rely on: names found without regard to case, and `\` as a folder
 * separator in the file name. */
#include <glib.h>
#include <string.h>

static char *host_path(const char *file)
{
    return g_strdelimit(g_strdup(file), "\\", '/');
}

static GKeyFile *load(const char *file)
{
    GKeyFile *ini = g_key_file_new();
    char *path = host_path(file);
    g_key_file_load_from_file(ini, path, G_KEY_FILE_KEEP_COMMENTS, NULL);
    g_free(path);
    return ini;
}

/* The name as it stands among names (a list this call frees), compared without regard to case;
 * NULL when it is not there. */
static char *find(gchar **names, const char *name)
{
    char *found = NULL;
    for (gchar **n = names; n && *n && !found; n++)
        if (g_ascii_strcasecmp(*n, name) == 0)
            found = g_strdup(*n);
    g_strfreev(names);
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *returned, int size, const char *file)
{
    GKeyFile *ini = load(file);
    char *group = find(g_key_file_get_groups(ini, NULL), section);
    char *name = group ? find(g_key_file_get_keys(ini, group, NULL, NULL), key) : NULL;
    char *value = name ? g_key_file_get_value(ini, group, name, NULL) : g_strdup(def ? def : "");
    int copied = 0;
    if (size > 0) {
        copied = MIN((int)strlen(value), size - 1);
        memcpy(returned, value, copied);
        returned[copied] = '\0';
    }
    g_free(value);
    g_free(name);
    g_free(group);
    g_key_file_free(ini);
    return copied;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    GKeyFile *ini = load(file);
    char *group = find(g_key_file_get_groups(ini, NULL), section);
    if (!group)
        group = g_strdup(section);
    char *name = find(g_key_file_get_keys(ini, group, NULL, NULL), key);
    if (!name)
        name = g_strdup(key);
    g_key_file_set_value(ini, group, name, value);
    char *path = host_path(file);
    gboolean saved = g_key_file_save_to_file(ini, path, NULL);
    g_free(path);
    g_free(name);
    g_free(group);
    g_key_file_free(ini);
    return saved;
}
