/*
 * Stands in for dnhOdbc.dll, the native helper 022's CImport P/Invokes (9 entry points):
 * the CSV writer behind CCsvOutputMngr and the synonym listing behind CODBCMngr.
 * Built as libdnhOdbc.so, which Mono loads for [DllImport("dnhOdbc.dll")].
 * The CSV writer does the work: it writes each block it is given, byte for byte, to the file
 * (strings reach it as Mono marshals them, UTF-8). The synonym listing lists none.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static FILE *g_csv = NULL;
static char g_err[1024] = "";

static void set_error(const char *what, const char *path)
{
    snprintf(g_err, sizeof g_err, "%s: %s (%s)", what, path ? path : "", strerror(errno));
}

int CreateOdbcObject(void) { return 1; }
int ODBCConncet(const char *connect) { (void)connect; return 1; }
int DeleteOdbcObject(void) { return 1; }

int SQLBindSynonymName(const char *table, int table_len, const char *schema, int schema_len)
{
    (void)table; (void)table_len; (void)schema; (void)schema_len;
    return 1;
}

/* No synonyms on the servers used here: the listing ends at once. */
int GetSynonymName(char *synonym, int *synonym_len, char *schema, int *schema_len)
{
    (void)synonym; (void)schema;
    if (synonym_len) *synonym_len = 0;
    if (schema_len) *schema_len = 0;
    return 0;
}

int CreateCsvOutPutObject(const char *path)
{
    if (g_csv) { fclose(g_csv); g_csv = NULL; }
    if (!path) { errno = EINVAL; set_error("CSV file cannot be created", path); return 0; }
    char *p = strdup(path);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    g_csv = fopen(p, "wb");
    if (!g_csv) set_error("CSV file cannot be created", p);
    free(p);
    return g_csv != NULL;
}

int WriteBlockData(const char *buffer)
{
    if (!g_csv) { errno = EBADF; set_error("CSV file is not open", ""); return 0; }
    size_t n = buffer ? strlen(buffer) : 0;
    if (n && fwrite(buffer, 1, n, g_csv) != n) { set_error("CSV file cannot be written", ""); return 0; }
    return 1;
}

/* The caller passes a StringBuilder of 1024 characters. */
int GetErrorMsg(char *message)
{
    if (!message) return 0;
    strncpy(message, g_err, 1023);
    message[1023] = '\0';
    return 1;
}

int DeleteCsvOutPutObject(void)
{
    int ok = 1;
    if (g_csv) { ok = (fclose(g_csv) == 0); g_csv = NULL; }
    return ok;
}
